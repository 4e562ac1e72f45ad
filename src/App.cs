using System.Windows;

namespace FenteRex
{
    /// <summary>
    /// The application class that the plug-in creates; on Startup it shows the control.
    /// </summary>
    public class App : Application
    {
        public App()
        {
            this.Startup += new StartupEventHandler(Application_Startup);
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            this.RootVisual = new MainPage();
        }
    }
}
