/*
 * Messenger message that carries, in _mpItemId, the id of the marketplace item whose permission
 * changed.
 */
using Cirrious.MvvmCross.Plugins.Messenger;

namespace Evtevel.Core.Messages
{
	public class MarketplaceItemPermissionChanged : MvxMessage
	{
		public MarketplaceItemPermissionChanged(object sender, string mpItemId):base(sender)
		{
			_mpItemId = mpItemId;
		}

		public string _mpItemId { get; set; }
	}
}
