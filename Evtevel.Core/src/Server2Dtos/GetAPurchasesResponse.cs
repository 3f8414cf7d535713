/*
 * Data-contract shape of a purchases response: a list of entries, each with a string ID, name,
 * type and device type. The constructors set nothing, so Entries starts without a list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Evtevel.Core.Server2Dtos
{
	[DataContract]
	public class GetAPurchasesResponse
	{
		public GetAPurchasesResponse()
		{
		}

		[DataMember]
		public List<Entry> Entries { get; set; }
	}

	[DataContract]
	public class Entry
	{
		public Entry ()
		{
		}

		[DataMember]
		public string ID { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string Type { get; set; }

		[DataMember]
		public string DeviceType { get; set; }
	}
}
