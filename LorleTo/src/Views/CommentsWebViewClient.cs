/*
 * A web view client that loads InitialUrl again whenever a finished load's URL contains any of the
 * listed login-completion paths, returning the user to the starting page after signing in.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Webkit;
using Java.Lang;

namespace LorleTo.Views
{
	public class CommentsWebViewClient: WebViewClient
    {
        private readonly string[] _patterns = new[]
        {
            "disqus.com/next/login-success",
            // Google
            "disqus.com/_ax/google/complete",
            // Twitter
            "disqus.com/_ax/twitter/complete",
            // Facebook
            "disqus.com/_ax/facebook/complete",
        };

        public CommentsWebViewClient()
        {
            
        }

        /// <summary>
        /// Must be set before a login completes; it is the page reloaded on success.
        /// </summary>
        public string InitialUrl { get; set; }

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);

            if (_patterns.Any(url.Contains))
            {
                view.LoadUrl(InitialUrl);
            }
        }
    }
}
