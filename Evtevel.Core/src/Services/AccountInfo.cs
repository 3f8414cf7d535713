/*
 * Holds one account's settings for outside services as plain get/set properties, mostly an On flag
 * paired with the keys, ids or URLs that service needs. AccountInfoService builds instances by
 * copying fields from the account DTO's Data, keeps one as its current settings, and pushes a few
 * of them into platform settings and services. The class has no logic or validation of its own. An
 * instance made with the empty constructor has null strings, false flags and a zero id, and Init
 * falls back to such an instance when neither stored nor remote data arrives.
 */
using Newtonsoft.Json;

namespace Evtevel.Core.Services
{
	/// <summary>
	/// Data container holding information associated with the account, such as contact URL and social network API keys
	/// </summary>
	public class AccountInfo
	{
		/// <summary>
		/// The empty constructor lets ExtractAccountInfo fill the properties through an object
		/// initializer.
		/// </summary>
		public AccountInfo()
		{
		}	

		/// <summary>
		/// Copied from the DTO's own UniqueId, not from its Data block like the other properties.
		/// </summary>
		public long UniqueId { get; set; }

		public string ContactUrl { get; set; }
          
		public bool FacebookOn { get; set; }
		public string FacebookKey { get; set; }
		public string FacebookSecretKey { get; set; }
        public string FacebookDisplayName { get; set; }

		public bool GooglePlusOn { get; set; }

		public bool TwitterOn { get; set; }
		public string TwitterKey { get; set; }
		public string TwitterSecretKey { get; set; }
		public string TwitterCallbackUrl { get; set; }

		public bool GAnaliticsOn { get; set; }
		public string GoogleAnalyticsKey { get; set; }

		public bool DisqusOn { get; set; }
		/// <summary>
		/// Filled from the DTO field DisqusForumName.
		/// </summary>
		public string DisqusForumUrl { get; set; }
		public bool DisqusArticleIdAsIdentifier { get; set; }
		public string DisqusUrlIdentifierRegEx { get; set; }
		public string DisqusPublicKey { get; set; }

		public bool LivefyreOn { get; set; }
		public string LivefyreDomain { get; set; }
		public string LivefyreSecretKey { get; set; }

		public bool GrouponOn { get; set; }
		public bool LivingSocialOn { get; set; }
		public string LivingSocial { get; set; }

		public bool PaywallPlusOn { get; set; }
		public string PaywallPlusKey { get; set; }
		public string PaywallPlusUrl { get; set; }
		public string PaywallPlusZoneIos { get; set; }
		public string PaywallPlusZoneAndroid { get; set; }
		public string PaywallPlusZoneWeb { get; set; }

		public bool OmnitureOn { get; set; }

		public bool LocalyticsON { get; set; }
		public string LocalyticsKey { get; set; }

		public bool EvtevelAnalyticOff { get; set; }
		public string EvtevelAnalyticId { get; set; }

		public string ITunesUrl { get; set; }
		public string GooglePlayUrl { get; set; }

		public bool AdColonyON { get; set; }
		public string AdColonyKey { get; set; }

		public string CrashReportingServiceName { get; set; }
		public bool CrashReportingServiceOn { get; set; }
		/// <summary>
		/// Filled from CrashReportingServiceKey. Together with CrashReportingServiceOn it decides
		/// whether the crash report service is attached, and an empty value leads to Detach instead
		/// of Attach.
		/// </summary>
		public string CrashReportingServiceAppId { get; set; }

		//Xamarin Insights
		public bool XamarinInsightsOn { get; set; }
		/// <summary>
		/// Stored in settings under the XamarinInsightsAppId key, with null saved as an empty
		/// string.
		/// </summary>
		public string XamarinInsightsAppId { get; set; }

		//InAppBilling
		public bool InAppBillingOn { get; set; }
		
		public bool EnableBookmarks { get; set; }
		public string BookmarksIconColor { get; set; }

		public bool PushAndroidOn { get; set; }
		/// <summary>
		/// Filled from the DTO field AndroidGoogleProjectNum.
		/// </summary>
		public string PushAndroidSenderId { get; set; }

		/// <summary>
		/// Filled from the DTO field PlacerAcountKey.
		/// </summary>
		public string PlacerAccountId { get; set; }
		public bool PlacerOn { get; set; }

		/// <summary>
		/// Filled from the DTO field OoyalaPublisherCode.
		/// </summary>
		public string OoyalaPcode { get; set; }

		public bool PersonaGraphOn { get; set; }
		public string PersonaGraphIosKey { get; set; }
		public string PersonaGraphAndroidKey { get; set; }

		//Comscore
		public bool ComscoreOn { get; set; }
		public string ComscoreCustomerId { get; set; }
		public string ComscoreSecretKey { get; set; }
		public bool ShouldAppBeOpenedOnFirstChannel { get; set; }

		//Grey out read articles
		public bool EnableGreyOutReadArticles { get; set; }

		//Target optimizations
		public bool EnableTargetOptimizations { get; set; }

		//Brightcove Player
		public string BrightcovePlayerID { get; set; }
		public string BrightcoveEmbed { get; set; }
		public string BrightcovePublisherID { get; set; }

		public bool ApplicationInsightsOn { get; set; }
		/// <summary>
		/// The service uses this only when ApplicationInsightsOn is true and the value is
		/// non-empty.
		/// </summary>
		public string ApplicationInsightsKey { get; set; }

		public bool ZoomDSearchOn { get; set; }
		public string ZoomDSearchLink { get; set; }
	}	
}
