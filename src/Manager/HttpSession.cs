/*
 * Fetches the server's font list as JSON and downloads single font files into the font folder,
 * recording each saved path in ManagerInfo.gFontDictionary. One shared instance carries the server
 * URL. Both methods catch every exception and report failure as an empty list or zero.
 */
using FontManager.ViewModel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace FontManager.Manager
{
    public class HttpSession
    {
        private static HttpSession mInstance = null;

        // 폰트 서버 주소, App이 App.config의 ServerUrl로 설정
        public string mServerUrl = "";

        public static HttpSession GetInstance()
        {
            if (mInstance == null)
            {
                mInstance = new HttpSession();
            }
            return mInstance;
        }

        /// <summary>
        /// GET {url}fonts. 서버에 닿지 않으면 빈 목록.
        /// </summary>
        public List<FontData> GetFontList()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    // A null result, such as from a JSON body of null, also becomes an empty list,
                    // so callers never receive null.
                    return JsonConvert.DeserializeObject<List<FontData>>(client.DownloadString(mServerUrl + "fonts")) ?? new List<FontData>();
                }
            }
            catch (Exception)
            {
                return new List<FontData>();
            }
        }

        /// <summary>
        /// GET {url}fonts/{fileName}을 폰트 폴더에 fullName으로 저장하고 gFontDictionary에 넣는다.
        /// 받은 바이트 수를 돌려주고, 실패하면 0.
        /// </summary>
        public int DownloadFont(FontData fontData)
        {
            try
            {
                byte[] data;
                using (WebClient client = new WebClient())
                {
                    // For fileName "Beta Bold.otf" this requests fonts/Beta%20Bold.otf under the
                    // server URL.
                    data = client.DownloadData(mServerUrl + "fonts/" + Uri.EscapeDataString(fontData.fileName));
                }

                Directory.CreateDirectory(ManagerInfo.gFontFolder);
                // The saved name is fullName plus fileName's extension, so fullName "Beta Bold"
                // with fileName "Beta Bold.otf" becomes "Beta Bold.otf". An existing file of that
                // name is overwritten.
                string path = Path.Combine(ManagerInfo.gFontFolder, fontData.fullName + Path.GetExtension(fontData.fileName));
                File.WriteAllBytes(path, data);
                // The path is recorded only after the write succeeds, so a failed download leaves
                // the dictionary unchanged.
                ManagerInfo.gFontDictionary[fontData.fullName] = path;

                return data.Length;
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
