/*
 * Extension hooks matching the AdMob CustomBuild calls. Both return the given MoPub object
 * unchanged and load nothing.
 */
using Com.Mopub.Mobileads;

namespace Evtevel.Plugins.Ads.Droid.Proxy.Mopub
{
    public static class MoPubAdWrapper
    {
        public static Com.Mopub.Mobileads.MoPubInterstitial CustomBuild(this Com.Mopub.Mobileads.MoPubInterstitial ad)
        {
            return ad; 
        }

        public static MoPubView CustomBuild(this MoPubView ad)
        {
            return ad;

        }
    }
}
