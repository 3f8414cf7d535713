/*
 * Data contract for a channel list entry: a name, an array of list IDs and a showInApp flag kept
 * as a string rather than a bool.
 */
using System.Runtime.Serialization;

namespace Evtevel.Core.Dtos
{
    [DataContract]
    public class AllChannelsDto
    {
        public AllChannelsDto()
        {
        }

        [DataMember]
        public string[] listID { get; set; }

        [DataMember]
        public string name { get; set; }

        [DataMember]
        public string showInApp { get; set; }
    }
}
