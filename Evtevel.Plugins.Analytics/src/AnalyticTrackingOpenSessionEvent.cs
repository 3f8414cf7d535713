/*
 * Session-open event that holds the caller's attribute dictionary itself rather than a copy, so
 * changes on either side are shared.
 */
namespace Evtevel.Plugins.Analytics
{
    using System.Collections.Generic;

    public class AnalyticTrackingOpenSessionEvent : AnalyticTrackingEvent
    {
        public AnalyticTrackingOpenSessionEvent(string name, Dictionary<string, string> attributes)
            : base(name, attributes)
        {
        }
    }
}
