/*
 * Keeps small process-wide helpers behind one shared instance: raising and restoring process
 * priority, appending timestamped lines to a log file, and polling the Escape key.
 */
using FontManager.Manager;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Input;

namespace FontManager.Utils
{
    public class Utillity
    {
        private static Utillity mInstance = null;

        public static Utillity GetInstance()
        {
            if (mInstance == null)
            {
                mInstance = new Utillity();
            }
            return mInstance;
        }

        // 프로세스 우선순위 올림
        public void BoostOn()
        {
            Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.High;
        }

        // 프로세스 우선순위 되돌림
        public void BoostOff()
        {
            // This restores Normal, not whatever priority was in effect before BoostOn.
            Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.Normal;
        }

        // 폰트 폴더 옆의 로그 파일에 한 줄 추가
        public void WriteLog(string message)
        {
            // The log goes in the font folder's parent, so a font folder of C:\App\Fonts gives
            // C:\App\FontManager.log.
            string folder = Path.GetDirectoryName(ManagerInfo.gFontFolder);
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, "FontManager.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
        }

        // ESC가 눌려 있는 동안 true
        public bool ForceWindowKill()
        {
            // This reads the key state at the moment of the call and does not wait for a press.
            return Keyboard.IsKeyDown(Key.Escape);
        }
    }
}
