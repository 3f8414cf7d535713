/*
 * Models for an apps response, in which GetMyApps bundles a list of AppStatus entries, one
 * AppDetails record and one UserMigration record. Every property of AppStatus, AppDetails and
 * UserMigration is marked as a DataMember. Values such as Version, UpdateDate and RefreshRealTime
 * stay plain strings, so no date or number parsing happens in these types.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Evtevel.Core.Models
{
	[DataContract]
	public class AppStatus
	{
		public AppStatus()
		{
		}

		[DataMember]
		public int Id { get; set; }

		[DataMember]
		public string HeaderIcon { get; set; }

		[DataMember]
		public string HeaderTitle { get; set; }

		/// <summary>
		/// Status and Option are raw integers whose codes are passed through without any checking
		/// here.
		/// </summary>
		[DataMember]
		public int Status { get; set; }

		[DataMember]
		public string Version { get; set; }

		[DataMember]
		public string UpdateDate { get; set; }

		[DataMember]
		public string Icon { get; set; }

		[DataMember]
		public string Name { get; set; }
	}

	[DataContract]
	public class AppDetails
	{
		public AppDetails()
		{
		}

		[DataMember]
		public string ITunes { get; set; }

		[DataMember]
		public string GPlay { get; set; }

		[DataMember]
		public string Copyright { get; set; }

		[DataMember]
		public string Description { get; set; }

		[DataMember]
		public string Keywords { get; set; }

		[DataMember]
		public string SupportUrl { get; set; }

		[DataMember]
		public string MarketingUrl { get; set; }

		[DataMember]
		public string AboutUrl { get; set; }

		[DataMember]
		public string EulaUrl { get; set; }

		[DataMember]
		public string PpUrl { get; set; }

		[DataMember]
		public string RefreshRealTime { get; set; }

	}

	[DataContract]
	public class UserMigration
	{
		public UserMigration()
		{
		}

		[DataMember]
		public int Option { get; set; }

		[DataMember	]
		public string Message { get; set; }

		[DataMember]
		public string Url { get; set; }
	}

	/// <summary>
	/// Unlike the three classes above, this container has no DataContract attribute; it only groups
	/// the other models.
	/// </summary>
	public class GetMyApps
	{
		public GetMyApps()
		{
		}
		
		public List<AppStatus> AppStatus { get; set; }

		public AppDetails AppDetails { get; set; }

		public UserMigration UserMigration { get; set; }
	}

}
