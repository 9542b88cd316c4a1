/*
 * Provides the option page, whose button starts the FontForge executable under the application's
 * base folder and then shows RunFontForgeView modally.
 */
using FontManager.Definition;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace FontManager.View.Page
{
    /// <summary>
    /// 옵션
    /// </summary>
    public partial class OptionView : UserControl
    {
        public OptionView()
        {
            InitializeComponent();
        }

        // FontForge 실행기를 시작하고 실행될 때까지 RunFontForgeView를 보인다
        private void ClickRunFontForge(object sender, RoutedEventArgs e)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FontForgeInfo.FONTFORGE_FOLDER_NAME, FontForgeInfo.FONTFORGE_EXCUTE_NAME);

            // If the executable is missing, its path is shown in a message box and neither the
            // process nor the dialog starts.
            if (File.Exists(path) == false)
            {
                MessageBox.Show(path + " 파일이 없습니다.");
                return;
            }

            Process.Start(path);

            new RunFontForgeView { Owner = Application.Current.MainWindow }.ShowDialog();
        }
    }
}
