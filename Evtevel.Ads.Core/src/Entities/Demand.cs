/*
 * Serialized description of one ad source for a unit, with its tag, unit name, priority, refresh
 * and timeout values and an internal flag.
 */
using System.Runtime.Serialization;

namespace Evtevel.Ads.Core.Entities
{
	[DataContract]
	public class Demand
	{
		public Demand ()
		{
		}

		[DataMember]
		public string Source { get; set; }

		[DataMember]
		public string Tag { get; set; }

		[DataMember]
		public string UnitName { get; set; }

		[DataMember]	
		public int Priority { get; set; }

		[DataMember]
		public int Refresh { get; set; }

		[DataMember]
		public int Timeout { get; set; }
		
		[DataMember]
		public bool IsInternal { get; set; }
		
		public override string ToString ()
		{
			// UnitName, Refresh, Timeout and IsInternal are left out of the text, and a null
			// Source or Tag prints as empty.
			return string.Format ("[Demand: Source={0}, Priority={1}, Tag={2}]", this.Source, this.Priority, this.Tag);
		}
	}
}
