// Stand-in for the MoPub SDK (Com.Mopub.Mobileads): plain stand-in, no ad server behind it; every load answers "no fill".
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;

namespace Com.Mopub.Mobileads
{
    /// <summary>
    /// The SDK's error codes (a Java enum): one shared instance per code, so Equals is identity.
    /// </summary>
    public sealed class MoPubErrorCode : Java.Lang.Object
    {
        public static readonly MoPubErrorCode AdapterConfigurationError = new MoPubErrorCode("ADAPTER_CONFIGURATION_ERROR");
        public static readonly MoPubErrorCode AdapterNotFound = new MoPubErrorCode("ADAPTER_NOT_FOUND");
        public static readonly MoPubErrorCode Cancelled = new MoPubErrorCode("CANCELLED");
        public static readonly MoPubErrorCode InternalError = new MoPubErrorCode("INTERNAL_ERROR");
        public static readonly MoPubErrorCode MraidLoadError = new MoPubErrorCode("MRAID_LOAD_ERROR");
        public static readonly MoPubErrorCode NetworkInvalidState = new MoPubErrorCode("NETWORK_INVALID_STATE");
        public static readonly MoPubErrorCode NetworkNoFill = new MoPubErrorCode("NETWORK_NO_FILL");
        public static readonly MoPubErrorCode NetworkTimeout = new MoPubErrorCode("NETWORK_TIMEOUT");
        public static readonly MoPubErrorCode NoFill = new MoPubErrorCode("NO_FILL");
        public static readonly MoPubErrorCode ServerError = new MoPubErrorCode("SERVER_ERROR");

        readonly string _name;

        MoPubErrorCode(string name)
        {
            _name = name;
        }

        public override string ToString()
        {
            return _name;
        }
    }

    /// <summary>
    /// A MoPub banner slot: an empty frame holding its unit id; LoadAd answers OnBannerFailed(NoFill)
    /// on the main loop.
    /// </summary>
    public class MoPubView : FrameLayout
    {
        bool _destroyed;
        string _adUnitId;

        public MoPubView(Context context)
            : base(context)
        {
        }

        protected MoPubView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public IBannerAdListener BannerAdListener { get; set; }

        public void SetAdUnitId(string adUnitId)
        {
            _adUnitId = adUnitId;
        }

        public void LoadAd()
        {
            if (_destroyed)
            {
                return;
            }
            new Handler(Looper.MainLooper).Post(() =>
            {
                var listener = BannerAdListener;
                if (!_destroyed && listener != null)
                {
                    listener.OnBannerFailed(this, MoPubErrorCode.NoFill);
                }
            });
        }

        /// <summary>
        /// Here Destroy only sets a flag, so later loads and answers already posted are dropped;
        /// the SDK's destroy also tears down the view's ad loading and removes its content.
        /// </summary>
        public void Destroy()
        {
            _destroyed = true;
        }

        public interface IBannerAdListener : IJavaObject
        {
            void OnBannerClicked(MoPubView p0);

            void OnBannerCollapsed(MoPubView p0);

            void OnBannerExpanded(MoPubView p0);

            void OnBannerFailed(MoPubView p0, MoPubErrorCode p1);

            void OnBannerLoaded(MoPubView p0);
        }
    }

    /// <summary>
    /// A MoPub full-page ad that never becomes ready; Load answers OnInterstitialFailed(NoFill) on the
    /// main loop.
    /// </summary>
    public class MoPubInterstitial : Java.Lang.Object
    {
        readonly string _adUnitId;

        public MoPubInterstitial(Activity activity, string adUnitId)
        {
            _adUnitId = adUnitId;
        }

        public IInterstitialAdListener InterstitialAdListener { get; set; }

        public bool IsReady
        {
            get { return false; }
        }

        /// <summary>
        /// Load can never be called off here, because this stub has no Destroy, unlike the SDK's
        /// MoPubInterstitial. The failure therefore reaches whatever listener is set when the
        /// posted answer runs.
        /// </summary>
        public void Load()
        {
            new Handler(Looper.MainLooper).Post(() =>
            {
                var listener = InterstitialAdListener;
                if (listener != null)
                {
                    listener.OnInterstitialFailed(this, MoPubErrorCode.NoFill);
                }
            });
        }

        /// <summary>
        /// Nothing is loaded, so nothing is shown.
        /// </summary>
        public bool Show()
        {
            return false;
        }

        public interface IInterstitialAdListener : IJavaObject
        {
            void OnInterstitialClicked(MoPubInterstitial p0);

            void OnInterstitialDismissed(MoPubInterstitial p0);

            void OnInterstitialFailed(MoPubInterstitial p0, MoPubErrorCode p1);

            void OnInterstitialLoaded(MoPubInterstitial p0);

            void OnInterstitialShown(MoPubInterstitial p0);
        }
    }
}
