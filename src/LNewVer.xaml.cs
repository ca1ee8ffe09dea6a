/*
 * Shows a notice that a newer game version exists, with a download link and a close button. The
 * constructor sets two embedded cursor files on the grid and the close button, then fills the
 * labels and the tooltip in the language stored in Settings.Default.GameLanguage. Every way out of
 * this window ends the whole application: the close button, closing the window, and following the
 * link.
 */
using Launcher.Properties;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;

namespace Launcher
{
    /// <summary>
    /// Interaction logic for LNewVer.xaml
    /// </summary>
    public partial class LNewVer : Window
    {
        public LNewVer()
        {
            // Must run first: it creates MainGrid, BtnClose and the labels that the rest of the
            // constructor writes to.
            InitializeComponent();

            // For changing de mouse cursor
            var streamInfo  = Application.GetResourceStream(new Uri("pack://application:,,,/img/cursors/wow.cur"));
            var streamLink  = Application.GetResourceStream(new Uri("pack://application:,,,/img/cursors/WOW-ENLACE-CURSOR.cur"));
            // Each ?? throws if the resource lookup or its stream comes back null, so construction
            // stops before either cursor is assigned.
            var cursorStream = streamInfo?.Stream ?? throw new NullReferenceException("Recurso no encontrado: wow.cur");
            var linkCursorStream = streamLink?.Stream ?? throw new NullReferenceException("Recurso no encontrado: WOW-ENLACE-CURSOR.cur");
            MainGrid.Cursor = new Cursor(cursorStream);
            BtnClose.Cursor = new Cursor(linkCursorStream);
            // Runs after the cursors are set, so a missing cursor resource stops construction
            // before any text is changed.
            ChangeNewVerUILanguage();
        }

      /// <summary>
      /// Cambia los mensajes de la nueva version disponible.
      /// </summary>
      private void ChangeNewVerUILanguage()
      {

         // Only values 0 to 6 match a case; any other number matches nothing, so the labels and
         // tooltip keep whatever text the XAML gives them.
         switch (Settings.Default.GameLanguage)
         {
            // Español
         case 0:
            NewVerLabel.Content = "Actualización de Wish of Winter";
            NewVerAvailableLabel.Content = "Hay disponible una nueva versión del juego";
            ClickDownloadLabel.Text = "Haz click aquí para descargarla";
            BtnClose.ToolTip = "Cerrar";
            break;

         // Ingles
         case 1:
            NewVerLabel.Content = "Wish of Winter update";
            NewVerAvailableLabel.Content = "A new version of the game is available";
            ClickDownloadLabel.Text = "Click here to download it";
            BtnClose.ToolTip = "Close";
            break;

         //French
         case 2:
            NewVerLabel.Content = "Wish of Winter Mise à jour";
            NewVerAvailableLabel.Content = "Une nouvelle version du jeu est disponible";
            ClickDownloadLabel.Text = "Cliquez ici pour télécharger";
            BtnClose.ToolTip = "Fermer";
            break;

         //Portuguese
         case 3:
            NewVerLabel.Content = "Atualização Wish of Winter";
            NewVerAvailableLabel.Content = "Uma nova versão do jogo está disponível";
            ClickDownloadLabel.Text = "Clique aqui para fazer o download";
            BtnClose.ToolTip = "Fechar";
            break;

         //German
         case 4:
            NewVerLabel.Content = "Wish of Winter-Update";
            NewVerAvailableLabel.Content = "Eine neue Version des Spiels ist verfügbar";
            ClickDownloadLabel.Text = "Klicken Sie hier, um es herunterzuladen";
            BtnClose.ToolTip = "Schließen";
            break;

         //Russian
         case 5:
            NewVerLabel.Content = "Wish of Winter обновление";
            NewVerAvailableLabel.Content = "Доступна новая версия игры";
            ClickDownloadLabel.Text = "Нажмите здесь, чтобы скачать его";
            BtnClose.ToolTip = "Закрыть";
            break;

         //Korean
         case 6:
            NewVerLabel.Content = "Wish of Winter 업데이트";
            NewVerAvailableLabel.Content = "새 버전의 게임을 사용할 수 있습니다.";
            ClickDownloadLabel.Text = "다운로드하려면 여기를 클릭하세요.";
            BtnClose.ToolTip = "닫기";
            break;
         }
      }

      // Let drag the window by clicking inside it.
      private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws InvalidOperationException unless the left button is held, so other
            // buttons return here.
            if (e.LeftButton != MouseButtonState.Pressed) return;
            Cursor = Cursors.SizeAll;
            // DragMove blocks until the button is released, so the size-all cursor shows for the
            // whole drag and Arrow is set only once it ends.
            DragMove();
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Opens a link in the Internet and close.
        /// </summary>
        private void Hyperlink_MouseLeftButtonDown(object sender, MouseEventArgs e)
        {
            // The cast assumes the sender is a Hyperlink and throws otherwise; its NavigateUri is
            // passed as a string to Process.Start before the application shuts down.
            Process.Start(((Hyperlink)sender).NavigateUri.ToString());
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Close the app
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e) => Application.Current.Shutdown();
        /// <summary>
        /// Like Window_Closing, this ends the whole application rather than only this window.
        /// </summary>
        private void BtnClose_Click(object sender, RoutedEventArgs e) => Application.Current.Shutdown();

   }
}
