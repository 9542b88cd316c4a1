/*
 * Shows the server's font list with checkboxes. Checked fonts are added to
 * ManagerInfo.gSelectFontList and a modal InstallView opens for them. After each install attempt
 * the view clears checks and the selection, then re-marks the fonts that appear in
 * gFontDictionary.
 */
using FontManager.Manager;
using FontManager.ViewModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace FontManager.View.Page
{
    /// <summary>
    /// 서버 폰트 목록
    /// </summary>
    public partial class FontListView : UserControl
    {
        private List<FontData> mFontList = null;

        public FontListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 처음에 목록을 받고, 체크와 선택 목록을 비우고, 설치 표시를 gFontDictionary에 맞춘다.
        /// </summary>
        public void InitChecked()
        {
            if (mFontList == null)
            {
                // The list is fetched only on the first call, and later calls reuse it, including
                // an empty list from an unreachable server.
                mFontList = HttpSession.GetInstance().GetFontList();
                FontList.ItemsSource = mFontList;
            }

            ManagerInfo.gSelectFontList.Clear();

            foreach (FontData fontData in mFontList)
            {
                fontData.IsChecked = false;
                fontData.UpdateInstVisible(ManagerInfo.gFontDictionary.ContainsKey(fontData.fullName));
            }
        }

        private void ClickInstallButton(object sender, RoutedEventArgs e)
        {
            ManagerInfo.gSelectFontList.AddRange(mFontList.Where(fontData => fontData.IsChecked));

            if (ManagerInfo.GetSelectFontListCount() > 0)
            {
                new InstallView { Owner = Application.Current.MainWindow }.ShowDialog();
            }

            // ShowDialog blocks until InstallView closes, so this reset sees fonts installed in
            // the meantime. It also runs when nothing was checked.
            InitChecked();
        }
    }
}
