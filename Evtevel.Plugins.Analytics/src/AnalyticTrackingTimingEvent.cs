/*
 * Timed category event that adds the elapsed milliseconds as a property and, as a decimal string,
 * under "EllapsedMs" after Category and Label.
 */
namespace Evtevel.Plugins.Analytics
{
    public class AnalyticTrackingTimingEvent : AnalyticTrackingCategoryEvent
    {
        public AnalyticTrackingTimingEvent(string name, string category, string label, long ellapsedMs)
            : base(name, category, label)
        {
            this.EllapsedMs = ellapsedMs;

            this.Attributes.Add("EllapsedMs", ellapsedMs.ToString());
        }

        public long EllapsedMs { get; set; }
    }
}
