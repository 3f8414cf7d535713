namespace Evtevel.Core
{
    /// <summary>
    /// Conversions of the text values the content metadata carries.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// "true" (any case) or "1" give true; anything else, null included, gives false.
        /// </summary>
        public static bool ParseToBool(this string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }
            bool result;
            var text = value.Trim();
            return bool.TryParse(text, out result) ? result : text == "1";
        }
    }
}
