using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Droid.FullFragging.Fragments;
using Evtevel.Ads.Core;
using Evtevel.Ads.Core.Objects;
using Evtevel.Core.Helper;
using Evtevel.Core.Models;
using Evtevel.Core.Services;
using Evtevel.Core.ViewModels;
using Evtevel.Plugin.Logger;
using LorleTo.AppLayer;
using Synolor.Core.Attributes;
using Synolor.Core.SynolorItems;
using Color = Android.Graphics.Color;

namespace LorleTo.Fragments
{
    /// <summary>
    /// One page of the reading-pane pager: the article's HTML (ArticleDetail.Content, rendered by
    /// SynolorService with its CSS, in-text ad slots and syndication) shown in a WebView at the
    /// reader's text size. Links go to the view model, full-screen video to the activity's video
    /// container, and the in-text ad slots get native banners placed over them.
    /// </summary>
    public class ReadingPaneFragmentPage : MvxFragment
    {
        private const string BannerBridgeName = "BannerLoader";

        /// <summary>
        /// Reports every in-text ad slot (div.AdRect, id "AdUnit" + unit id) to the banner bridge
        /// as "width,height,left,top,id" in CSS pixels.
        /// </summary>
        private const string FindAdSlotsJs =
            "var slots = document.querySelectorAll('div.AdRect');" +
            "for (var i = 0; i < slots.length; i++){var s = slots[i];var x = 0, y = 0;" +
            "for (var e = s; e; e = e.offsetParent){x += e.offsetLeft; y += e.offsetTop;}" +
            BannerBridgeName + ".LoadBanner(s.offsetWidth + ',' + s.offsetHeight + ',' + x + ',' + y + ',' + s.id);}";

        private static readonly ILog Logger = LogManager.GetLogger("ReadingPaneFragmentPage");

        private readonly FrameLayout _fullScreenViewContainer;
        private readonly Action<bool> _toggledFullscreenCallback;
        private readonly ViewGroup _activityNonVideoView;
        private readonly List<SyndicationUnit> _syndicationUnits;
        private readonly List<ReadingPaneWebView> _readingPaneWebViews = new List<ReadingPaneWebView>();
        private readonly Dictionary<int, View> _placedBanners = new Dictionary<int, View>();
        private readonly List<IDisposable> _bannerHolders = new List<IDisposable>();

        private ReadingPaneViewModel _readingPaneViewModel;
        private FrameLayout _pageLayout;
        private ReadingPaneWebView _webView;
        private string _loadedContent;
        private bool _pageLoaded;

        #region Constructors

        public ReadingPaneFragmentPage(ReadingPaneViewModel viewModel, ActiveArticle activeArticle, FrameLayout fullScreenViewContainer,
            Action<bool> toggledFullscreenCallback, ViewGroup activityNonVideoView, List<SyndicationUnit> syndicationUnits)
        {
            _readingPaneViewModel = viewModel;
            ActiveArticle = activeArticle;
            _fullScreenViewContainer = fullScreenViewContainer;
            _toggledFullscreenCallback = toggledFullscreenCallback;
            _activityNonVideoView = activityNonVideoView;
            _syndicationUnits = syndicationUnits ?? new List<SyndicationUnit>();
        }

        protected ReadingPaneFragmentPage(IntPtr javaReference, JniHandleOwnership transfer)
        {
            _syndicationUnits = new List<SyndicationUnit>();
        }

        public ReadingPaneFragmentPage()
        {
            _syndicationUnits = new List<SyndicationUnit>();
        }

        #endregion

        #region Properties

        public ActiveArticle ActiveArticle { get; private set; }

        /// <summary>
        /// The page's web views; the activity asks them to handle Back (leave full-screen video,
        /// go back in the page history) before it closes the screen.
        /// </summary>
        public List<ReadingPaneWebView> ReadingPaneWebViews
        {
            get { return _readingPaneWebViews; }
        }

        private ReadingPaneViewModel ReadingPaneViewModel
        {
            get { return _readingPaneViewModel ?? (_readingPaneViewModel = ViewModel as ReadingPaneViewModel); }
        }

        #endregion

        #region Fragment lifecycle

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            _pageLayout = new FrameLayout(inflater.Context)
            {
                LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent)
            };

            // A page re-created by the system has no article; it stays blank until the pager
            // builds it again from the view model.
            if (!App.Current.IsInitialized || ActiveArticle == null)
            {
                return _pageLayout;
            }

            _webView = CreateWebView(inflater.Context);
            _readingPaneWebViews.Clear();
            _readingPaneWebViews.Add(_webView);
            _pageLayout.AddView(_webView, new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));

            SetPageBackground();

            ActiveArticle.PropertyChanged -= ActiveArticleOnPropertyChanged;
            ActiveArticle.PropertyChanged += ActiveArticleOnPropertyChanged;
            if (ReadingPaneViewModel != null)
            {
                ReadingPaneViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
                ReadingPaneViewModel.PropertyChanged += ViewModelOnPropertyChanged;
            }

            // Reading ArticleDetails starts the download when the detail is missing or stale; the
            // content then arrives through ActiveArticleOnPropertyChanged.
            LoadArticleContent(ActiveArticle.ArticleDetails);

            return _pageLayout;
        }

        public override void OnResume()
        {
            base.OnResume();
            if (_webView != null)
            {
                _webView.OnResume();
            }
        }

        public override void OnPause()
        {
            if (_webView != null)
            {
                _webView.OnPause();
            }
            base.OnPause();
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            // Saving instance state fails on fragments that don't declare a Default Constructor
            outState.PutString("saved_instance_bug", GetType().FullName);
            base.OnSaveInstanceState(outState);
        }

        public override void OnDestroyView()
        {
            Unsubscribe();
            DisposeWebView();
            base.OnDestroyView();
        }

        public override void OnDestroy()
        {
            Dispose(true);
            base.OnDestroy();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Unsubscribe();
                    DisposeWebView();
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, "Dispose");
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Applies the text size at sizeIndex of AttributesStrings.TEXT_SIZE_ARRAY through the
        /// page's changeFont script; a page not loaded yet gets it from the saved setting.
        /// </summary>
        public void ChangeFontSize(int sizeIndex)
        {
            if (_webView == null || !_pageLoaded)
            {
                return;
            }

            var sizes = AttributesStrings.TEXT_SIZE_ARRAY;
            if (sizeIndex < 0 || sizeIndex >= sizes.Length)
            {
                sizeIndex = 0;
            }

            RunScript("if (typeof changeFont === 'function') { changeFont(" + sizes[sizeIndex] + "); }");
            // The new height of the text moves the ad slots, so they are reported again.
            RunScript(FindAdSlotsJs);
        }

        /// <summary>
        /// Called by BannerLoaderBridge for an in-text ad slot of the page: width, height, left
        /// and top in CSS pixels, and the ad unit id taken from the slot's "AdUnit" id. A banner
        /// already placed for that unit is only moved.
        /// </summary>
        public void PlaceBannerAds(int width, int height, int left, int top, int adUnitId)
        {
            var activity = Activity;
            if (activity == null)
            {
                return;
            }

            activity.RunOnUiThread(() =>
            {
                try
                {
                    if (_webView == null || width <= 0 || height <= 0)
                    {
                        return;
                    }

                    // The page is laid out in CSS pixels, which the web view scales by the
                    // screen density.
                    var density = _webView.Resources.DisplayMetrics.Density;
                    var layoutParams = new AbsoluteLayout.LayoutParams(
                        (int)(width * density), (int)(height * density), (int)(left * density), (int)(top * density));

                    View placed;
                    if (_placedBanners.TryGetValue(adUnitId, out placed))
                    {
                        placed.LayoutParameters = layoutParams;
                        return;
                    }

                    var bannerView = CreateInTextBanner(adUnitId);
                    if (bannerView == null)
                    {
                        return;
                    }

                    _placedBanners[adUnitId] = bannerView;
                    _webView.AddView(bannerView, layoutParams);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, "PlaceBannerAds");
                }
            });
        }

        /// <summary>
        /// Stops what the page plays: leaves full-screen video and pauses the page's video
        /// elements.
        /// </summary>
        public void StopVideo()
        {
            foreach (var webView in _readingPaneWebViews)
            {
                if (webView == null)
                {
                    continue;
                }

                if (webView.VideoWebClient != null && webView.VideoWebClient.IsVideoFullscreen)
                {
                    webView.VideoWebClient.OnHideCustomView();
                }

                webView.LoadUrl("javascript:" + JSConstants.TRY_STOP_VIDEO_JS);
            }
        }

        #endregion

        #region Web view

        private ReadingPaneWebView CreateWebView(Android.Content.Context context)
        {
            var webView = new ReadingPaneWebView(context)
            {
                VerticalScrollBarEnabled = true,
                HorizontalScrollBarEnabled = false
            };

            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.DomStorageEnabled = true;
            webView.Settings.LoadWithOverviewMode = true;
            webView.Settings.UseWideViewPort = false;

            webView.SetWebViewClient(new ReadingPaneWebViewClient(this));
            webView.VideoWebClient = new VideoEnabledWebChromeClient(_activityNonVideoView, _fullScreenViewContainer, _toggledFullscreenCallback);
            webView.VideoWebClient.VideoShown += VideoWebClientOnVideoShown;
            webView.AddJavascriptInterface(new BannerLoaderBridge(this), BannerBridgeName);

            return webView;
        }

        private void LoadArticleContent(ArticleDetail articleDetail)
        {
            if (_webView == null || articleDetail == null || string.IsNullOrEmpty(articleDetail.Content))
            {
                return;
            }

            // The pager only holds articles the reader may open; a premium article that lost
            // its access in the meantime is not shown.
            if (!ActiveArticle.HasAccess())
            {
                Logger.Warn("Article without access in the reading pane: " + ActiveArticle.TheItem.Id);
                return;
            }

            // The same content is not loaded twice (the detail is raised again on refresh).
            if (articleDetail.Content == _loadedContent)
            {
                return;
            }

            _loadedContent = articleDetail.Content;

            var html = articleDetail.Content;
            ISynolorService synolorService;
            if (Mvx.TryResolve(out synolorService))
            {
                // Writes the reader's text size (setting textSize) into the page's style.
                html = synolorService.GetResizedContent(html);
            }

            _pageLoaded = false;
            ClearBanners();
            _webView.LoadDataWithBaseURL(GetBaseUrl(), html, "text/html", "utf-8", null);
        }

        private string GetBaseUrl()
        {
            var url = ActiveArticle.TheItem.ArticleUrl;
            Uri uri;
            return !string.IsNullOrEmpty(url) && Uri.TryCreate(url, UriKind.Absolute, out uri) ? url : "file:///android_asset/";
        }

        private void OnPageFinished(string url)
        {
            // Scripts run through javascript: URLs are not page loads; a page already reported
            // is not reported twice.
            if (_pageLoaded || (url != null && url.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase)))
            {
                return;
            }

            _pageLoaded = true;

            // The ad slots have their final place only once the page is laid out.
            RunScript(FindAdSlotsJs);

            if (ReadingPaneViewModel != null && ReadingPaneViewModel.CurrentArticle == ActiveArticle)
            {
                ReadingPaneViewModel.StartViewedTimerCommand.Execute(null);
            }
        }

        /// <summary>
        /// A tapped link goes to the view model: links of a syndication provider of this page
        /// as syndication links, all others as article links (mail, articles in the app,
        /// browser).
        /// </summary>
        private bool OnLinkClicked(string url)
        {
            if (string.IsNullOrEmpty(url) || url.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            var viewModel = ReadingPaneViewModel;
            if (viewModel == null)
            {
                return false;
            }

            var decodedUrl = Uri.UnescapeDataString(url).ToLowerInvariant();
            var provider = _syndicationUnits.FirstOrDefault(unit => unit != null && decodedUrl.Contains(unit.Provider.ToString().ToLowerInvariant()));
            if (provider != null)
            {
                viewModel.OpenSyndicationLinkCommand.Execute(new UrlSource(url, UrlSourceTypes.SyndicationProvider, provider.Provider.ToString()));
            }
            else
            {
                viewModel.OpenLinkCommand.Execute(new SynolorHyperlink(url, url, string.Empty));
            }

            return true;
        }

        private void RunScript(string script)
        {
            if (_webView != null)
            {
                _webView.LoadUrl("javascript:" + script);
            }
        }

        private void SetPageBackground()
        {
            var viewModel = ReadingPaneViewModel;
            try
            {
                if (viewModel != null && viewModel.ApplicationAttributes != null)
                {
                    var color = Color.ParseColor(viewModel.ApplicationAttributes.General.GeneralAttrs.BackgroundColor);
                    _pageLayout.SetBackgroundColor(color);
                    _webView.SetBackgroundColor(color);
                    return;
                }
            }
            catch (Exception)
            {
                // A missing or malformed colour falls back to white below.
            }

            _pageLayout.SetBackgroundColor(Color.White);
            _webView.SetBackgroundColor(Color.White);
        }

        private void VideoWebClientOnVideoShown(object sender, EventArgs e)
        {
            if (ReadingPaneViewModel != null && ActiveArticle != null)
            {
                ReadingPaneViewModel.ReportVideoStarted(ActiveArticle.TheItem.Id, ActiveArticle.TheItem.ArticleUrl);
            }
        }

        #endregion

        #region Banners

        /// <summary>
        /// Finds the in-text ad unit (top, bottom or mid-article rectangle) with that id and asks
        /// the ads service for its banner view.
        /// </summary>
        private View CreateInTextBanner(int adUnitId)
        {
            IAdsService adsService;
            if (!Mvx.TryResolve(out adsService))
            {
                return null;
            }

            var inventories = new[] { AdsInventory.RectTopArticle, AdsInventory.RectBottomArticle, AdsInventory.RectArticle };
            foreach (var inventory in inventories)
            {
                AdUnitObject adUnit = adsService.GetAdUnit(inventory);
                if (adUnit == null || adUnit.AdUnitAttributes == null || adUnit.AdUnitAttributes.Id != adUnitId)
                {
                    continue;
                }

                var adView = adsService.CreateBannerView(inventory, adUnit);
                if (adView == null)
                {
                    return null;
                }

                _bannerHolders.Add(adView);
                return adView.View as View;
            }

            return null;
        }

        private void ClearBanners()
        {
            if (_webView != null)
            {
                foreach (var banner in _placedBanners.Values)
                {
                    _webView.RemoveView(banner);
                }
            }
            _placedBanners.Clear();

            foreach (var holder in _bannerHolders)
            {
                try
                {
                    holder.Dispose();
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, "ClearBanners");
                }
            }
            _bannerHolders.Clear();
        }

        #endregion

        private void ActiveArticleOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "ArticleDetails")
            {
                return;
            }

            var activity = Activity;
            if (activity == null)
            {
                return;
            }

            // The detail may arrive on the download's thread.
            activity.RunOnUiThread(() => LoadArticleContent(ActiveArticle.ArticleDetails));
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ApplicationAttributes" && _webView != null)
            {
                SetPageBackground();
            }
            else if (e.PropertyName == "CurrentArticle" && _pageLoaded && ReadingPaneViewModel.CurrentArticle == ActiveArticle)
            {
                // The page was loaded while a neighbour was shown; the reader now sees it.
                ReadingPaneViewModel.StartViewedTimerCommand.Execute(null);
            }
        }

        private void Unsubscribe()
        {
            if (ActiveArticle != null)
            {
                ActiveArticle.PropertyChanged -= ActiveArticleOnPropertyChanged;
            }

            if (_readingPaneViewModel != null)
            {
                _readingPaneViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
            }
        }

        private void DisposeWebView()
        {
            ClearBanners();

            if (_webView == null)
            {
                return;
            }

            if (_webView.VideoWebClient != null)
            {
                _webView.VideoWebClient.VideoShown -= VideoWebClientOnVideoShown;
                _webView.VideoWebClient.OnHideCustomView();
            }

            _webView.StopLoading();
            if (_pageLayout != null)
            {
                _pageLayout.RemoveView(_webView);
            }
            _webView.Destroy();
            _readingPaneWebViews.Remove(_webView);
            _webView = null;
            _loadedContent = null;
            _pageLoaded = false;
        }

        /// <summary>
        /// Sends tapped links to the page and reports when a load is complete.
        /// </summary>
        private class ReadingPaneWebViewClient : WebViewClient
        {
            private readonly ReadingPaneFragmentPage _page;

            public ReadingPaneWebViewClient(ReadingPaneFragmentPage page)
            {
                _page = page;
            }

            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                return _page.OnLinkClicked(url);
            }

            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);
                _page.OnPageFinished(url);
            }
        }
    }
}
