/*
 * Describes the header that accompanies a batch of collected events: user, publisher, timestamp,
 * session number and app version, each a data-contract member.
 */
using System.Runtime.Serialization;

namespace Evtevel.Core.Dtos.EventCollection
{
    public class EventDto
    {
    }

    [DataContract]
    public class EventHeaderDto
    {
        [DataMember]
        public string UserId { get; set; }

        [DataMember]
        public string PublisherId { get; set; }

        [DataMember]
        public long TimeStamp { get; set; }

        [DataMember]
        public int SessionId { get; set; }

        [DataMember]
        public string AppVersion { get; set; }
    }
}
