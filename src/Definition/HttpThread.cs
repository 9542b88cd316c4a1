/*
 * Holds enums for network transfer kinds, preview kinds and parsed JSON data kinds, plus the
 * string key names for preview and banner data.
 */
using System;

namespace FontManager.Definition
{
    // 네트워크 전송 타입
    public enum HttpFileType
    {
        FONT_FILE_DOWNLOAD = 1,
        FONT_PREVIEW_DOWNLOAD,
        FONT_REQUEST_SEND,
        /// <summary>
        /// Set explicitly to 5, so no member of this enum has the value 4.
        /// </summary>
        FONT_BANNER_DOWNLOAD = 5
    };

    public enum PreviewType
    {
        /// <summary>
        /// PT_PREVIEW is 0, so it is also the value of an unset PreviewType.
        /// </summary>
        PT_PREVIEW = 0,
        PT_BANNER
    };

    /// <summary>
    /// json 타입
    /// </summary>
    public enum ParsingDataType
    {
        /// <summary>
        /// The values are explicit and skip 3 and 9. Casting either number to ParsingDataType still
        /// succeeds, but the result matches no named member.
        /// </summary>
        JSON_DATATYPE_LOGIN = 1,
        JSON_DATATYPE_LOGOUT = 2,
        JSON_DATATYPE_FONT = 4,
        JSON_DATATYPE_UPDATE = 5,
        JSON_DATATYPE_EXPIRE = 6,
        JSON_DATATYPE_ETC = 7,
        JSON_DATATYPE_ERROR = 8,
        JSON_DATATYPE_SOCIAL_LOGIN = 10,
        JSON_DATATYPE_BANNER = 11,
        JSON_DATATYPE_SEND_CLICKLOG = 12
    };

    /// <summary>
    /// 미리보기파일 json, http 
    /// </summary>
    internal static class PreviewInfos
    {
        /// <summary>
        /// These are const strings, so their values are copied into the code that uses them at
        /// build time.
        /// </summary>
        public const String PI_HCC_CLICK_LOG = "clickLog";
        public const String PI_HCC_TYPE = "type";
        public const String PI_HCC_FONT = "font";
        public const String PI_HCC_TARGET = "target";
        public const String PI_JCC_CATALOG_URL = "catalogUrl";
        public const String PI_PREFIX = "ban_";
        public const String PI_HCC_BANNER = "banner";
        public const String PI_JCC_COUNT = "count";
        public const String PI_JCC_BANNERS = "banners";
        public const String PI_JCC_NO = "no";
        public const String PI_JCC_IMG = "img";
        public const String PI_JCC_LINK = "link";
    }
}
