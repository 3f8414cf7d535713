/*
 * Builds one aggregated monetization event from a single AppMonetizationEvent plus an optional set
 * of per-event counters. It uses the event name AdAggregatedEvent and the category "Monetization".
 */
using System.Collections.Generic;
using Evtevel.Core.Events;

namespace Evtevel.Core
{
    public class AdAggregatedEvent : AppEvent
    {
        /// <summary>
        /// Copies the ad fields and every parameter of the source event, then adds one parameter
        /// per counter entry. Each such parameter is keyed by the EventNames value's name and holds
        /// the count as decimal text, so a counter of 3 adds that name mapped to "3".
        /// </summary>
        public AdAggregatedEvent(AppMonetizationEvent monetizationEvent, AppMonetizationEventCounters counters)
            : base(EventNames.AdAggregatedEvent, "Monetization")
        {
            AdNetwork = monetizationEvent.AdNetwork;
            InvId = monetizationEvent.InvId;
            DeviceId = monetizationEvent.DeviceId;
            AdUnitId = monetizationEvent.AdUnitId;
            AdLocation = monetizationEvent.AdLocation;
            Size = monetizationEvent.Size;
            ShowAt = monetizationEvent.ShowAt;
            Frequency = monetizationEvent.Frequency;
            AdTag = monetizationEvent.AdTag;

            foreach (KeyValuePair<string, string> nameValuePair in monetizationEvent.Parameters)
            {
                Parameters.Add(nameValuePair.Key, nameValuePair.Value);
            }

            // With no counters, the event carries only the copied fields and parameters.
            if (counters == null || counters.EventNameToCountDictionary == null)
            {
                return;
            }

            foreach (KeyValuePair<EventNames, int> eventNameToCountDictionary in counters.EventNameToCountDictionary)
            {
                Parameters.Add(eventNameToCountDictionary.Key.ToString(), eventNameToCountDictionary.Value.ToString());
            }
        }

        public string AdNetwork { get; set; }
        public string InvId { get; set; }
        public string DeviceId { get; set; }
        public string AdUnitId { get; set; }
        public string AdLocation { get; set; }
        public string Size { get; set; }
        public string ShowAt { get; set; }
        public string Frequency { get; set; }
        public string AdTag { get; set; }
    }
}
