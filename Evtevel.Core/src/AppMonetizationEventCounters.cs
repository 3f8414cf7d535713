using System.Collections.Generic;
using Evtevel.Core.Events;

namespace Evtevel.Core
{
    public class AppMonetizationEventCounters
    {
        /// <summary>
        /// Initiate app monetization counters from collection of event names.
        /// </summary>
        /// <param name="eventNames">The event names.</param>
        public AppMonetizationEventCounters(List<EventNames> eventNames)
        {
            EventNameToCountDictionary = new Dictionary<EventNames, int>();

            foreach (EventNames eventName in eventNames ?? new List<EventNames>(0))
            {
                EventNameToCountDictionary[eventName] = 0;
            }
        }

        /// <summary>
        /// Gets or sets  the dictionary between the event name and its count
        /// </summary>
        public Dictionary<EventNames, int> EventNameToCountDictionary { get; set; }

        /// <summary>
        /// Increases the counter of the event name by one.
        /// </summary>
        /// <param name="eventName">Name of the event.</param>
        public void IncreaseCounter(EventNames eventName)
        {
            // An event that is not in the dictionary is added with a count of 1.
            int counterValue = 0;

            //Get existing counter
            if (this.EventNameToCountDictionary.ContainsKey(eventName))
            {                
                this.EventNameToCountDictionary.TryGetValue(eventName, out counterValue);
            }

            this.EventNameToCountDictionary[eventName] = counterValue  + 1 ;
        }
    }
}
