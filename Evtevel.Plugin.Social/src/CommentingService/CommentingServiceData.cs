/*
 * Holds the Disqus application settings as writable static fields; DisqusRestClient reads
 * DisqusClientId as the api_key when it lists comments and votes on them.
 */
using System;
using Evtevel.Plugin.Social.SocialNetworksService;

namespace Evtevel.Plugin.Social.CommentingService
{
    public class CommentingServiceData
    {
        public static string DisqusClientId = "YOUR_DISQUS_CLIENT_ID";
        public static string DisqusClientSecret = "YOUR_DISQUS_CLIENT_SECRET";
        public static Uri DisqusRedirectUrl = new Uri("http://app.example");
        public static string DisqusScope = "read,write";
    }
}
