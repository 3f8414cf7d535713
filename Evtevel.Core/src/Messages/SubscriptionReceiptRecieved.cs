/*
 * Messenger message that carries an error string in Error, along with its sender.
 */
using Cirrious.MvvmCross.Plugins.Messenger;

namespace Evtevel.Core.Messages
{
	public class SubscriptionReceiptRecieved : MvxMessage
	{
		public SubscriptionReceiptRecieved(object sender, string error)
		: base(sender)
		{
			Error = error;
		}

		public string Error { get; set; }
	}
}
