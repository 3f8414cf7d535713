// Stand-in for Google Play Services (Android.Gms.Ads.Identifier, Android.Gms.Common): plain stand-in, no Play Services here; the advertising id is "no id" with ad tracking limited.
using Android.Content;

namespace Android.Gms.Ads.Identifier
{
    public class AdvertisingIdClient : Java.Lang.Object
    {
        /// <summary>
        /// There is no advertising id on this host: an empty id, with tracking limited.
        /// </summary>
        public static Info GetAdvertisingIdInfo(Context context)
        {
            return new Info(string.Empty, true);
        }

        public sealed class Info : Java.Lang.Object
        {
            readonly string _id;
            readonly bool _isLimitAdTrackingEnabled;

            public Info(string advertisingId, bool limitAdTrackingEnabled)
            {
                _id = advertisingId;
                _isLimitAdTrackingEnabled = limitAdTrackingEnabled;
            }

            public string Id
            {
                get { return _id; }
            }

            public bool IsLimitAdTrackingEnabled
            {
                get { return _isLimitAdTrackingEnabled; }
            }
        }
    }
}

namespace Android.Gms.Common
{
    public class UserRecoverableException : Java.Lang.Exception
    {
        public UserRecoverableException(string message)
            : base(message)
        {
        }
    }

    public class GooglePlayServicesRepairableException : UserRecoverableException
    {
        public GooglePlayServicesRepairableException(int connectionStatusCode, string message)
            : base(message)
        {
        }
    }
}
