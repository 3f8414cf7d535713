/*
 * Data-contract container that carries a whole ad setup as five serialized lists: ad units,
 * inventories, providers, ad-unit/provider links and devices. The parameterless constructor leaves
 * each list null until it is set.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Evtevel.Ads.Core.Relations;

namespace Evtevel.Ads.Core.Entities
{
	[DataContract]
	public class AdsConfiguration
	{
		public AdsConfiguration ()
		{
		}

		[DataMember]
		public List<AdUnit> AdUnits { get; set; }

		[DataMember]
		public List<Inventory> Inventories { get; set; }

		[DataMember]
		public List<Provider> Providers { get; set; }

		[DataMember]
		public List<AdUnitProvider> AdUnitProviders { get; set; }

		[DataMember]
		public List<Device> Devices { get; set; }
	}
}
