/*
 * Contracts for ad objects: IAdObject exposes readiness, failure state, the originating AdRequest
 * and five lifecycle events, and is disposable. Interstitials add Show, views expose a native View
 * object, and view holders add expiry and timeout events plus SetAd, which takes a view with
 * timing values. IAdListener mirrors the five lifecycle events as handler methods.
 */
using System;

namespace Evtevel.Plugins.Ads.Models
{
    public interface IAdListener
    {
        /// <summary>
        /// Takes AdFailedEventArgs, so the handler receives the category code and reason along with
        /// the request.
        /// </summary>
        void HandleAdFailed(object sender, AdFailedEventArgs e);

        void HandleAdReceived(object sender, AdsEventArgs e);

        void HandleAdRequested(object sender, AdsEventArgs e);

        void HandleAdClicked(object sender, AdsEventArgs e);

        void HandleAdClosed(object sender, AdsEventArgs e);
    }

    public interface IAdObject : IDisposable
    {
        bool IsReady { get; }
        bool IsFailed { get; }

        AdRequest AdRequest { get; }

        #region Events

        event EventHandler<AdsEventArgs> AdRequested;
        event EventHandler<AdsEventArgs> AdReceived;
        event EventHandler<AdFailedEventArgs> AdFailed;
        event EventHandler<AdsEventArgs> AdClicked;
        event EventHandler<AdsEventArgs> AdClosed;
        #endregion
    }

    public interface IAdInterstitial : IAdObject
    {
        void Show(bool reload);
    }

    public interface IAdView : IAdObject, IDisposable
    {
        /// <summary>
        /// View will be Adview in Native platform, should be always resolved before displayed
        /// </summary>
        object View { get; }
    }

    public interface IAdViewHolder : IAdView, IAdObject
    {
        #region Events
        event EventHandler<AdsEventArgs> AdExpired;
        event EventHandler<AdsEventArgs> AdTimeout;

        #endregion
        void SetAd(IAdView adView, int timeout, int expiredTime);

    }

}
