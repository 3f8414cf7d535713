/*
 * Data contracts for a widget reply: a list of WidgetDto items and a list of SchemeDto layouts.
 * Each layout holds Grid, Stream and Channels lists of ShcemeItemProperties. Several members map
 * to short JSON keys through JsonProperty, so their C# names differ from the wire names.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;

namespace Evtevel.Core.Dtos
{
	/// <summary>
    /// Implements Get widget Response
	/// </summary>
	[DataContract]
	public class WidgetsResponseDto : BaseResponseDto
	{
        public WidgetsResponseDto()
		{

		}

		[DataMember]
        public List<WidgetDto> Widgets { get; set; }

		[DataMember]
        public List<SchemeDto> SchemeDto { get; set; }
	}

	[DataContract]
	public class WidgetDto
	{
		public WidgetDto()
		{

		}

		/// <summary>
		/// Read from the JSON key "t".
		/// </summary>
		[DataMember]
		[JsonProperty(PropertyName = "t")]
		public string Type { get; set; }

		[DataMember]
		public string Title { get; set; }

		[DataMember]
		public string MCU { get; set; }

		[DataMember]
		public string OU { get; set; }
	}

	[DataContract]
	public class SchemeDto
	{
		public SchemeDto()
		{

		}

		[DataMember]
        public List<ShcemeItemProperties> Grid { get; set; }

		[DataMember]
        public List<ShcemeItemProperties> Stream { get; set; }

		[DataMember]
        public List<ShcemeItemProperties> Channels { get; set; }
	}

	[DataContract]
	public class ShcemeItemProperties
	{
		public ShcemeItemProperties()
		{

		}

		[DataMember]
		public string ID { get; set; }

		[DataMember]
		public string Size { get; set; }

		/// <summary>
		/// Read from the key "1st". That key starts with a digit, which a C# identifier cannot, so
		/// the property is named First.
		/// </summary>
		[DataMember]
		[JsonProperty(PropertyName = "1st")]
		public string First { get; set; }

		[DataMember]
		public string Last { get; set; }

		/// <summary>
		/// Read from "rep" and kept as a string; nothing here parses it.
		/// </summary>
		[DataMember]
		[JsonProperty(PropertyName = "rep")]
		public string RepeatAdBlocks { get; set; }

		/// <summary>
		/// Read from "ch" and kept as a string id.
		/// </summary>
		[DataMember]
		[JsonProperty(PropertyName = "ch")]
		public string AssignedChannel { get; set; }
	}
}
