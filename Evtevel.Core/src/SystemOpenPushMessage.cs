/*
 * Messenger message for opening a push notification, tagged OpenPushNotification and carrying the
 * notification's string parameters exactly as passed in.
 */
using System.Collections.Generic;
using Evtevel.Core.Events;
using Evtevel.Core.Messages;

namespace Evtevel.Core
{
    public class SystemOpenPushMessage:SystemEventMessage
    {

        public Dictionary<string, string> Parameters;

        public SystemOpenPushMessage(object sender, Dictionary<string, string> parameters)
            : base(sender, EventNames.OpenPushNotification)
        {
            Parameters = parameters;
        }
    }
}
