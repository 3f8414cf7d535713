/*
 * Screen-view event that stores the screen name as a property and under the "ScreenName" attribute
 * key.
 */
namespace Evtevel.Plugins.Analytics
{
    public class AnalyticTrackingScreenEvent : AnalyticTrackingEvent
    {
        public AnalyticTrackingScreenEvent(string name, string screenName)
            : base(name)
        {
            this.ScreenName = screenName;

            this.Attributes.Add("ScreenName", screenName);
        }

        public string ScreenName { get; set; }
    }
}
