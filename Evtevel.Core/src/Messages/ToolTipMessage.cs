/*
 * Messenger message that tells subscribers which tooltip type applies, held in the public
 * ToolTipType field.
 */
using Cirrious.MvvmCross.Plugins.Messenger;

namespace Evtevel.Core.Messages
{
	public class ToolTipMessage : MvxMessage
	{
		public ToolTipMesssageType ToolTipType;

		public ToolTipMessage(object sender, ToolTipMesssageType toolTipType)
			: base(sender)
		{
			ToolTipType = toolTipType;
		}
	}
}
