// Stand-in for MvvmCross 3 (Cirrious.MvvmCross.Droid.Platform.MvxAndroidTask, Cirrious.MvvmCross.Plugins.Email.Droid, Cirrious.MvvmCross.Plugins.Network.Droid): Android tasks started from the top activity; the e-mail composer as an ACTION_SEND intent; reachability as the device's connectivity reports it.
using System;
using Android.App;
using Android.Content;
using Android.Text;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Droid.Platform;
using Cirrious.MvvmCross.Plugins.Email;
using Cirrious.MvvmCross.Plugins.Network.Reachability;

namespace Cirrious.MvvmCross.Droid.Platform
{
    /// <summary>
    /// Base of the platform tasks: intents are started from the current top activity (or, with
    /// none, from the application context as a new task).
    /// </summary>
    public class MvxAndroidTask
    {
        protected void StartActivity(Intent intent)
        {
            var activity = Activity;
            if (activity != null)
            {
                activity.StartActivity(intent);
                return;
            }

            IMvxAndroidGlobals globals;
            if (Mvx.TryResolve(out globals) && globals.ApplicationContext != null)
            {
                intent.AddFlags(ActivityFlags.NewTask);
                globals.ApplicationContext.StartActivity(intent);
                return;
            }

            Mvx.Warning("No activity to start intent {0}", intent.Action);
        }

        protected void StartActivityForResult(int requestCode, Intent intent)
        {
            var activity = Activity;
            if (activity == null)
            {
                Mvx.Warning("No activity to start intent {0} for a result", intent.Action);
                return;
            }

            activity.StartActivityForResult(intent, requestCode);
        }

        private static Activity Activity
        {
            get
            {
                IMvxAndroidCurrentTopActivity top;
                return Mvx.TryResolve(out top) ? top.Activity : MvxAndroidLifetimeMonitor.Instance.Activity;
            }
        }
    }
}

namespace Cirrious.MvvmCross.Plugins.Email.Droid
{
    /// <summary>
    /// Starts an ACTION_SEND intent (recipients, subject, plain or HTML body) for a mail app.
    /// </summary>
    public class MvxComposeEmailTask : MvxAndroidTask, IMvxComposeEmailTask
    {
        public void ComposeEmail(string to, string cc = null, string subject = null, string body = null, bool isHtml = false)
        {
            var emailIntent = new Intent(Intent.ActionSend);
            if (to != null)
            {
                emailIntent.PutExtra(Intent.ExtraEmail, new[] { to });
            }

            if (cc != null)
            {
                emailIntent.PutExtra(Intent.ExtraCc, new[] { cc });
            }

            emailIntent.PutExtra(Intent.ExtraSubject, subject ?? string.Empty);
            body = body ?? string.Empty;
            if (isHtml)
            {
                emailIntent.SetType("text/html");
                emailIntent.PutExtra(Intent.ExtraText, Html.FromHtml(body));
            }
            else
            {
                emailIntent.SetType("text/plain");
                emailIntent.PutExtra(Intent.ExtraText, body);
            }

            StartActivity(emailIntent);
        }
    }

    public class Plugin : IMvxPlugin
    {
        public void Load()
        {
            Mvx.RegisterSingleton<IMvxComposeEmailTask>(new MvxComposeEmailTask());
        }
    }
}

namespace Cirrious.MvvmCross.Plugins.Network.Droid
{
    /// <summary>
    /// A host counts as reachable while the device's active network is connected.
    /// </summary>
    public class MvxReachability : IMvxReachability
    {
        public bool IsHostReachable(string host)
        {
            var connectivity = (Android.Net.ConnectivityManager)Application.Context.GetSystemService(Context.ConnectivityService);
            var network = connectivity.ActiveNetworkInfo;
            return !string.IsNullOrEmpty(host) && network != null && network.IsConnected;
        }
    }

    public class Plugin : IMvxPlugin
    {
        public void Load()
        {
            Mvx.RegisterSingleton<IMvxReachability>(new MvxReachability());
        }
    }
}
