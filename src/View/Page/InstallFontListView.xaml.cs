using FontManager.Manager;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace FontManager.View.Page
{
    /// <summary>
    /// 설치된 폰트 목록
    /// </summary>
    public partial class InstallFontListView : UserControl
    {
        public InstallFontListView()
        {
            InitializeComponent();
        }

        public void InitChecked()
        {
            InstallFontList.ItemsSource = ManagerInfo.gFontDictionary.Keys.ToList();
        }

        // 탭이 이 화면을 보일 때마다 다시 채운다
        private void LoadedInstallFontListView(object sender, RoutedEventArgs e)
        {
            InitChecked();
        }
    }
}
