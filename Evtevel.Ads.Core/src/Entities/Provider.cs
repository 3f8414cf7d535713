/*
 * Serialized ad provider record with a name, credentials and a link; ToString shows only the name.
 */
using System.Runtime.Serialization;

namespace Evtevel.Ads.Core.Entities
{
	[DataContract]
	public class Provider
	{
		public Provider ()
		{
		}

		[DataMember]
		public int Id { get; set; }

		[DataMember]
		public string Name { get; set; }
		
		[DataMember]
		public string User { get; set; }

		[DataMember]
		public string Pass { get; set; }

		[DataMember]
		public string Link { get; set; }
		
		public override string ToString ()
		{
			return this.Name;
		}
	}
}
