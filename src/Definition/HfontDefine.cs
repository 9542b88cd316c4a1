/*
 * Defines the numeric font format kinds and the one-letter string codes for font list formats.
 */
using System;

namespace FontManager.Definition
{
    // 폰트 타입
    public enum FontFormatType
    {
        /// <summary>
        /// Counting starts at 1, so TTF_TYPE is 2 and PRO_TYPE is 3, and a zero value matches no
        /// member.
        /// </summary>
        OTF_TYPE = 1,
        TTF_TYPE,
        PRO_TYPE
    }

    // 폰트 fmt 타입 문자열
    internal static class FontListFormat
    {
        public const String TTF_TYPE = "T";
        public const String OTF_TYPE = "O";
        public const String ALL_TYPE = "A";
        public const String PRO_TYPE = "P";
    };
}
