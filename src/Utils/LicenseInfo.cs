/*
 * Carries two settable string values: an expiry date and a license name.
 */
namespace FontManager.Utils
{
    class LicenseInfo
    {
        /// <summary>
        /// Kept as raw text, with no parsing or format check here.
        /// </summary>
        public string expireDate { get; set; }
        public string licenseName { get; set; }
    }
}
