using Cirrious.MvvmCross.Plugins.Messenger;
using Evtevel.Core.Events;

namespace Evtevel.Core.Messages
{
    /// <summary>
    /// A system or lifecycle event (open, pause, menu, swipe...) sent by a view or a view model;
    /// the main canvas logs it and hands it to the ads service.
    /// </summary>
    public class SystemEventMessage : MvxMessage
    {
        public SystemEventMessage(object sender, EventNames eventName)
            : base(sender)
        {
            Event = eventName;
        }

        public EventNames Event { get; private set; }
    }
}
