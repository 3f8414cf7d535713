/*
 * Session-close event that holds the caller's attribute dictionary itself rather than a copy, so
 * changes on either side are shared.
 */
namespace Evtevel.Plugins.Analytics
{
    using System.Collections.Generic;

    public class AnalyticTrackingCloseSessionEvent : AnalyticTrackingEvent
    {
        public AnalyticTrackingCloseSessionEvent(string name, Dictionary<string, string> attributes)
            : base(name, attributes)
        {
        }
    }
}
