/*
 * Ad scheme response that holds a Scheme, whose AdsSchemes dictionary maps string keys to Ad
 * objects that carry no members.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Evtevel.Core.Server2Dtos
{
	[DataContract]
	public class GetAdSchemeResponse
	{
		public GetAdSchemeResponse ()
		{
		}

		[DataMember]
		public Scheme Scheme { get; set;}
	}

	public class Ad
	{
		public Ad()
		{
		}
	}

	public class Scheme
	{
		public Scheme()
		{
		}

		public Dictionary<string, Ad> AdsSchemes { get; set; }
	}

}
