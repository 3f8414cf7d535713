/*
 * Translucent full-screen activity that shows the view model's HTML in a WebView with JavaScript
 * enabled. HybridWebViewClient hands link navigation to the view model. A touch that starts
 * outside the WebView's visible area runs the view model's GoBackCommand, so tapping around the
 * content dismisses it.
 */
using Android.App;
using Android.Views;
using Android.Webkit;
using Android.Content;
using Android.Content.PM;
using Android.Widget;
using Android.Graphics;
using Android.OS;
using Cirrious.MvvmCross.Droid.Views;
using Evtevel.Core;

namespace LorleTo
{
    /// <summary>
    /// Orientation and screen size changes are handled in place rather than by recreating the
    /// activity, so the loaded page survives rotation.
    /// </summary>
    [Activity(Label = "Survey",
        Theme = "@style/Theme.FullScreen.Translucent",
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class InAppMessageView : MvxActivity
    {
        private WebView _webView;
        private WebViewClient _webViewClient;
        private TextView _dismiss;

        public new InAppMessageViewModel ViewModel
        {
            get { return (InAppMessageViewModel) base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(LorleTo.Resource.Layout.InAppMessageView);

            _webView = FindViewById<WebView>(LorleTo.Resource.Id.inappWebView);

            // Configure the view for the survey
            var webViewSettings = _webView.Settings;
            webViewSettings.JavaScriptEnabled = true;
            webViewSettings.BuiltInZoomControls = false;
            _webView.RequestFocusFromTouch();

            _webViewClient = new HybridWebViewClient(ViewModel);
            _webView.SetWebViewClient(_webViewClient);
            _webView.SetWebChromeClient(new Android.Webkit.WebChromeClient());

            // The HTML string is loaded directly with no base URL, so the page content comes only
            // from ViewModel.Html.
            _webView.LoadDataWithBaseURL(null, ViewModel.Html, "text/html", "UTF-8", null);
        }

        private void DismissOnClick(object sender, System.EventArgs eventArgs)
        {
            ViewModel.GoBackCommand.Execute();
        }
        
        public override bool DispatchTouchEvent (MotionEvent ev)
        {
            var rect = new Rect();
            _webView.GetGlobalVisibleRect(rect);
            // The activity-level touch point is tested against the WebView's on-screen rectangle.
            // Only a Down outside it triggers going back, and the event is still dispatched
            // afterwards.
            if (!rect.Contains((int) ev.GetX(), (int) ev.GetY()) && ev.Action == MotionEventActions.Down)
            {
                ViewModel.GoBackCommand.Execute();
            }


            return base.DispatchTouchEvent (ev);
        }
        
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
    }

    class HybridWebViewClient : WebViewClient
    {
        InAppMessageViewModel _viewModel;

        public HybridWebViewClient(InAppMessageViewModel viewModel)
            : base()
        {
            this._viewModel = viewModel;
        }

        public override bool ShouldOverrideUrlLoading(WebView webView, string url)
        {
            _viewModel.LinkClickCommand.Execute(url);
            // The view model decides after running LinkClickCommand: true stops the WebView from
            // loading the URL, false lets it navigate.
            return _viewModel.LinkHandled;
        }
    }
}
