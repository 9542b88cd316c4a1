/*
 * Installs the selected fonts on a BackgroundWorker while this window shows a progress bar, the
 * current font name and a percentage. LoadedInstallWindow attaches the worker handlers, and
 * ContentRenderedInstallView starts the run. The worker walks ManagerInfo.gSelectFontList, skips
 * fonts without IsAccess, and downloads those not yet in gFontDictionary. ProgressChanged then
 * updates the labels on the UI thread. The cancel button, a key press accepted by ForceWindowKill,
 * or closing the window sets a shared stop flag, which makes the loop pass over the remaining
 * fonts. When the worker finishes, the window closes after a pause.
 */
using FontManager.Manager;
using FontManager.Utils;
using FontManager.ViewModel;
using System;
using System.ComponentModel;
using System.Drawing.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace FontManager.View
{
    /// <summary>
    /// InstallView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class InstallView : Window
    {
        private event PropertyChangedEventHandler mPropertyChangedEventHandler;
        private BackgroundWorker mBackgroundWorker = new BackgroundWorker();

        /// <summary>
        /// Written on the UI thread and read by the worker loop. Setting it does not interrupt a
        /// download already in progress; only fonts not yet reached are skipped.
        /// </summary>
        private bool mStopInstall = false;

        /// <summary>
        /// Set by the worker just before ReportProgress, so ProgressChanged can show the name of
        /// the font it has just handled.
        /// </summary>
        private string mCurrentInstallFontName = "";


        public InstallView()
        {
            InitializeComponent();
        }

        private void LoadedInstallWindow(object sender, RoutedEventArgs e)
        {
            mBackgroundWorker.DoWork += new DoWorkEventHandler(DoWork);
            mBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(ProgressChanged);
            mBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(RunWorkerCompleted);
            mBackgroundWorker.WorkerReportsProgress = true;
            // ReportProgress throws InvalidOperationException unless WorkerReportsProgress is
            // true.
            mBackgroundWorker.WorkerSupportsCancellation = true;
        }

        private void DoWork(object sender, DoWorkEventArgs e)
        {
            DownloadFonts();
        }

        public void DownloadFonts()
        {
            // Paired with BoostOff below. Because the catch handles every exception, BoostOff is
            // reached after a failure as well.
            Utillity.GetInstance().BoostOn();

            int progressIndex = 0;

            try
            {
                foreach(FontData fontData in ManagerInfo.gSelectFontList)
                {
                    if (fontData.IsAccess == false)
                    {
                        continue;
                    }

                    if (mStopInstall == true)
                    {
                        mBackgroundWorker.CancelAsync();

                        // Uses continue rather than break, so the rest of the list is walked
                        // through without any download or report.
                        continue;
                    }

                    // Counts only accessible fonts that were reached before a stop request.
                    ++progressIndex;

                    // Short-circuit: fonts already in gFontDictionary are not downloaded again but
                    // still report progress.
                    if (ManagerInfo.gFontDictionary.ContainsKey(fontData.fullName) == true || HttpSession.GetInstance().DownloadFont(fontData) != 0)
                    {
                        fontData.UpdateInstVisible(true);

                        mCurrentInstallFontName = fontData.Name;

                        // Reported only for an installed font or a download that returns nonzero.
                        // The cast truncates: font 2 of 3 gives (int)(2 / 3f * 100) = 66.
                        mBackgroundWorker.ReportProgress((int)((float)progressIndex / ManagerInfo.GetSelectFontListCount() * 100));
                    }
                }
            }
            catch(Exception e)
            {
                // An exception ends the whole loop, so any fonts after the failing one are not
                // attempted.
                Utillity.GetInstance().WriteLog("FD -> : " + e.Message);
            }

            Utillity.GetInstance().BoostOff();
        }

        private void ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            InstallFontProgressBar.Value = e.ProgressPercentage;

            // Only an exact 100 shows the completion text. Any lower value shows the font
            // currently being activated.
            if (e.ProgressPercentage == 100)
            {
                InstallFontName.Content = "폰트설치 완료";
            }
            else
            {
                InstallFontName.Content = mCurrentInstallFontName + " 활성화 중";
            }
            InstallFontPercentLabel.Content = e.ProgressPercentage + "%";
        }

        private void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread and blocks it for 1.5 seconds. Close then raises Closing,
            // which sets mStopInstall again.
            System.Threading.Thread.Sleep(1500);
            Close();
        }

        private void ClickCancelButton(object sender, RoutedEventArgs e)
        {
            mStopInstall = true;
        }

        private void ContentRenderedInstallView(object sender, EventArgs e)
        {
            mBackgroundWorker.RunWorkerAsync();
        }

        private void KeyDownInstallView(object sender, KeyEventArgs e)
        {
            if (Utillity.GetInstance().ForceWindowKill() == true)
            {
                // The stop is requested only when ForceWindowKill returns true. Otherwise the key
                // is ignored.
                mStopInstall = true;
            }
        }

        private void ClosingInstallView(object sender, System.ComponentModel.CancelEventArgs e)
        {
            mStopInstall = true;
        }

        private void OnPropertyChanged(string prop)
        {
            if (mPropertyChangedEventHandler != null)
            {
                mPropertyChangedEventHandler(this, new PropertyChangedEventArgs(prop));
            }
        }

        private void MoveInstallView(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws InvalidOperationException unless the left mouse button is pressed.
            InstallViewWindow.DragMove();
        }
    }
}
