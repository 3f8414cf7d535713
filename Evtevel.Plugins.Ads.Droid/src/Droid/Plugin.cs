/*
 * Registers a single AdsSdkProxy as the IAdsSdkProxy singleton when the plugin loads.
 */
using Cirrious.CrossCore;
using Cirrious.CrossCore.Plugins;
using Evtevel.Plugins.Ads.Proxy;

namespace Evtevel.Plugins.Ads.Droid
{
    public class Plugin : IMvxPlugin
    {
        public void Load()
        {
            Mvx.RegisterSingleton<IAdsSdkProxy>(new AdsSdkProxy());
        }
    }
}
