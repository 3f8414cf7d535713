using Evtevel.Plugins.Ads.Models;

namespace Evtevel.Plugins.Ads.Proxy
{
    /// <summary>
    /// Supported networks; FindByName maps names to these values.
    /// </summary>
    public enum AdsSdkProviders
    {
        MoPub,
        SAS,
        Leadbolt,
        AdMob,
        InMobi,
        HouseAds,
        AdColony,
        Dfp
    };

    public interface IAdsSdk
    {
        string Name { get; }

        /// <summary>
        /// whether SDK provide interstitial
        /// </summary>
        bool HasInterstitial { get; }

        /// <summary>
        /// whether SDK provide Banner
        /// </summary>
        bool HasBanner { get; }


        /// <summary>
        /// Only meaningful when HasInterstitial is true; HasBanner likewise gates LoadBanner.
        /// </summary>
        IAdInterstitial LoadInterstitial(AdRequest adRequest, bool showOnLoad, IAdListener adListener);

        IAdView LoadBanner(AdRequest adRequest, IAdListener adListener);

    }

    public interface IAdsSdkProxy : IAdsSdk
    {
        /// <summary>
        /// Proxy aggregates networks and can create the holder used to rotate banners.
        /// </summary>
        AdsSdkProviders FindByName(string name);

        string GetProviderName(AdsSdkProviders provider);

        IAdViewHolder CreateAdViewHolder();

        /// <summary>
        /// Reports a measured ads step (category, action, optional label, value) to the ads
        /// log.
        /// </summary>
        void SendAnalyticsEvent(string category, string action, long value)
        {
            SendAnalyticsEvent(category, action, null, value);
        }

        void SendAnalyticsEvent(string category, string action, string label, long value)
        {
            Evtevel.Plugin.Logger.LogManager.GetLogger("AdsSdkProxy").InfoFormat("{0}/{1} {2}: {3}", category, action, label, value, "SendAnalyticsEvent");
        }
    }
}
