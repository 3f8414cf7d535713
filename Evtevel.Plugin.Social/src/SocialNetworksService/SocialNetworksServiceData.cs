/*
 * Static settings for the Facebook permission scope and the Google web OAuth client; the fields
 * are public and writable, so they can be assigned before any sign-in.
 */
using System;
using Evtevel.Plugin.Social.SocialNetworksService;

namespace Evtevel.Plugin.Social.SocialNetworksService
{
    public class SocialNetworksServiceData
    {
        public static string FacebookScope = "email";

        public static string GoogleWebClientId = "YOUR_GOOGLE_WEB_CLIENT_ID";
        public static string GoogleWebClientSecret = "YOUR_GOOGLE_WEB_CLIENT_SECRET";
        public static Uri GoogleWebClientRedirectUrl = new Uri("http://app.example/oauth2callback");
    }
}
