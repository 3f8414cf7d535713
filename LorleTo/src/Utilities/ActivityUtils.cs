/*
 * Logs every key and value of an intent's or bundle's extras at error level, between start and end
 * markers, and logs nothing for a null bundle.
 */
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Util;
using LorleTo;

namespace LorleTo.Utilities
{
    class ActivityUtils
    {
        public ActivityUtils()
        {
        }

        public static void PrintIntentExtras(Intent intent, string tag)
        {
            Bundle bundle = intent.Extras;
            PrintBundleExtras(bundle, tag);
        }

        public static void PrintBundleExtras(Bundle bundle, string tag)
        {
            if (bundle != null)
            {
                var keyList = bundle.KeySet().ToList();
                Log.Error(tag, "Dumping Intent start");
                foreach (var key in keyList)
                {
                    // Each entry is written as "[key=value]", using the string form of whatever
                    // object the bundle holds.
                    Log.Error(tag, string.Format("[{0}={1}]", key, bundle.Get(key)));
                }

                Log.Error(tag, "Dumping Intent end");
            }
        }
    }
}
