// Stand-in for Gcm.Client (Google Cloud Messaging client for Xamarin.Android): plain stand-in, no push service behind it; registering sends nothing and no registration id arrives.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Gcm.Client
{
    public class GcmClient
    {
        static readonly List<string> _senderIds = new List<string>();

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
        /// Keeps the sender ids; no registration request goes out, so no registration id comes back.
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
