using FontManager.ViewModel;
using System;
using System.Collections.Generic;
using System.IO;

namespace FontManager.Manager
{
    public static class ManagerInfo
    {
        // 설치할 폰트 목록
        public static List<FontData> gSelectFontList = new List<FontData>();
        // fullName -> 다운로드한 폰트 파일 경로
        public static Dictionary<string, string> gFontDictionary = new Dictionary<string, string>();
        // 폰트 폴더
        public static string gFontFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "FontManager", "Fonts");

        public static int GetSelectFontListCount()
        {
            return gSelectFontList.Count;
        }

        /// <summary>
        /// 시작 시 폰트 폴더의 파일로 gFontDictionary를 채운다. 키는 확장자를 뺀 파일 이름.
        /// </summary>
        public static void LoadFontDictionary()
        {
            gFontDictionary.Clear();

            if (Directory.Exists(gFontFolder) == false)
            {
                return;
            }

            foreach (string path in Directory.GetFiles(gFontFolder))
            {
                gFontDictionary[Path.GetFileNameWithoutExtension(path)] = path;
            }
        }
    }
}
