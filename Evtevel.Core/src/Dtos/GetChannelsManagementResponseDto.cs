/*
 * Collects a channels-management response: unique id, channel data, all channels, subsections and
 * breaking news; lowercase property names serialize exactly as written.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace Evtevel.Core.Dtos
{
    [DataContract]
    public class GetChannelsManagementResponseDto
    {
        [DataMember]
        public long UniqueId { get; set; }

        [DataMember]
        public List<ChannelsManagementData> Data { get; set; }

        [DataMember]
        public AllChannelsDto allChannels { get; set; }

        [DataMember]
        public List<SubSection> Sections { get; set; }

        [DataMember]
        public BreakingNewsDto breakingNews { get; set; }
    }
}
