/*
 * Social event naming a network and a target, each stored as a property and under the "Network"
 * and "Target" attribute keys.
 */
namespace Evtevel.Plugins.Analytics
{
    public class AnalyticTrackingSocialEvent : AnalyticTrackingEvent
    {
        public AnalyticTrackingSocialEvent(string name, string network, string target)
            : base(name)
        {
            this.Network = network;
            this.Target = target;

            this.Attributes.Add("Network", network);
            this.Attributes.Add("Target", target);
        }

        public string Network { get; set; }

        public string Target { get; set; }
    }
}
