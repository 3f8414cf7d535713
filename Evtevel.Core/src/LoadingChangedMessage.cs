/*
 * Messenger message announcing a loading change; SplashScreenViewModel checks whether its sender
 * is an IFactoryService.
 */
using Cirrious.MvvmCross.Plugins.Messenger;

namespace Evtevel.Core

{
    public class LoadingChangedMessage : MvxMessage
    {
        public LoadingChangedMessage(object sender)
            : base(sender)
        {
        }
    } 

}
