/*
 * SQLite row for a content channel, keyed by ChannelId so each channel has at most one row, with
 * its items held as a single string.
 */
using System;
using Cirrious.MvvmCross.Plugins.Sqlite;

namespace Evtevel.Core.Models
{
	public class ContentChannelDbItem
	{
		public ContentChannelDbItem()
		{
		}

		[PrimaryKey]
		public int ChannelId { get; set; }

		public string ItemsString { get; set; }

		public DateTime UpdateDate
		{
			get;
			set;
		}

		public string CampaignId
		{ 
			get;
			set;
		}
	}
}
