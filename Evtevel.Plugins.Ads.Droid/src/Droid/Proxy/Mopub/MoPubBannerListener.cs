using Com.Mopub.Mobileads;
using Java.Lang;
using Android.Views;
using Evtevel.Plugins.Ads.Models;
using System;
namespace Evtevel.Plugins.Ads.Droid.Proxy.Mopub
{
    /// <summary>
    /// Forwards MoPub banner callbacks to the AdObject; the click, expand and collapse callbacks
    /// report nothing.
    /// </summary>
    internal class MoPubBannerListener : Java.Lang.Object, MoPubView.IBannerAdListener
    {
        readonly AdObject _adObject;
        public MoPubBannerListener(AdObject adObject)
        {
            _adObject = adObject;
        }
        #region Implementation of IBannerAdListener
        /// <summary>
        /// Called when the ad is clicked.
        /// </summary>
        /// <param name="p0">The <c>MoPubView</c> that was clicked</param>
        public void OnBannerClicked(MoPubView p0)
        {

        }

        /// <summary>
        /// Called when the ad collapses from being an expanded, full-screen ad.
        /// </summary>
        /// <param name="p0">The <c>MoPubView</c> that was collapsed</param>
        public void OnBannerCollapsed(MoPubView p0)
        {
            
        }

        /// <summary>
        /// Called when the ad expands to occupy the full screen.
        /// </summary>
        /// <param name="p0">The <c>MoPubView</c> that was expanded. </param>
        public void OnBannerExpanded(MoPubView p0)
        {
            
        }

        /// <summary>
        /// Called when a <c>MoPubView</c> has failed to load an ad.  <c>LogUtils{LogLevel}</c> may provide
        /// additional error information for why an ad failed to load.
        /// </summary>
        /// <param name="p0">The <c>MoPubView</c> that failed to load an ad.</param>
        /// <param name="errorCode">Error code with reason for failure</param>
        public void OnBannerFailed(MoPubView p0, MoPubErrorCode errorCode)
        {
            string errorReason;
            RecieveAdFailedCode recieveAdFailedCode;
            MoPubProxy.GetAdFailedErrorCode(errorCode, out recieveAdFailedCode, out errorReason);
            // The MoPubView is the sender here, while the interstitial path passes the ad object.
            _adObject.HandleDidFailToReceiveAd(p0,new AdFailedEventArgs(_adObject.AdRequest, recieveAdFailedCode, errorReason));
        }

        /// <summary>
        /// Called when an ad has successfully loaded.
        /// </summary>
        /// <param name="p0">The <c>MoPubView</c> that loaded an ad.</param>
        public void OnBannerLoaded(MoPubView p0)
        {
            // A load passes null event args to the handler.
            _adObject.HandleDidReceiveAd(p0, null);
        }
        #endregion
    }
}
