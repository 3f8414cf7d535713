/*
 * Messenger message for the app being paused, tagged with the AppClosed event name.
 */
using Evtevel.Core.Events;

namespace Evtevel.Core.Messages
{
    public class SystemPauseEventMessage:SystemEventMessage
    {
        public SystemPauseEventMessage(object sender)
            : base(sender, EventNames.AppClosed)
        {
        }
    }
}
