/*
 * Tests the client against a local FontServer over HTTP, using temporary folders for served and
 * downloaded fonts. xUnit builds a new instance per test, so each test gets fresh folders, a new
 * server and reset ManagerInfo statics, and Dispose removes them. The tests cover listing,
 * downloading and reloading fonts, and check that failures return empty or zero without touching
 * the dictionary or font folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using FontManager.Manager;
using FontManager.ViewModel;
using Xunit;

namespace FontManager.Tests
{
    // One class, so the tests that share ManagerInfo's static state never run at once.
    public class HttpSessionTests : IDisposable
    {
        private readonly string mServedFolder = Directory.CreateTempSubdirectory().FullName;
        private readonly string mFontFolder = Directory.CreateTempSubdirectory().FullName;
        /// <summary>
        /// The prefix ends with a slash because HttpListener prefixes require one and HttpSession
        /// appends paths directly.
        /// </summary>
        private readonly string mPrefix = "http://127.0.0.1:" + FreePort() + "/";
        private readonly HttpListener mServer;

        public HttpSessionTests()
        {
            // The space in "Beta Bold.otf" exercises URL escaping of file names.
            File.WriteAllBytes(Path.Combine(mServedFolder, "Alpha.ttf"), new byte[] { 0, 1, 0, 0, 7 });
            File.WriteAllBytes(Path.Combine(mServedFolder, "Beta Bold.otf"), new byte[] { 0x4F, 0x54, 0x54, 0x4F, 1, 2 });
            mServer = FontServer.FontServer.Start(mPrefix, mServedFolder);

            // Points the shared statics at this test's folders, so tests never write to the
            // application's own font folder.
            ManagerInfo.gFontFolder = mFontFolder;
            ManagerInfo.gFontDictionary.Clear();
            HttpSession.GetInstance().mServerUrl = mPrefix;
        }

        public void Dispose()
        {
            mServer.Close();
            Directory.Delete(mServedFolder, true);
            Directory.Delete(mFontFolder, true);
        }

        private static int FreePort()
        {
            // Port 0 makes the system assign a free port, which is read back and released for the
            // server to bind.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void ListedFontsDownloadIntoTheFontFolderAndAreFoundAgainAtStartup()
        {
            var fonts = HttpSession.GetInstance().GetFontList();
            Assert.Equal(new[] { "Alpha", "Beta Bold" }, fonts.Select(font => font.fullName).OrderBy(name => name));

            foreach (FontData font in fonts)
            {
                Assert.True(font.IsAccess);
                Assert.NotEqual(0, HttpSession.GetInstance().DownloadFont(font));
                string saved = ManagerInfo.gFontDictionary[font.fullName];
                // This holds because each served font's fullName equals its fileName without the
                // extension, so fullName plus the extension rebuilds fileName.
                Assert.Equal(Path.Combine(mFontFolder, font.fileName), saved);
                Assert.Equal(File.ReadAllBytes(Path.Combine(mServedFolder, font.fileName)), File.ReadAllBytes(saved));
            }

            ManagerInfo.gFontDictionary.Clear();
            // Rebuilding from the folder alone must find both downloads again, as happens at
            // startup.
            ManagerInfo.LoadFontDictionary();
            Assert.Equal(new[] { "Alpha", "Beta Bold" }, ManagerInfo.gFontDictionary.Keys.OrderBy(name => name));
        }

        [Fact]
        public void FailuresReturnNothingAndAddNothing()
        {
            var unknown = new FontData { Name = "Gamma", fullName = "Gamma", fileName = "Gamma.ttf", IsAccess = true };
            // Gamma.ttf is not served, so the download fails before anything is written.
            Assert.Equal(0, HttpSession.GetInstance().DownloadFont(unknown));
            Assert.Empty(ManagerInfo.gFontDictionary);
            Assert.Empty(Directory.GetFiles(mFontFolder));

            var alpha = HttpSession.GetInstance().GetFontList().Single(font => font.fullName == "Alpha");
            // Closing the server makes both later calls fail at the connection, which exercises
            // their catch paths.
            mServer.Close();
            Assert.Empty(HttpSession.GetInstance().GetFontList());
            Assert.Equal(0, HttpSession.GetInstance().DownloadFont(alpha));
            Assert.Empty(ManagerInfo.gFontDictionary);
        }
    }
}
