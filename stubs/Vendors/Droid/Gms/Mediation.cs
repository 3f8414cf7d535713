// Stand-in for Google Play Services Ads mediation (Android.Gms.Ads.Mediation, .Mediation.Admob): plain stand-in, the extras are only held.
using Android.OS;
using Android.Runtime;

namespace Android.Gms.Ads.Mediation
{
    public interface INetworkExtras : IJavaObject
    {
    }
}

namespace Android.Gms.Ads.Mediation.Admob
{
    public sealed class AdMobExtras : Java.Lang.Object, INetworkExtras
    {
        readonly Bundle _extras;

        public AdMobExtras(Bundle extras)
        {
            _extras = extras;
        }
    }
}
