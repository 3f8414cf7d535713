// Stand-in for Google Play Services Ads (Android.Gms.Ads): plain stand-in, no ad server behind it; every load answers "no fill".
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Gms.Ads.Mediation;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Gms.Ads
{
    /// <summary>
    /// Receives the ad callbacks. Here a load only ever ends in OnAdFailedToLoad(ErrorCodeNoFill),
    /// posted on the main loop as the SDK would.
    /// </summary>
    public abstract class AdListener : Java.Lang.Object
    {
        protected AdListener()
        {
        }

        protected AdListener(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public virtual void OnAdClosed()
        {
        }

        public virtual void OnAdFailedToLoad(int errorCode)
        {
        }

        public virtual void OnAdLeftApplication()
        {
        }

        public virtual void OnAdLoaded()
        {
        }

        public virtual void OnAdOpened()
        {
        }
    }

    /// <summary>
    /// The targeting a request was built with (content URL, location, gender, test devices, network extras).
    /// </summary>
    public class AdRequest : Java.Lang.Object
    {
        public const int ErrorCodeInternalError = 0;
        public const int ErrorCodeInvalidRequest = 1;
        public const int ErrorCodeNetworkError = 2;
        public const int ErrorCodeNoFill = 3;

        public const int GenderUnknown = 0;
        public const int GenderMale = 1;
        public const int GenderFemale = 2;

        internal readonly AdTargeting Targeting;

        AdRequest(AdTargeting targeting)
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

            public AdRequest Build()
            {
                return new AdRequest(_targeting.Copy());
            }
        }
    }

    /// <summary>
    /// What a request builder collected; shared by AdRequest and PublisherAdRequest.
    /// </summary>
    internal sealed class AdTargeting
    {
        public string ContentUrl;
        public Location Location;
        public int Gender;
        public List<string> TestDevices = new List<string>();
        public List<INetworkExtras> NetworkExtras = new List<INetworkExtras>();

        public AdTargeting Copy()
        {
            return new AdTargeting
            {
                ContentUrl = ContentUrl,
                Location = Location,
                Gender = Gender,
                TestDevices = new List<string>(TestDevices),
                NetworkExtras = new List<INetworkExtras>(NetworkExtras)
            };
        }
    }

    public sealed class AdSize : Java.Lang.Object
    {
        public static readonly AdSize Banner = new AdSize(320, 50);
        public static readonly AdSize FullBanner = new AdSize(468, 60);
        public static readonly AdSize LargeBanner = new AdSize(320, 100);
        public static readonly AdSize Leaderboard = new AdSize(728, 90);
        public static readonly AdSize MediumRectangle = new AdSize(300, 250);
        // Full width (-1) and automatic height (-2), as the SDK defines it.
        public static readonly AdSize SmartBanner = new AdSize(-1, -2);

        readonly int _width;
        readonly int _height;

        public AdSize(int width, int height)
        {
            _width = width;
            _height = height;
        }

        public override string ToString()
        {
            return _width + "x" + _height;
        }
    }

    /// <summary>
    /// Posts the "no fill" answer of the missing ad server on the main loop.
    /// </summary>
    internal static class NoAdServer
    {
        public static void AnswerNoFill(Func<AdListener> listener)
        {
            new Handler(Looper.MainLooper).Post(() =>
            {
                var current = listener();
                if (current != null)
                {
                    current.OnAdFailedToLoad(AdRequest.ErrorCodeNoFill);
                }
            });
        }
    }

    /// <summary>
    /// A banner slot: an empty view group that holds its unit id and size; LoadAd answers "no fill".
    /// </summary>
    public sealed class AdView : ViewGroup
    {
        bool _destroyed;

        public AdView(Context context)
            : base(context)
        {
        }

        public string AdUnitId { get; set; }

        public AdSize AdSize { get; set; }

        public AdListener AdListener { get; set; }

        public void SetAdSize(AdSize adSize)
        {
            AdSize = adSize;
        }

        public void LoadAd(AdRequest request)
        {
            if (_destroyed)
            {
                return;
            }
            NoAdServer.AnswerNoFill(() => _destroyed ? null : AdListener);
        }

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
    /// A full-page ad that never loads: IsLoaded stays false, so Show has nothing to show.
    /// </summary>
    public sealed class InterstitialAd : Java.Lang.Object
    {
        public InterstitialAd(Context context)
        {
        }

        public string AdUnitId { get; set; }

        public AdListener AdListener { get; set; }

        public bool IsLoaded
        {
            get { return false; }
        }

        public void LoadAd(AdRequest request)
        {
            NoAdServer.AnswerNoFill(() => AdListener);
        }

        public void Show()
        {
        }
    }
}
