/*
 * Data-contract entity for one ad unit: the app, inventory and device it belongs to, whether it is
 * enabled, its frequency, size, placement strings and ad type. Every property is a DataMember, so
 * each one is serialized.
 */
using System;
using System.Runtime.Serialization;

namespace Evtevel.Ads.Core.Entities
{
	[DataContract]
	public class AdUnit
	{
		public AdUnit ()
		{
		}

		[DataMember]
		public int Id { get; set; }

		[DataMember]
		public int AppId { get; set; }

		[DataMember]
		public int InventoryId { get; set; }

		[DataMember]
		public int DeviceId { get; set; }

		[DataMember]
		public bool Enable { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public int Frequency { get; set; }

		[DataMember]
		public DateTime DateCreated { get; set; }

		[DataMember]
		public int Width { get; set; }

		[DataMember]
		public int Height { get; set; }

		[DataMember]
		public string Position { get; set; }

		[DataMember]
		public string ShowAt { get; set; }

		[DataMember]
		public bool ShowOnFirstEngagement { get; set; }

		[DataMember]
		public AdTypes Type { get; set; }

		public override string ToString ()
		{
			// Only Id, Enable and Frequency appear in the text; for example Id=3, Enable=true,
			// Frequency=5 gives "[AdUnit: Id=3, Enable=True, Frequency=5]".
			return string.Format ("[AdUnit: Id={0}, Enable={1}, Frequency={2}]", this.Id, this.Enable, this.Frequency);
		}
	}
}
