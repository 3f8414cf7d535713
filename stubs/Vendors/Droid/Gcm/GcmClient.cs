// Stand-in for Gcm.Client (Google Cloud Messaging client for Xamarin.Android): plain stand-in, no push service behind it; registering hands the app a registration id made here, through its GCM receiver to its GCM service.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace Gcm.Client
{
    public class GcmClient
    {
        static readonly List<string> _senderIds = new List<string>();

        /// <summary>
        /// This device's registration id, as GCM would hand it over (one a process).
        /// </summary>
        static readonly string _registrationId = "gcm-" + Guid.NewGuid().ToString("N");

        /// <summary>
        /// The device check passes: the app runs on as if Play Services were present.
        /// </summary>
        public static void CheckDevice(Context context)
        {
        }

        /// <summary>
        /// The manifest check passes; the manifest's permissions are not verified here.
        /// </summary>
        public static void CheckManifest(Context context)
        {
        }

        /// <summary>
        /// Keeps the sender ids and answers as GCM does: a registration broadcast with the registration id,
        /// delivered to the app's receiver on the main loop.
        /// </summary>
        public static void Register(Context context, params string[] senderIds)
        {
            lock (_senderIds)
            {
                _senderIds.Clear();
                if (senderIds != null)
                {
                    _senderIds.AddRange(senderIds);
                }
            }
            var intent = new Intent(Constants.INTENT_FROM_GCM_REGISTRATION_CALLBACK);
            intent.PutExtra(Constants.EXTRA_REGISTRATION_ID, _registrationId);
            context.SendBroadcast(intent);
        }
    }

    public static class Constants
    {
        public const string INTENT_FROM_GCM_REGISTRATION_CALLBACK = "com.google.android.c2dm.intent.REGISTRATION";
        public const string INTENT_FROM_GCM_MESSAGE = "com.google.android.c2dm.intent.RECEIVE";
        public const string PERMISSION_GCM_INTENTS = "com.google.android.c2dm.permission.SEND";
        public const string EXTRA_REGISTRATION_ID = "registration_id";
        public const string EXTRA_UNREGISTERED = "unregistered";
        public const string EXTRA_ERROR = "error";
    }

    /// <summary>
    /// The app's GCM receiver: hands each GCM intent to the app's GCM service.
    /// </summary>
    public abstract class GcmBroadcastReceiverBase<TService> : BroadcastReceiver
        where TService : GcmServiceBase
    {
        public override void OnReceive(Context context, Intent intent)
        {
            intent.SetClass(context, typeof(TService));
            context.StartService(intent);
        }
    }

    /// <summary>
    /// The app's GCM service: an IntentService turning GCM intents into the calls below, on its worker thread.
    /// </summary>
    public abstract class GcmServiceBase : IntentService
    {
        protected GcmServiceBase()
        {
        }

        protected abstract void OnRegistered(Context context, string registrationId);

        protected abstract void OnUnRegistered(Context context, string registrationId);

        protected virtual void OnMessage(Context context, Intent intent)
        {
        }

        protected abstract void OnError(Context context, string errorId);

        protected override void OnHandleIntent(Intent intent)
        {
            var context = ApplicationContext;
            if (intent.Action == Constants.INTENT_FROM_GCM_MESSAGE)
            {
                OnMessage(context, intent);
            }
            else if (intent.GetStringExtra(Constants.EXTRA_REGISTRATION_ID) != null)
            {
                OnRegistered(context, intent.GetStringExtra(Constants.EXTRA_REGISTRATION_ID));
            }
            else if (intent.GetStringExtra(Constants.EXTRA_UNREGISTERED) != null)
            {
                OnUnRegistered(context, intent.GetStringExtra(Constants.EXTRA_UNREGISTERED));
            }
            else
            {
                OnError(context, intent.GetStringExtra(Constants.EXTRA_ERROR));
            }
        }
    }

    /// <summary>
    /// The library's designer resource ids, set by the app's Resource.UpdateIdValues().
    /// </summary>
    public partial class Resource
    {
        public partial class String
        {
            public static int library_name = 2131099648;
        }
    }
}
