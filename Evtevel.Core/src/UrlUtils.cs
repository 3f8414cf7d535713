/*
 * Detects the "about:blank" address by exact, case-sensitive comparison.
 */
namespace Evtevel.Core
{
    public static class UrlUtils
    {
        public static bool IsBlankUrl(string url)
        {
            const string blankUrl = "about:blank";
			return url == blankUrl;
        }
    }
}
