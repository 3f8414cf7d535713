/*
 * Connects Google Cloud Messaging to the app. The broadcast receiver only declares which GCM
 * intents reach the service. The service stores the registration id and registers or unregisters
 * through IPushNotificationService, which it resolves from the MvvmCross container. It also turns
 * each incoming message into a status-bar notification. The registration, unregistration and
 * message callbacks catch and log their exceptions rather than letting them propagate.
 */
using System;
using Android.App;
using Android.Content;
using Android.Support.V4.App;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Cirrious.CrossCore;
using Evtevel.Core.Services;
using Evtevel.Plugin.Logger;
using Gcm.Client;

namespace LorleTo.Services
{
    /// <summary>
    /// Receives the GCM intents (registration id, messages) and hands them to PushHandlerService.
    /// </summary>
    [BroadcastReceiver(Permission = Constants.PERMISSION_GCM_INTENTS)]
    [IntentFilter(new[] { Constants.INTENT_FROM_GCM_MESSAGE }, Categories = new[] { "@PACKAGE_NAME@" })]
    [IntentFilter(new[] { Constants.INTENT_FROM_GCM_REGISTRATION_CALLBACK }, Categories = new[] { "@PACKAGE_NAME@" })]
    public class PushBroadcastReceiver : GcmBroadcastReceiverBase<PushHandlerService>
    {
    }

    /// <summary>
    /// The registration id becomes the push service's handle and is registered at the push server
    /// unless the reader turned notifications off; a message becomes a notification whose tap opens
    /// the app through SplashScreen with the message's "file" and "aid".
    /// </summary>
    [Service]
    public class PushHandlerService : GcmServiceBase
    {
        private static readonly ILog Logger = LogManager.GetLogger("PushHandlerService");

        /// <summary>
        /// Shared by all messages in the process and raised by one for each message. It starts
        /// again from zero when the process restarts.
        /// </summary>
        private static int _notificationId;

        protected override void OnRegistered(Context context, string registrationId)
        {
            try
            {
                var pushNotificationService = Mvx.Resolve<IPushNotificationService>();
                // The handle is stored whatever the setting is. Only the server registration
                // depends on AllowPushNotifications, which counts as true when it was never set.
                pushNotificationService.PnsHandleToken = registrationId;
                if (Mvx.Resolve<ISettings>().GetValue("AllowPushNotifications", true))
                {
                    pushNotificationService.RegisterAsync();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "OnRegistered");
            }
        }

        protected override void OnUnRegistered(Context context, string registrationId)
        {
            try
            {
                Mvx.Resolve<IPushNotificationService>().UnRegisterAsync();
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "OnUnRegistered");
            }
        }

        protected override void OnMessage(Context context, Intent intent)
        {
            try
            {
                var openIntent = new Intent(context, typeof(SplashScreen));
                // Missing extras are passed on as null. SplashScreen receives them under the same
                // "file" and "aid" keys.
                openIntent.PutExtra("file", intent.GetStringExtra("file"));
                openIntent.PutExtra("aid", intent.GetStringExtra("aid"));

                // Example: the third message gets 3, which serves as both the PendingIntent
                // request code and the notification id. Distinct request codes keep each
                // notification's intent and its extras separate; with one shared code,
                // UpdateCurrent would overwrite the extras of earlier notifications.
                var notificationId = ++_notificationId;
                // The text shown is the message's "message" extra. AutoCancel removes the
                // notification once the user taps it.
                var notification = new NotificationCompat.Builder(context)
                    .SetSmallIcon(Resource.Drawable.app_icon)
                    .SetContentTitle(context.Resources.GetString(Resource.String.appName))
                    .SetContentText(intent.GetStringExtra("message"))
                    .SetContentIntent(PendingIntent.GetActivity(context, notificationId, openIntent, PendingIntentFlags.UpdateCurrent))
                    .SetAutoCancel(true)
                    .Build();

                var notificationManager = (NotificationManager)context.GetSystemService(Context.NotificationService);
                notificationManager.Notify(notificationId, notification);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "OnMessage");
            }
        }

        protected override void OnError(Context context, string errorId)
        {
            // The error is only logged; nothing is retried or unregistered here.
            Logger.Error("GCM error: " + errorId, "OnError");
        }
    }
}
