/*
 * Shows a progress window while a background worker polls for a running fontforge process. Loading
 * the window wires the worker's handlers, rendering its content starts the worker, and the worker
 * finishing closes the window. The polling loop exits, reporting 100, once the process appears or
 * once the close button or window closing sets the stop flag.
 */
using System;
using System.ComponentModel;
using System.Windows;
using FontManager.Control;
using FontManager.Manager;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using FontManager.Definition;
using FontManager.View.Page;

namespace FontManager.View
{
    /// <summary>
    /// RunFontForgeView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class RunFontForgeView : Window
    {
        #region ** changeable info **

        /// <summary>
        /// Written on the UI thread and read by the worker loop; once true, the loop reports 100
        /// and returns.
        /// </summary>
        bool close_prog = false;
        private BackgroundWorker bw = new BackgroundWorker();
        #endregion

        #region ** init **

        public RunFontForgeView()
        {
            InitializeComponent();
        }

        #endregion

        #region ** event **

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bw.DoWork += new DoWorkEventHandler(DoWork);
            bw.ProgressChanged += new ProgressChangedEventHandler(ProgressChanged);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(RunWorkerCompleted);
            // Must be true before the worker calls ReportProgress, or BackgroundWorker throws
            // InvalidOperationException.
            bw.WorkerReportsProgress = true;
        }

        private void DoWork(object sender, DoWorkEventArgs e)
        {
            FindFontForge();
        }

        public void FindFontForge()
        {
            for (int cnt = 0; cnt <= 100; cnt++)
            {
                if (App.IsProcess(FontForgeInfo.PROC_FONTFORGE) || close_prog)
                {
                    bw.ReportProgress(100);
                    return;
                }

                // When cnt reaches 100 it is pinned back to 99, so the bar holds at 99 while the
                // loop keeps polling every 20 ms until FontForge runs or the flag is set.
                if (cnt >= 100)
                    cnt = 99;
                int prog = (int)(cnt / 100.0f * 100.0f);

                bw.ReportProgress(prog);
                System.Threading.Thread.Sleep(20);
            }
        }

        private void ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            excuteprog.Value = e.ProgressPercentage;
        }

        private void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Close();
        }

        private void OnCloseButton(object sender, RoutedEventArgs e)
        {
            close_prog = true;
        }

        // 타이틀바로 닫아도 대기 루프를 멈춘다
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            close_prog = true;
        }

        private void Window_ContentRendered(object sender, EventArgs e)
        {
            bw.RunWorkerAsync();
        }
        #endregion
    }
}
