/*
 * Serialized inventory slot described by name, type, subtype, placement, orientation, size and a
 * free-text description.
 */
using System;
using System.Runtime.Serialization;

namespace Evtevel.Ads.Core.Entities
{
	[DataContract]
	public class Inventory
	{
		public Inventory ()
		{
		}

		[DataMember]
		public int Id { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string Type { get; set; }

		[DataMember]
		public string SubType { get; set; }

		[DataMember]
		public string Placement { get; set; }

		[DataMember]
		public string Orientation { get; set; }

		[DataMember]
		public string Size { get; set; }

		[DataMember]
		public string Description { get; set; }
		
		public override string ToString ()
		{
			// Returns Description alone, so an inventory without a description gives null from
			// ToString.
			return this.Description;
		}
	}
}
