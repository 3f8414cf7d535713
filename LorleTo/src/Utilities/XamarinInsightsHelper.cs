using System;
using System.Collections.Generic;

namespace LorleTo
{
    /// <summary>
    /// Xamarin Insights app keys of the branded apps, looked up by the app name (the appName
    /// string resource) followed by "p" when the server gives no XamarinInsightsAppId.
    /// The company's keys are not part of this source, so the table starts empty and Insights
    /// stays off unless the server sends a key.
    /// </summary>
    public static class XamarinInsightsHelper
    {
        private static readonly Dictionary<string, string> InsightsAppIds = new Dictionary<string, string>(StringComparer.Ordinal);

        /// <summary>
        /// Returns a copy, so callers may change it without touching the table.
        /// </summary>
        public static Dictionary<string, string> GetXamarinInsightsDictionary()
        {
            return new Dictionary<string, string>(InsightsAppIds, StringComparer.Ordinal);
        }
    }
}
