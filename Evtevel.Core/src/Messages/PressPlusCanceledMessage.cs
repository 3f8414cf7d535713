/*
 * Messenger message with no payload; subscribers receive only the sender.
 */
using Cirrious.MvvmCross.Plugins.Messenger;

namespace Evtevel.Core.Messages
{
	public class PressPlusCanceledMessage : MvxMessage
		{
		public PressPlusCanceledMessage(object sender)
		: base(sender)
		{

		}
	}
}
