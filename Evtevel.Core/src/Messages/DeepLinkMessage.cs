using System.Collections.Generic;
using Evtevel.Core.Events;

namespace Evtevel.Core.Messages
{
    /// <summary>
    /// A deep link that reached the app: its scheme, its method (the host, e.g. "article") and its
    /// query parameters (e.g. aid, url).
    /// </summary>
    public class DeepLinkMessage : SystemEventMessage
    {
        public DeepLinkMessage(object sender, string scheme, string method, Dictionary<string, string> parameters)
            : base(sender, EventNames.DeepLinkArticleSelected)
        {
            Scheme = scheme;
            Method = method;
            Params = parameters ?? new Dictionary<string, string>();
        }

        public string Scheme { get; private set; }

        public string Method { get; private set; }

        public Dictionary<string, string> Params { get; private set; }
    }
}
