/*
 * Messenger message that carries a subscribed flag in Subscribed, along with its sender.
 */
using Cirrious.MvvmCross.Plugins.Messenger;

namespace Evtevel.Core.Messages
{
	public class SubscriptionStateChangedMessage : MvxMessage
	{
		public SubscriptionStateChangedMessage(object sender, bool subscribed)
		: base(sender)
		{
			Subscribed = subscribed;
		}

		public bool Subscribed { get; set; }
	}
}
