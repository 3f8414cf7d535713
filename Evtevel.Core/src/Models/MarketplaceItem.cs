/*
 * Model of a marketplace entry with identity, display, link and subscription fields, and an
 * equality check that compares only some of them.
 */
using Evtevel.Core.Services;

namespace Evtevel.Core.Models
{
	public class MarketplaceItem
	{
		public MarketplaceItem()
		{
		}

		public int Id
		{
			get;
			set;
		}

		public string Name
		{
			get;
			set;
		}

		public string Color
		{
			get;
			set;
		}

		public int SelectionChannelColor
		{
			get;
			set;
		}

		public string WebLinkUrl
		{
			get;
			set;
		}

		public bool IsPremium
		{
			get;
			set;
		}

		public bool Subscribed
		{
			get;
			set;
		}

		public MenuItemState State
		{
			get;
			set;
		}

		public bool IsExternelBrowser
		{
			get;
			set;
		}

		/// <summary>
		/// Returns false for null or for any object that is not a MarketplaceItem; otherwise Id,
		/// Name, WebLinkUrl, IsExternelBrowser and IsPremium must all match. Color,
		/// SelectionChannelColor, Subscribed and State are ignored, so two items that differ only
		/// in subscription compare equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			var itemToCheck = obj as MarketplaceItem;

			if(itemToCheck == null)
			{
				return false;
			}

			var res = this.Id == itemToCheck.Id && this.Name == itemToCheck.Name && this.WebLinkUrl == itemToCheck.WebLinkUrl && this.IsExternelBrowser == itemToCheck.IsExternelBrowser && this.IsPremium == itemToCheck.IsPremium;

			return res;
		}
	}

}
