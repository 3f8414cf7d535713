/*
 * Messenger message with no payload; subscribers receive only the sender.
 */
using Cirrious.MvvmCross.Plugins.Messenger;

namespace Evtevel.Core.Messages
{
	public class PmTokenReceivedMessage : MvxMessage
		{
		public PmTokenReceivedMessage(object sender)
		: base(sender)
		{

		}
	}
}
