/*
 * Content to share: Text, which is never null after construction, plus a list of links;
 * HasAttachments is true once any link is added.
 */
using System;
using System.Collections.Generic;

namespace Evtevel.Plugin.Social.SocialNetworksService.DataObjects
{
	public class ShareItem
	{
		public ShareItem(string text)
		{
			Text = text ?? string.Empty;
            Links = new List<Uri>();
		}

		public string Text { get; set; }

		public IList<Uri> Links { get; set; }

	    public bool HasAttachments
	    {
	        get { return Links.Count > 0;}
	    }
	}
}
