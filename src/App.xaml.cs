/*
 * Starts the application by pointing the shared HttpSession at the configured font server and
 * loading the installed-font dictionary, then opens the main window showing MainView.
 */
using FontManager.Manager;
using FontManager.View;
using System.Configuration;
using System.Diagnostics;
using System.Windows;

namespace FontManager
{
    public partial class App : Application
    {
        /// <summary>
        /// 그 이름의 프로세스가 실행 중이면 true
        /// </summary>
        public static bool IsProcess(string name)
        {
            return Process.GetProcessesByName(name).Length > 0;
        }

        private void StartupApp(object sender, StartupEventArgs e)
        {
            // This is set before any window exists because every HttpSession request puts this URL
            // in front of its path, so the URL must end with a slash.
            HttpSession.GetInstance().mServerUrl = ConfigurationManager.AppSettings["ServerUrl"];
            ManagerInfo.LoadFontDictionary();

            new Window { Title = "FontManager", Width = 800, Height = 600, Content = new MainView() }.Show();
        }
    }
}
