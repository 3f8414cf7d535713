/*
 * Serialized device record (id, type, OS) whose ToString builds a display name.
 */
using System;
using System.Runtime.Serialization;

namespace Evtevel.Ads.Core.Entities
{
	[DataContract]
	public class Device
	{
		public Device ()
		{
		}

		[DataMember]
		public int Id { get; set;}

		[DataMember]
		public string Type { get; set;}

		[DataMember]
		public string OS { get; set;}

		public override string ToString()
		{
			// The match is case-sensitive, so OS "iOs" with Type "Phone" gives "iPhone", but "iOS"
			// falls through to "iOS Phone".
			if(this.OS == "iOs" && this.Type == "Phone")
				return "iPhone";
			
			if(this.OS == "iOs" && this.Type == "Tablet")
				return "iPad";

			return OS + " " + Type;
		}
	}
}
