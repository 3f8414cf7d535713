// Stand-in for Google Play Services Ads DoubleClick (Android.Gms.Ads.DoubleClick): plain stand-in, no ad server behind it; every load answers "no fill".
using System;
using Android.Content;
using Android.Gms.Ads.Mediation;
using Android.Locations;
using Android.Views;

namespace Android.Gms.Ads.DoubleClick
{
    public sealed class PublisherAdRequest : Java.Lang.Object
    {
        internal readonly AdTargeting Targeting;

        PublisherAdRequest(AdTargeting targeting)
        {
            Targeting = targeting;
        }

        public sealed class Builder : Java.Lang.Object
        {
            readonly AdTargeting _targeting = new AdTargeting();

            public Builder AddTestDevice(string deviceId)
            {
                _targeting.TestDevices.Add(deviceId);
                return this;
            }

            public Builder SetContentUrl(string contentUrl)
            {
                _targeting.ContentUrl = contentUrl;
                return this;
            }

            public Builder SetLocation(Location location)
            {
                _targeting.Location = location;
                return this;
            }

            public Builder SetGender(int gender)
            {
                _targeting.Gender = gender;
                return this;
            }

            public Builder AddNetworkExtras(INetworkExtras networkExtras)
            {
                _targeting.NetworkExtras.Add(networkExtras);
                return this;
            }

            public PublisherAdRequest Build()
            {
                return new PublisherAdRequest(_targeting.Copy());
            }
        }
    }

    /// <summary>
    /// A DFP banner slot: an empty view group holding its unit id and sizes; LoadAd answers "no fill".
    /// </summary>
    public sealed class PublisherAdView : ViewGroup
    {
        AdSize[] _adSizes = new AdSize[0];
        bool _destroyed;

        public PublisherAdView(Context context)
            : base(context)
        {
        }

        public string AdUnitId { get; set; }

        public AdListener AdListener { get; set; }

        public void SetAdSizes(params AdSize[] adSizes)
        {
            _adSizes = adSizes ?? new AdSize[0];
        }

        /// <summary>
        /// No ad unit id or ad size is required before a load here, unlike the SDK, which throws
        /// IllegalStateException when loadAd is called before both are set.
        /// </summary>
        public void LoadAd(PublisherAdRequest request)
        {
            if (_destroyed)
            {
                return;
            }
            NoAdServer.AnswerNoFill(() => _destroyed ? null : AdListener);
        }

        /// <summary>
        /// Pause and Resume do nothing here, since no ad is ever fetched; the SDK pauses and
        /// resumes the view's extra ad processing.
        /// </summary>
        public void Pause()
        {
        }

        public void Resume()
        {
        }

        public void Destroy()
        {
            _destroyed = true;
        }
    }

    /// <summary>
    /// A DFP full-page ad that never loads: IsLoaded stays false.
    /// </summary>
    public sealed class PublisherInterstitialAd : Java.Lang.Object
    {
        public PublisherInterstitialAd(Context context)
        {
        }

        public string AdUnitId { get; set; }

        public AdListener AdListener { get; set; }

        public bool IsLoaded
        {
            get { return false; }
        }

        public void LoadAd(PublisherAdRequest request)
        {
            NoAdServer.AnswerNoFill(() => AdListener);
        }

        public void Show()
        {
        }
    }
}
