/*
 * Plain model of a content channel that holds its id, its content items, an update time and a
 * campaign id.
 */
using System;
using System.Collections.Generic;

namespace Evtevel.Core.Models
{
	public class ContentChannel 
	{
		public ContentChannel()
		{

		}

		public int ChannelId { get; set; }
		public List<IContentItem> Items { get; set; }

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
