/*
 * Holds a settable counter and the currently selected ads SDK provider as plain properties, with
 * no logic of its own.
 */
using Cirrious.MvvmCross.Plugins.Messenger;
using Evtevel.Core.Events;
using Evtevel.Plugins.Ads.Proxy;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.Logger;
using Evtevel.Utils.RestClient;


using Cirrious.CrossCore.Platform;
using Evtevel.Ads.Core.WebProtocol;
using Evtevel.Core.Utils;
using Evtevel.Utils.Helpers;

namespace Evtevel.Core.Services
{
    public class AdsTracking
    {
        public int Counter { get; set; }
        public AdsSdkProviders CurrentProvider { get; set; }
    }
}
