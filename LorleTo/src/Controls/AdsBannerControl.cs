/*
 * Frame layout hosting one ad banner view whose size comes from the banner's ad unit in dp.
 * Setting AdBanner rebuilds the content through ShowBanner. ShowBanner discards the old holder,
 * then either awaits the real banner view or, when loading is off, inserts an empty holder of the
 * same size. ShouldLoadBanner can later switch loading on and trigger a rebuild if no banner
 * finished loading. The host calls OnPause and OnResume to pass lifecycle to the DFP or AdMob view
 * inside the holder.
 */
using Android.Content;
using Android.Gms.Ads;
using Android.Gms.Ads.DoubleClick;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Evtevel.Core.Models;
using Evtevel.Plugin.Logger;
using Evtevel.Plugins.Ads.Models;
using AdView = Android.Gms.Ads.AdView;
using Synolor.Droid;
using System;
using LorleTo.Utils;

namespace LorleTo.Controls
{
    public class AdsBannerControl : FrameLayout
    {
        private static readonly ILog _logger = LogManager.GetLogger("AdsBannerControl");

        private Banner _banner;
        private AdViewHolder _bannerView;
        /// <summary>
        /// Starts true in both constructors, so a banner is fetched as soon as AdBanner is set
        /// unless loading is turned off first.
        /// </summary>
        private bool _shouldLoadBanner;
        
        public AdsBannerControl(Context context)
            : base(context)
        {
            _shouldLoadBanner = true;
        }

        public AdsBannerControl(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            _shouldLoadBanner = true;
        }

        public Banner AdBanner
        {
            get
            {
                return _banner;
            }

            set
            {
                _banner = value;
               // Runs on every assignment, even of the same banner, so each set disposes and
               // recreates the holder.
               ShowBanner();
            }
        }

        /// <summary>
        /// Becomes true only when ShowBanner obtained a real banner view; it stays false on the
        /// placeholder path or after a failed load.
        /// </summary>
        private bool IsFinishLoading { get; set; }

        public bool ShouldLoadBanner
        {
            get
            {
                return _shouldLoadBanner;
            }

            set
            {
                if (_shouldLoadBanner != value)
                {
                    _shouldLoadBanner = value;
                    // Only a change to true re-runs ShowBanner, and only if the last attempt
                    // didn't load; turning loading off leaves a shown banner in place.
                    if (_shouldLoadBanner && !IsFinishLoading)
                    {
                        ShowBanner();
                    }
                }
            }
        }

        public void OnPause()
        {
            if (_bannerView == null)
            {
                return;
            }

            int childCount;
            // SafeGetChildCount reports failure through its return value, so a holder whose
            // children can't be counted is logged and skipped.
            if (!_bannerView.SafeGetChildCount(out childCount))
            {
                _logger.Error("Error while trying to pause ads");
                return;
            }

            for (int i = 0; i < childCount; i++)
            {
                var view = _bannerView.GetChildAt(i);

                var publisherView = view as PublisherAdView; //if publisherAdView - DFP
                if (publisherView != null)
                {
                    publisherView.Pause();
                    // Only the first ad view found among the children is paused; the loop stops
                    // there.
                    break;
                }

                var adView = view as AdView; //if adView - admob
                if (adView != null)
                {
                    adView.Pause();
                    break;
                }
            }
        }

        public void OnResume()
        {
            if (_bannerView == null)
            {
                return;
            }

            int childCount;
            if (!_bannerView.SafeGetChildCount(out childCount))
            {
                _logger.Error("Error while trying to resume ads");
                return;
            }

            for (int i = 0; i < childCount; i++)
            {
                var view = _bannerView.GetChildAt(i);

                var publisherView = view as PublisherAdView; //if publisherAdView - DFP
                if (publisherView != null)
                {
                    publisherView.Resume();
                    break;
                }

                var adView = view as AdView; //if adView - admob
                if (adView != null)
                {
                    adView.Resume();
                    break;
                }
            }
        }

        private async void ShowBanner()
        {
            try
            {
                IsFinishLoading = false;
                // The control stays hidden and empty until a holder is added, so every early
                // return below leaves nothing visible.
                Visibility = ViewStates.Gone;
                RemoveAllViews();

                if (_bannerView != null)
                {
                    _bannerView.Dispose();
                    _bannerView = null;
                }

                if (_banner == null || _banner.AdUnit == null)
                {
                    return;
                }

                if (ShouldLoadBanner)
                {
                    // The rest of the method runs after the view arrives; a null result, or a view
                    // that isn't an AdViewHolder, leaves the control hidden.
                    var view = await _banner.GetBannerView(null);
                    if (view == null)
                    {
                        return;
                    }

                    _bannerView = view as AdViewHolder;
                    if (_bannerView == null)
                    {
                        return;
                    }

                    IsFinishLoading = true;
                }
                else
                {
                    // With loading off, an empty holder still takes the ad unit's size in the
                    // layout without requesting an ad.
                    _bannerView = new AdViewHolder(Context);
                }
                
                // The ad unit gives width and height in dp; they are converted to pixels and the
                // holder is centered in the frame.
                var width = DroidUtils.ConvertDpToPixel(_banner.AdUnit.AdUnitAttributes.Width);
                var height = DroidUtils.ConvertDpToPixel(_banner.AdUnit.AdUnitAttributes.Height);
                var layout = new LayoutParams(width, height, GravityFlags.Center);
                _bannerView.LayoutParameters = layout;

                AddView(_bannerView);
                Visibility = ViewStates.Visible;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the current holder, as ShowBanner also does whenever it replaces one.
            if (_bannerView != null)
            {
                _bannerView.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
