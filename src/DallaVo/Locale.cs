using System.Globalization;

namespace DallaVo
{
    /// <summary>
    /// The player's language, from the current UI culture.
    /// </summary>
    public static class Locale
    {
        /// <summary>
        /// Two-letter language code of the current UI culture, e.g. "en".
        /// </summary>
        public static string LanguageCode { get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName; } }
    }
}
