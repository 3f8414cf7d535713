/*
 * Messenger payload that asks for a survey to open, carrying the survey's name.
 */
using Cirrious.MvvmCross.Plugins.Messenger;

namespace Evtevel.Core
{
    public class InAppMessage : MvxMessage
    {
        public InAppMessage(object sender, string name)
            : base(sender)
        {
            Name = name;
        }

        public string Name { get; set; }
    }
}
