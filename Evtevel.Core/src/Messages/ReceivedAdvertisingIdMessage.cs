/*
 * MvvmCross messenger message that carries an advertising id string from the given sender to any
 * subscribers.
 */
using Cirrious.MvvmCross.Plugins.Messenger;

namespace Evtevel.Core.Messages
{
	public class ReceivedAdvertisingIdMessage : MvxMessage
	{
		public ReceivedAdvertisingIdMessage(object sender, string advertisingId) : base(sender)
		{
			this.AdvertisingId = advertisingId;
		}

		public string AdvertisingId
		{
			get;
			set;
		}

	}
}
