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
    }
}
