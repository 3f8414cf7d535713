using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using Evtevel.Core.Events;

namespace Evtevel.Core.Messages
{
    /// <summary>
    /// Lifecycle message for the app opening; StartMode is only set when the three-argument
    /// constructor is used, otherwise it keeps its default value.
    /// </summary>
    public class SystemOpenEventMessage : SystemEventMessage
    {
        /// <summary>
        /// Create a new instance of the SystemOpenEventMessage
        /// </summary>
        /// <param name="sender">The sender who this message came from</param>
        /// <param name="eventName">The event name that this message sends</param>
        /// <param name="startMode">The start mode of the application</param>
        public SystemOpenEventMessage(object sender, EventNames eventName, AppStartMode startMode)
            : base(sender, eventName)
        {

            StartMode = startMode;
        }

        /// <summary>
        /// Create a new instance of the SystemOpenEventMessage
        /// </summary>
        /// <param name="sender">The sender who this message came from</param>
        /// <param name="eventName">The event name that this message sends</param>
        public SystemOpenEventMessage(object sender, EventNames eventName)
            : base(sender, eventName)
        {
        }

        /// <summary>
        /// The start mode of the application
        /// </summary>
        public AppStartMode StartMode;


    }

    /// <summary>
    /// Sent on resume; it reuses the AppOpen event name, so subscribers to open messages also
    /// receive resumes unless they check the type.
    /// </summary>
    public class SystemResumeEventMessage : SystemOpenEventMessage
    {
        public SystemResumeEventMessage(object sender)
            : base(sender, EventNames.AppOpen)
        {

        }
    }

}
