/*
 * Switches one content container between three page views that are created once with the control
 * and then reused, with three tab buttons choosing which page is shown. Each tab click calls
 * ShowSelectView, which first re-enables all three tabs and then calls one Show method. That
 * method disables the tab of the page it shows, so the disabled tab marks the current page. Each
 * Show method empties the container named FontListView before adding its page, so these methods
 * leave exactly one page hosted. When the control finishes loading, the font list page is shown
 * and both list pages get InitChecked.
 */
using FontManager.Control;
using FontManager.View.Page;
using System.Windows;
using System.Windows.Controls;

namespace FontManager.View
{
    /// <summary>
    /// MainView.xaml の相互作用ロジック
    /// </summary>
    public partial class MainView : UserControl
    {
        /// <summary>
        /// [MainView] メインビュー選択メニュー
        /// </summary>
        private enum MainViewMenu
        {
            /// <summary>フォントリストビュー</summary>
            MV_FONT_LIST_VIEW = 0,
            /// <summary>インストールフォントリストビュー</summary>
            MV_INST_FONT_LIST_VIEW,
            /// <summary>オプションビュー</summary>
            MV_OPTION_VIEW,
        }

        /// <summary>[User] フォントリストビュー</summary>
        private FontListView        mFontListView        = new FontListView();
        /// <summary>[User] インストールフォントリストビュー</summary>
        private InstallFontListView mInstallFontListView = new InstallFontListView();
        /// <summary>[User] オプションビュー</summary>
        private OptionView          mOptionView          = new OptionView();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainView()
        {
            // InitializeComponent builds the XAML tree, so the tab buttons and the FontListView
            // container exist only after this call, and the Show methods depend on them.
            InitializeComponent();
        }

        //============================================================
        //  コールバック関数
        //============================================================
        /// <summary>
        /// ロード完了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void LoadedMainView(object sender, RoutedEventArgs e)
        {
            ShowSelectView(MainViewMenu.MV_FONT_LIST_VIEW);

            // Both list pages receive InitChecked each time Loaded fires, whichever page is on
            // screen; the option page gets no such call.
            mFontListView.InitChecked();
            mInstallFontListView.InitChecked();
        }

        /// <summary>
        /// [TAB] 全てのフォントリストの表示. フォントリストビューを表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ClickShowAllFont(object sender, RoutedEventArgs e)
        {
            ShowSelectView(MainViewMenu.MV_FONT_LIST_VIEW);
        }

        /// <summary>
        /// [TAB] インストールされているフォントのみリストを表示. インストールフォントリストビューを表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ClickShowInstallFont(object sender, RoutedEventArgs e)
        {
            ShowSelectView(MainViewMenu.MV_INST_FONT_LIST_VIEW);
        }

        /// <summary>
        /// [TAB] オプション画面の表示. オプションビューを表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ClickShowOption(object sender, RoutedEventArgs e)
        {
            ShowSelectView(MainViewMenu.MV_OPTION_VIEW);
        }

        //============================================================
        //  内部関数
        //============================================================
        /// <summary>
        /// TABボタンの無効化設定リセット
        /// </summary>
        private void ResetTabEnabled()
        {
            FontListTAB.IsEnabled        = true;
            InstallFontListTAB.IsEnabled = true;
            OptionTAB.IsEnabled          = true;
        }

        /// <summary>
        /// メニュービューの表示
        /// </summary>
        private void ShowSelectView(MainViewMenu menu)
        {
            // Because every tab is re-enabled first, only the tab that the chosen Show method
            // disables stays disabled. For example, moving from options to the font list
            // re-enables OptionTAB, then disables FontListTAB.
            ResetTabEnabled();  // TABボタンの無効化設定リセット

            // There is no default branch, so a value outside the three members leaves all tabs
            // enabled and the container unchanged.
            switch(menu)
            {
                // フォントリストビューの表示
                case MainViewMenu.MV_FONT_LIST_VIEW:
                    ShowFontListView();
                    break;

                // インストールフォントリストビューの表示
                case MainViewMenu.MV_INST_FONT_LIST_VIEW:
                    ShowInstallFontListView();
                    break;

                // オプションビューの表示
                case MainViewMenu.MV_OPTION_VIEW:
                    ShowOptionView();
                    break;
            }
        }

        /// <summary>
        /// フォントリストビューの表示
        /// </summary>
        private void ShowFontListView()
        {
            FontListTAB.IsEnabled = false;

            // Clearing before adding keeps a single page in the container; the removed page object
            // keeps its state because its field still holds it.
            FontListView.Children.Clear();
            FontListView.Children.Add(mFontListView);
        }

        /// <summary>
        /// インストールフォントリストビューの表示
        /// </summary>
        private void ShowInstallFontListView()
        {
            InstallFontListTAB.IsEnabled = false;

            FontListView.Children.Clear();
            FontListView.Children.Add(mInstallFontListView);
        }

        /// <summary>
        /// オプションビューの表示
        /// </summary>
        private void ShowOptionView()
        {
            OptionTAB.IsEnabled = false;

            FontListView.Children.Clear();
            FontListView.Children.Add(mOptionView);
        }
    }
}
