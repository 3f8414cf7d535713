/*
 * MvvmCross messenger message that carries only its sender and no payload.
 */
using Cirrious.MvvmCross.Plugins.Messenger;

namespace Evtevel.Core.Messages
{
	public class AdsServiceInitedMessage : MvxMessage
	{
		public AdsServiceInitedMessage(object sender)
		: base(sender)
		{
		}
	}
}
