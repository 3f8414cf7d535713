/*
 * Data contract for an incremental items update. Entries to add and to change arrive as raw JToken
 * trees, ids to delete as a string array, and the generate and expiry dates as strings.
 */
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Evtevel.Core.Dtos
{
    [DataContract]
    public class ItemsIncrementResponse : BaseResponseDto
    {
        public ItemsIncrementResponse() { }

        [DataMember]
        public string generateDate { get; set; }

        [DataMember]
        public string expiredDate { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "entriesAdd")]
        public JToken entriesAdd { get; set; }

        [DataMember]
        public string[] entriesDelete { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "entriesChange")]
        public JToken entriesChange { get; set; }
    }

    /// <summary>
    /// Declares no members, so it carries no data of its own.
    /// </summary>
    [DataContract]
    public class EntriesChange
    {
        public EntriesChange() { }
    }
}
