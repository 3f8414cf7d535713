// Stand-in for the Facebook SDK 3.x dialogs (Xamarin.Facebook.Widget): plain stand-in, no Facebook app or login here; the share dialog is never available and the feed dialog fails "not logged in".
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Xamarin.Facebook.Widget
{
    /// <summary>
    /// The native share dialog of the Facebook app. The app is not installed here, so
    /// CanPresentShareDialog is false.
    /// </summary>
    public class FacebookDialog : Java.Lang.Object
    {
        FacebookDialog()
        {
        }

        public static bool CanPresentShareDialog(Context context, params ShareDialogFeature[] features)
        {
            return false;
        }

        public PendingCall Present()
        {
            return new PendingCall();
        }

        public sealed class ShareDialogFeature : Java.Lang.Object
        {
            public static readonly ShareDialogFeature ShareDialog = new ShareDialogFeature();

            ShareDialogFeature()
            {
            }
        }

        public class PendingCall : Java.Lang.Object
        {
            internal PendingCall()
            {
            }
        }

        public class ShareDialogBuilder : Java.Lang.Object
        {
            public ShareDialogBuilder(Activity activity)
            {
            }

            public ShareDialogBuilder SetName(string name)
            {
                return this;
            }

            public ShareDialogBuilder SetCaption(string caption)
            {
                return this;
            }

            public ShareDialogBuilder SetDescription(string description)
            {
                return this;
            }

            public ShareDialogBuilder SetLink(string link)
            {
                return this;
            }

            public ShareDialogBuilder SetPicture(string picture)
            {
                return this;
            }

            public FacebookDialog Build()
            {
                return new FacebookDialog();
            }
        }

        public interface ICallback : IJavaObject
        {
            void OnComplete(PendingCall pendingCall, Bundle data);

            void OnError(PendingCall pendingCall, Java.Lang.Exception error, Bundle data);
        }
    }

    /// <summary>
    /// The web feed dialog. Posting needs a logged-in session, which is never there, so Show
    /// reports a FacebookException to the listener on the main loop.
    /// </summary>
    public class WebDialog : Java.Lang.Object
    {
        WebDialog()
        {
        }

        public IOnCompleteListener OnCompleteListener { get; set; }

        public void Show()
        {
            new Handler(Looper.MainLooper).Post(() =>
            {
                var listener = OnCompleteListener;
                if (listener != null)
                {
                    listener.OnComplete(new Bundle(), new FacebookException("Facebook is not logged in on this device."));
                }
            });
        }

        public class FeedDialogBuilder : Java.Lang.Object
        {
            public FeedDialogBuilder(Activity activity, Session session, Bundle parameters)
            {
            }

            public WebDialog Build()
            {
                return new WebDialog();
            }
        }

        public interface IOnCompleteListener : IJavaObject
        {
            void OnComplete(Bundle values, FacebookException error);
        }
    }
}
