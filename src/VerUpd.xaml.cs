/*
 * Shows the launcher's update news, downloaded as text when the window is constructed. The
 * constructor sends a synchronous HTTP request to the address in Settings.Default.LauncherUpdates
 * and appends the whole response body to NewsBox. It then sets the same two embedded cursors and a
 * translated heading and close tooltip. Because the request runs in the constructor, the window
 * exists only after the download finishes, and a failed request propagates out of it. Unlike
 * LNewVer, closing this window or following a link leaves the application running.
 */
using Launcher.Properties;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;

namespace Launcher
{
    /// <summary>
    /// Interaction logic for VerUpd.xaml
    /// </summary>
    public partial class VerUpd : Window
    {
        public VerUpd()
        {
            InitializeComponent();
            // WebRequest.Create returns an HttpWebRequest only for http and https URIs; any other
            // scheme makes this cast throw.
            var request = (HttpWebRequest)WebRequest.Create(new Uri(Settings.Default.LauncherUpdates));
            // GetResponse throws WebException on connection failure or a non-success status, so
            // the window is never built with partial news.
            var response = (HttpWebResponse)request.GetResponse();
            var stream = response.GetResponseStream() ?? throw new InvalidOperationException($"Error al recibir una respuesta de {Settings.Default.LauncherUpdates}");
            var reader = new StreamReader(stream);
            // StreamReader's default UTF-8 decoding with byte-order-mark detection turns the body
            // into one string.
            var news = reader.ReadToEnd();
            // Closing the reader closes the stream; disposing the response frees the connection.
            reader.Dispose();
            response.Dispose();
             // The text is appended only after the reader and the response are released, so the
             // connection is freed before the UI is touched.
             NewsBox.AppendText(news);
            // For changing de mouse cursor
            var streamInfo = Application.GetResourceStream(new Uri("pack://application:,,,/img/cursors/wow.cur"));
            var streamLink = Application.GetResourceStream(new Uri("pack://application:,,,/img/cursors/WOW-ENLACE-CURSOR.cur"));
            // Each ?? throws if the resource lookup or its stream comes back null, so construction
            // stops before either cursor is assigned.
            var cursorStream = streamInfo?.Stream ?? throw new NullReferenceException("Recurso no encontrado: wow.cur");
            var linkCursorStream = streamLink?.Stream ?? throw new NullReferenceException("Recurso no encontrado: WOW-ENLACE-CURSOR.cur");
            MainGrid.Cursor = new Cursor(cursorStream);
            BtnClose.Cursor = new Cursor(linkCursorStream);
            ChangeUpdatesUILanguage();
      }

      /// <summary>
      /// Translates only the heading and the close tooltip; the downloaded news keeps whatever
      /// language the server sent.
      /// </summary>
      private void ChangeUpdatesUILanguage()
      {
         // As in LNewVer, only values 0 to 6 match a case, and any other number keeps the XAML
         // text.
         switch (Settings.Default.GameLanguage)
         {
            // Español
         case 0:
                UpdateNewsLabel.Content = "Novedades de las actualizaciones de Wish of Winter";
            // Close button.
            BtnClose.ToolTip = "Cerrar";
            break;
            // Ingles
         case 1:
            UpdateNewsLabel.Content = "What's New in Wish of Winter Updates";
            // Close button.
            BtnClose.ToolTip = "Close";
            break;

         //French
         case 2:
            UpdateNewsLabel.Content = "Quoi de neuf dans les mises à jour de Wish of Winter";
            // Close button.
            BtnClose.ToolTip = "Fermer";
            break;

         //Portuguese
         case 3:
            UpdateNewsLabel.Content = "O que há de novo nas atualizações do Wish of Winter";
            // Close button.
            BtnClose.ToolTip = "Fechar";
            break;

         //German
         case 4:
            UpdateNewsLabel.Content = "Was ist neu in Wish of Winter-Updates";
            // Close button.
            BtnClose.ToolTip = "Schließen";
            break;

         //Russian
         case 5:
            UpdateNewsLabel.Content = "Что нового в обновлениях Wish of Winter";
            // Close button.
            BtnClose.ToolTip = "Закрыть";
            break;

         //Korean
         case 6:
            UpdateNewsLabel.Content = "Wish of Winter 업데이트의 새로운 기능";
            // Close button.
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
            DragMove();
            // This runs only after DragMove returns on release, so the size-all cursor lasts for
            // the whole drag.
            Cursor = Cursors.Arrow;
        }

        // Click to close the window.
        private void BtnClose_Click(object sender, RoutedEventArgs e) => Close();

        // Opens a link in the Internet.
        private void Hyperlink_MouseLeftButtonDown(object sender, MouseEventArgs e) => Process.Start(((Hyperlink)sender).NavigateUri.ToString());
    }
}
