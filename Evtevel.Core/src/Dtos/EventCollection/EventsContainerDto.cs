/*
 * Groups a version string, an EventHeaderDto and a list of AppEvent records into one serializable
 * batch, with Json.NET automatic type-name handling set on the list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Evtevel.Core.Events;

namespace Evtevel.Core.Dtos.EventCollection
{
    [DataContract]
    public class EventsContainerDto
    {
        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public EventHeaderDto Header { get; set; }

        [JsonProperty(TypeNameHandling = TypeNameHandling.Auto)]
        [DataMember]
        public List<AppEvent> Events { get; set; }
    }
}
