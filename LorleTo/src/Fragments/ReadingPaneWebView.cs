using System;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace LorleTo.Fragments
{
    /// <summary>
    /// The WebView an article page renders into. VideoWebClient is its chrome client, which
    /// moves HTML5 video to the full-screen container and back.
    /// </summary>
    public class ReadingPaneWebView : WebView
    {
        private VideoEnabledWebChromeClient _videoWebClient;

        public ReadingPaneWebView(Context context)
            : base(context)
        {
        }

        public ReadingPaneWebView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public VideoEnabledWebChromeClient VideoWebClient
        {
            get { return _videoWebClient; }
            set
            {
                _videoWebClient = value;
                SetWebChromeClient(value);
            }
        }
    }

    /// <summary>
    /// Chrome client that shows a page's full-screen video: the video view goes into the
    /// full-screen container, the normal content is hidden and the activity is told through the
    /// toggle callback; hiding reverses all of it.
    /// </summary>
    public class VideoEnabledWebChromeClient : WebChromeClient
    {
        private readonly ViewGroup _activityNonVideoView;
        private readonly FrameLayout _activityVideoView;
        private readonly Action<bool> _toggledFullscreenCallback;

        private View _videoView;
        private ICustomViewCallback _videoViewCallback;

        public VideoEnabledWebChromeClient(ViewGroup activityNonVideoView, FrameLayout activityVideoView, Action<bool> toggledFullscreenCallback)
        {
            _activityNonVideoView = activityNonVideoView;
            _activityVideoView = activityVideoView;
            _toggledFullscreenCallback = toggledFullscreenCallback;
        }

        /// <summary>
        /// Raised when a video goes full screen.
        /// </summary>
        public event EventHandler VideoShown;

        public bool IsVideoFullscreen
        {
            get { return _videoView != null; }
        }

        public override void OnShowCustomView(View view, ICustomViewCallback callback)
        {
            // Without a container to show it in, the page keeps playing inline.
            if (_activityVideoView == null)
            {
                callback.OnCustomViewHidden();
                return;
            }

            _videoView = view;
            _videoViewCallback = callback;

            if (_activityNonVideoView != null)
            {
                _activityNonVideoView.Visibility = ViewStates.Invisible;
            }

            _activityVideoView.AddView(view, new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
            _activityVideoView.Visibility = ViewStates.Visible;

            if (_toggledFullscreenCallback != null)
            {
                _toggledFullscreenCallback(true);
            }

            var handler = VideoShown;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public override void OnHideCustomView()
        {
            if (_videoView == null)
            {
                return;
            }

            _activityVideoView.Visibility = ViewStates.Invisible;
            _activityVideoView.RemoveView(_videoView);

            if (_activityNonVideoView != null)
            {
                _activityNonVideoView.Visibility = ViewStates.Visible;
            }

            var callback = _videoViewCallback;
            _videoView = null;
            _videoViewCallback = null;

            if (callback != null)
            {
                callback.OnCustomViewHidden();
            }

            if (_toggledFullscreenCallback != null)
            {
                _toggledFullscreenCallback(false);
            }
        }

        /// <summary>
        /// Leaves full-screen video if it is showing. Returns true when Back was used for that.
        /// </summary>
        public bool OnBackPressed()
        {
            if (_videoView == null)
            {
                return false;
            }

            OnHideCustomView();
            return true;
        }
    }
}
