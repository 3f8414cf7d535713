/*
 * Hosts one ad view inside an Android FrameLayout and tracks that ad's state. SetAd replaces any
 * previous ad, subscribes to its received and failed events and adds its native view stretched to
 * fill the holder. If the ad is not yet ready, SetAd also starts a one-shot timeout timer. A
 * received event stops the timer and marks the ad ready. A failure or the timeout disposes the ad
 * and raises AdFailed, plus AdTimeout for the timeout. Timer callbacks arrive on a thread-pool
 * thread and are posted to the UI thread before they touch views.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Util;
using Android.Views.Animations;
using Android.Widget;
using Evtevel.Plugins.Ads.Attributes;
using Evtevel.Plugins.Ads.Models;
using Evtevel.Plugins.Ads.Proxy;
using Evtevel.Plugin.Logger;
using System.Threading;

namespace Evtevel.Plugins.Ads.Models
{
    public class AdViewHolder : FrameLayout, IAdViewHolder
    {
        private static readonly ILog _logger = LogManager.GetLogger("AdViewHolder");

        private IAdView _adView;
        private Timer _timeoutTimer;
        private Timer _expiredTimer;
        private int _expireTime;
        private bool _isReady;
        private bool _isFailed;
        private bool _disposed;
        /// <summary>
        /// Guards the timer fields, which SetAd and StopTimers may reach from different threads.
        /// </summary>
        private readonly object _timersSync = new object();

        public event System.EventHandler<AdsEventArgs> AdExpired;
        public event System.EventHandler<AdsEventArgs> AdTimeout;
        public event System.EventHandler<AdsEventArgs> AdRequested;
        public event System.EventHandler<AdsEventArgs> AdReceived;
        public event System.EventHandler<AdFailedEventArgs> AdFailed;
        public event System.EventHandler<AdsEventArgs> AdClicked;
        public event System.EventHandler<AdsEventArgs> AdClosed;

        public AdViewHolder(Context context)
            : base(context)
        {

        }

        public AdViewHolder(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {

        }

        /// <summary>
        /// The finalizer passes false, which does not clean up the ad; only an explicit Dispose
        /// removes and disposes it.
        /// </summary>
        ~AdViewHolder()
        {
            Dispose(false);
        }

        void IDisposable.Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void SetAd(IAdView adView, int timeout, int expired)
        {
            // After disposal the holder ignores new ads.
            if (_disposed)
            {
                return;
            }

            RemoveAdView();
            Clean();

            _adView = adView;
            if (_adView != null)
            {
                RegisterAdViewCallbacks();
                _expireTime = expired;
                AddAdView(_adView);
            }

            _isReady = (_adView != null) && _adView.IsReady;
            _isFailed = false;

            // The timeout is in milliseconds and fires once, since the period is infinite. A
            // timeout of 0 or less, or an ad that is already ready, starts no timer, so the holder
            // then waits only for the ad's own events.
            if ((_adView != null) && !_isReady && (timeout > 0))
            {
                lock (_timersSync)
                {
                    _timeoutTimer = new Timer(OnTimeOut, null, timeout, Timeout.Infinite);
                }
            }
        }

        private void Clean()
        {
            // Timers are stopped before the ad is disposed. With no ad set, Clean only stops the
            // timers and clears the child views.
            StopTimers();

            RemoveAdView();

            if (_adView != null)
            {
                _adView.Dispose();
                _adView = null;
            }
        }

        private void OnTimeOut(object state)
        {
            RunOnUiThread(() =>
            {
                // The request is taken before Clean, which sets _adView to null, so listeners
                // still hear of the timeout.
                var adRequest = AdRequest;
                Clean();

                if ((adRequest != null) && (AdFailed != null))
                {
                    AdFailed(this, new AdFailedEventArgs(adRequest, RecieveAdFailedCode.Timeout,
                                                         RecieveAdFailedCode.Timeout.ToString()));
                }

                if ((adRequest != null) && (AdTimeout != null))
                {
                    AdTimeout(this, new AdsEventArgs(adRequest));
                }
            });
        }

        private void OnAdFailed(object sender, AdFailedEventArgs e)
        {
            // Clean runs first, so AdFailed handlers see AdRequest and View as null and IsFailed
            // as still false.
            Clean();

            if (AdFailed != null)
            {
                AdFailed(this, e);
            }

            _isFailed = true;
        }

        private void OnAdReceived(object sender, AdsEventArgs e)
        {
            // The timers are stopped before AdReceived is raised, so a late timeout does not
            // dispose an ad that has already arrived.
            StopTimers();

            if (AdReceived != null)
            {
                AdReceived(this, e);
            }

            // IsReady turns true only after the AdReceived handlers have run.
            _isReady = true;
        }

        private void OnAdExpired(object args)
        {
        }

        private void RegisterAdViewCallbacks()
        {
            if (_adView != null)
            {
                _adView.AdFailed += OnAdFailed;
                _adView.AdReceived += OnAdReceived;
            }
        }

        private void UnRegisterAdViewCallbacks()
        {
            if (_adView != null)
            {
                _adView.AdFailed -= OnAdFailed;
                _adView.AdReceived -= OnAdReceived;
            }
        }

        private void StopTimers()
        {
            lock (_timersSync)
            {
                if (_timeoutTimer != null)
                {
                    _timeoutTimer.Dispose();
                    _timeoutTimer = null;
                }

                if (_expiredTimer != null)
                {
                    _expiredTimer.Dispose();
                    _expiredTimer = null;
                }
            }
        }

        public object View
        {
            // View and AdRequest both read through the current ad, so they return null as soon as
            // Clean has run.
            get { return _adView != null ? _adView.View : null; }
        }

        public AdRequest AdRequest
        {
            get { return _adView != null ? _adView.AdRequest : null; }
        }

        public bool IsReady
        {
            get
            {
                return _isReady;
            }
        }

        public bool IsFailed
        {
            get
            {
                return _isFailed;
            }
        }

        /// <summary>
        /// Returns false, with childCount 0, when reading ChildCount throws, instead of passing the
        /// exception on.
        /// </summary>
        public bool SafeGetChildCount(out int childCount)
        {
            childCount = 0;

            try
            {
                childCount = this.ChildCount;
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("Could not get AdViewHolder child count", ex.StackTrace);
                return false;
            }

            return true;
        }

        private void AddAdView(IAdView adView)
        {
            // The holder stays hidden when there is no ad or when the ad's View is not an Android
            // View. It becomes visible only after the view has been added.
            Visibility = ViewStates.Gone;

            if (adView == null)
            {
                return;
            }
       
            var adNativeObject = adView.View as View;
            if (adNativeObject == null)
            {
                return;
            }
            adNativeObject.LayoutParameters = new LayoutParams(ViewGroup.LayoutParams.MatchParent,
                ViewGroup.LayoutParams.MatchParent);

            this.AddView(adNativeObject);

            Visibility = ViewStates.Visible;
        }

        private void RemoveAdView()
        {
            try
            {
                // Exceptions while clearing views are logged and swallowed, so Clean and SetAd
                // carry on.
                Visibility = ViewStates.Gone;
                this.RemoveAllViews();
            }
            catch (System.Exception ex)
            {
                Log.Error("Evtevel.AdViewHolderDroid", ex.Message);
            }
        }

        private static void RunOnUiThread(System.Action action)
        {
            AdBaseProxy.RunOnUiThread(action);
        }

        protected override void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            // Only an explicit Dispose cleans up and sets _disposed; the base Dispose runs in both
            // cases.
            if (disposing)
            {
                Clean();
                _disposed = true;
            }

            base.Dispose(disposing);
        }
    }
}
