using System.Windows;

namespace Launcher
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        // Shows the update notes first, then the new-version notice, whose closing ends the launcher.
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            new VerUpd().ShowDialog();
            new LNewVer().Show();
        }
    }
}
