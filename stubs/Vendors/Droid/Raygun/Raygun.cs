// Stand-in for Raygun4Net for Xamarin.Android (Mindscape.Raygun4Net): plain stand-in, no Raygun server behind it; the client keeps what it is asked to send.
using System;
using System.Collections.Generic;

namespace Mindscape.Raygun4Net
{
    /// <summary>
    /// One attached client at a time (Current). Sent exceptions are kept in memory in Sent, with
    /// their tags, instead of going to a crash server.
    /// </summary>
    public class RaygunClient
    {
        static RaygunClient _current;

        readonly object _lock = new object();
        readonly List<KeyValuePair<Exception, IList<string>>> _sent = new List<KeyValuePair<Exception, IList<string>>>();
        readonly string _apiKey;

        public RaygunClient(string apiKey)
        {
            _apiKey = apiKey;
        }

        public static RaygunClient Current
        {
            get { return _current; }
        }

        public static void Attach(string apiKey)
        {
            _current = new RaygunClient(apiKey);
        }

        public static void Detach()
        {
            _current = null;
        }

        public void SendInBackground(Exception exception)
        {
            SendInBackground(exception, null);
        }

        public void SendInBackground(Exception exception, IList<string> tags)
        {
            lock (_lock)
            {
                _sent.Add(new KeyValuePair<Exception, IList<string>>(exception, tags == null ? new List<string>() : new List<string>(tags)));
            }
        }

        public List<KeyValuePair<Exception, IList<string>>> Sent
        {
            get
            {
                lock (_lock)
                {
                    return new List<KeyValuePair<Exception, IList<string>>>(_sent);
                }
            }
        }
    }
}

namespace Mindscape.Raygun4Net.Xamarin.Android
{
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
