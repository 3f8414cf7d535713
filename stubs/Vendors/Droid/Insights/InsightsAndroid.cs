// Stand-in for Xamarin Insights on Android (Xamarin.Insights Android members, Xamarin.InsightsCore): plain stand-in, no Insights server behind it; the Android overloads hand on to the portable stand-in's records.
using System.Collections.Generic;
using Android.Content;

namespace Xamarin
{
    /// <summary>
    /// The Android-only members of Xamarin.Insights, added to the portable Insights class.
    /// </summary>
    public static class InsightsAndroid
    {
        static readonly object _lock = new object();
        static readonly List<KeyValuePair<string, Dictionary<string, string>>> _identities = new List<KeyValuePair<string, Dictionary<string, string>>>();

        extension(Insights)
        {
            /// <summary>
            /// Starts Insights with the app's key; the context is not needed without a server.
            /// </summary>
            public static void Initialize(string apiKey, Context appContext)
            {
                Insights.Initialize(apiKey);
            }

            /// <summary>
            /// Keeps who the user is (id and traits) once Insights is initialised.
            /// </summary>
            public static void Identify(string uniqueIdentifier, Dictionary<string, string> table)
            {
                if (!Insights.IsInitialized)
                {
                    return;
                }
                lock (_lock)
                {
                    _identities.Add(new KeyValuePair<string, Dictionary<string, string>>(uniqueIdentifier,
                        table == null ? new Dictionary<string, string>() : new Dictionary<string, string>(table)));
                }
            }

            public static List<KeyValuePair<string, Dictionary<string, string>>> Identities
            {
                get
                {
                    lock (_lock)
                    {
                        return new List<KeyValuePair<string, Dictionary<string, string>>>(_identities);
                    }
                }
            }
        }
    }
}

namespace Xamarin.InsightsCore
{
    /// <summary>
    /// The library's designer resource ids, set by the app's Resource.UpdateIdValues().
    /// </summary>
    public partial class Resource
    {
        public partial class String
        {
            public static int ApplicationName = 2131099649;
            public static int Hello = 2131099650;
        }
    }
}
