// Stand-in for the HockeyApp SDK (Net.Hockeyapp.Android): plain stand-in, no crash or update server behind it; registering finds no stored crashes and no update.
using System;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace Net.Hockeyapp.Android
{
    /// <summary>
    /// The app's hooks into crash reporting. Nothing calls them here: no crash reports are stored or
    /// sent on this host.
    /// </summary>
    public abstract class CrashManagerListener : Java.Lang.Object
    {
        protected CrashManagerListener()
        {
        }

        protected CrashManagerListener(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public virtual string Contact
        {
            get { return null; }
        }

        public virtual bool IgnoreDefaultHandler()
        {
            return false;
        }

        public virtual void OnConfirmedCrashesFound()
        {
        }

        public virtual void OnCrashesNotSent()
        {
        }

        public virtual void OnCrashesSent()
        {
        }

        public virtual void OnNewCrashesFound()
        {
        }

        public virtual void OnUserDeniedCrashes()
        {
        }
    }

    public static class CrashManager
    {
        /// <summary>
        /// Looks for crash reports left by an earlier run; there are none here, so the listener
        /// hears nothing.
        /// </summary>
        public static void Register(Context context, string appIdentifier, CrashManagerListener listener)
        {
        }
    }

    public static class UpdateManager
    {
        /// <summary>
        /// Asks the update server for a newer build; there is none here.
        /// </summary>
        public static void Register(Activity activity, string appIdentifier)
        {
        }
    }
}
