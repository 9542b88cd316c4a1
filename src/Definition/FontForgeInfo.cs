/*
 * Holds the folder, executable and process names, plus a length and 64-bit hash value, for the
 * run_fontforge launcher.
 */
namespace FontManager.Definition
{
    internal static class FontForgeInfo
    {
        public const string FONTFORGE_FOLDER_NAME = "ObteRo";
        public const string FONTFORGE_EXCUTE_NAME = "run_fontforge.exe";

        /// <summary>
        /// Process name that RunFontForgeView polls for to tell that FontForge has started.
        /// </summary>
        public const string PROC_FONTFORGE = "fontforge";
        public const string PROC_RUN_FONTFORGE = "run_fontforge";

        public const int RFF_EXE_LENGTH = 449536;
        public const long RFF_EXE_HASH64 = 5390764329812236444;
    }
}
