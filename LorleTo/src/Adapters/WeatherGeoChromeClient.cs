using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace LorleTo.Adapters
{
    public class WeatherGeoChromeClient : WebChromeClient
    {
        public WeatherGeoChromeClient()
            : base()
        {
        }

        public override void OnGeolocationPermissionsShowPrompt(string origin, GeolocationPermissions.ICallback callback)
        {
            // Grants geolocation to every origin without prompting; false means the grant is not
            // retained.
            callback.Invoke(origin, true, false);
        }
    }

    public class InvisibleProgressWebViewClient : WebViewClient
    {
        private ProgressBar _progressBar;

        public InvisibleProgressWebViewClient()
            : base()
        {
        }

        /// <summary>
        /// Adds a new spinner to the WebView's parent on every page start, so the WebView must
        /// already sit inside a ViewGroup.
        /// </summary>
        public override void OnPageStarted(WebView view, string url, Android.Graphics.Bitmap favicon)
        {
            base.OnPageStarted(view, url, favicon);

            var parent = (ViewGroup)view.Parent;
            _progressBar = new ProgressBar(view.Context);
            parent.AddView(_progressBar);
        }

        public override void OnPageFinished(WebView view, string url)
        {
            // The WebView is made visible only once a page finishes loading.
            view.Visibility = Android.Views.ViewStates.Visible;
            var parent = (ViewGroup)view.Parent;
            parent.RemoveView(_progressBar);
            base.OnPageFinished(view, url);
        }
    }
}
