/*
 * Grants geolocation to a WebView only for allowed origins, and shows a spinner while pages load.
 * The chrome client compares each prompting origin against the URLs given to its constructor. The
 * view client adds a ProgressBar to the WebView's parent on page start, then removes it and shows
 * the WebView on finish.
 */
using System;
using System.Linq;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace LorleTo.Adapters
{
    public class WeatherGeoChromeClient : WebChromeClient
    {
        private readonly string[] _widgetUrls;

        /// <summary>
        /// The location is granted only to the origins of the widget's own pages.
        /// </summary>
        public WeatherGeoChromeClient(params string[] widgetUrls)
            : base()
        {
            _widgetUrls = widgetUrls;
        }

        public override void OnGeolocationPermissionsShowPrompt(string origin, GeolocationPermissions.ICallback callback)
        {
            // Passing false for retain means the answer is not remembered, so every prompt is
            // decided again.
            callback.Invoke(origin, _widgetUrls.Any(url => IsSameOrigin(url, origin)), false);
        }

        private static bool IsSameOrigin(string url, string origin)
        {
            Uri urlUri, originUri;
            return Uri.TryCreate(url, UriKind.Absolute, out urlUri) && Uri.TryCreate(origin, UriKind.Absolute, out originUri)
                && urlUri.GetLeftPart(UriPartial.Authority) == originUri.GetLeftPart(UriPartial.Authority);
        }
    }

    public class InvisibleProgressWebViewClient : WebViewClient
    {
        /// <summary>
        /// Holds only the bar added by the latest OnPageStarted, which OnPageFinished removes.
        /// </summary>
        private ProgressBar _progressBar;

        public InvisibleProgressWebViewClient()
            : base()
        {
        }

        public override void OnPageStarted(WebView view, string url, Android.Graphics.Bitmap favicon)
        {
            base.OnPageStarted(view, url, favicon);

            var parent = (ViewGroup)view.Parent;
            _progressBar = new ProgressBar(view.Context);
            parent.AddView(_progressBar);
        }

        public override void OnPageFinished(WebView view, string url)
        {
            view.Visibility = Android.Views.ViewStates.Visible;
            var parent = (ViewGroup)view.Parent;
            parent.RemoveView(_progressBar);
            base.OnPageFinished(view, url);
        }
    }
}
