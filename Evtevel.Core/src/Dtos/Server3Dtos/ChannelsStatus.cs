/*
 * Data contract for a channel's status: its id, update time and item count. It also has a
 * Campaigns dictionary whose values are themselves ChannelsStatus, so statuses can nest by string
 * key to any depth.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;

namespace Evtevel.Core.Dtos.Server3Dtos
{
	[DataContract]
	public class ChannelsStatus
	{
        public ChannelsStatus()
		{

		}

		[DataMember]
        public int ChannelId { get; set; }

        [DataMember]
        public DateTime UpdateDate { get; set; }

        [DataMember]
        public int ItemsCount { get; set; }

        [DataMember]
        public Dictionary<string, ChannelsStatus> Campaigns { get; set; }
	}
}
