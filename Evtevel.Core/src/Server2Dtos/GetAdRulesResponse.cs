/*
 * Data-contract shape of ad rules, with one section each for iOS and Android. Each section holds
 * an IsEnabled flag kept as a string rather than a bool.
 */
using System.Runtime.Serialization;

namespace Evtevel.Core.Server2Dtos
{
	[DataContract]
	public class GetAdRulesResponse
	{
		public GetAdRulesResponse()
		{
		}

		[DataMember]
		public IOS IOS { get; set; }

		[DataMember]
		public Android Android { get; set; }
	}

	[DataContract]
	public class IOS
	{
		public IOS()
		{
		}

		[DataMember]
		public string IsEnabled { get; set; }
	}

	[DataContract]
	public class Android
	{
		public Android()
		{
		}

		[DataMember]
		public string IsEnabled { get; set; }
	}
}
