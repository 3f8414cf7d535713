/*
 * Holds fixed strings for analytics: attribute keys, category names, event names, one crash origin
 * and one start mode. Each is a C# const linked by its Register attribute to a Java static field
 * of the given name. Because C# copies const values into each place that uses them, a change here
 * reaches another assembly only after that assembly is rebuilt. Several attribute values, such as
 * AdLocation, AdNetwork, InvId and Size, equal the Java field names that AppMonetizationEvent
 * reads. The constants need no instance, but the constructor below can still create a Java
 * EventConstants object.
 */
using System;

using Android.Runtime;

namespace Com.Evtevel.Sdk.Analytics.Events
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']"
	[global::Android.Runtime.Register ("com/evtevel/sdk/analytics/events/EventConstants", DoNotGenerateAcw=true)]
	public sealed class EventConstants : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_AD_FAILED']"
		[Register ("ATTR_AD_FAILED")]
		public const string AttrAdFailed = (string)"AdFailed";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_AD_FILLED']"
		[Register ("ATTR_AD_FILLED")]
		public const string AttrAdFilled = (string)"AdFilled";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_AD_FREQUENCY']"
		[Register ("ATTR_AD_FREQUENCY")]
		public const string AttrAdFrequency = (string)"Frequency";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_AD_INV_ID']"
		[Register ("ATTR_AD_INV_ID")]
		public const string AttrAdInvId = (string)"InvId";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_AD_LOCATION']"
		[Register ("ATTR_AD_LOCATION")]
		public const string AttrAdLocation = (string)"AdLocation";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_AD_NETWORK']"
		[Register ("ATTR_AD_NETWORK")]
		public const string AttrAdNetwork = (string)"AdNetwork";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_AD_REQUESTED']"
		[Register ("ATTR_AD_REQUESTED")]
		public const string AttrAdRequested = (string)"AdRequested";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_AD_SHOW_AT']"
		[Register ("ATTR_AD_SHOW_AT")]
		public const string AttrAdShowAt = (string)"ShowAt";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_AD_SIZE']"
		[Register ("ATTR_AD_SIZE")]
		public const string AttrAdSize = (string)"Size";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_AD_TAG']"
		[Register ("ATTR_AD_TAG")]
		public const string AttrAdTag = (string)"AdTag";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_AD_TIMEOUT']"
		[Register ("ATTR_AD_TIMEOUT")]
		public const string AttrAdTimeout = (string)"AdTimeout";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_AD_UNIT_ID']"
		[Register ("ATTR_AD_UNIT_ID")]
		public const string AttrAdUnitId = (string)"AdUnitId";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_ARTICLE_TITLE']"
		[Register ("ATTR_ARTICLE_TITLE")]
		public const string AttrArticleTitle = (string)"ArticleTitle";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_AUTHOR_NAME']"
		[Register ("ATTR_AUTHOR_NAME")]
		public const string AttrAuthorName = (string)"AuthorName";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_CATEGORY']"
		[Register ("ATTR_CATEGORY")]
		public const string AttrCategory = (string)"Category";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_CHANNEL_ID']"
		[Register ("ATTR_CHANNEL_ID")]
		public const string AttrChannelId = (string)"ChannelId";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_CHANNEL_NAME']"
		[Register ("ATTR_CHANNEL_NAME")]
		public const string AttrChannelName = (string)"ChannelName";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_CHANNEL_STATE']"
		[Register ("ATTR_CHANNEL_STATE")]
		public const string AttrChannelState = (string)"ChannelState";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_CRASH_ORIGIN']"
		[Register ("ATTR_CRASH_ORIGIN")]
		public const string AttrCrashOrigin = (string)"CrashOrigin";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_DEVICE_ID']"
		[Register ("ATTR_DEVICE_ID")]
		public const string AttrDeviceId = (string)"DeviceId";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_ENGAGE_TIME']"
		[Register ("ATTR_ENGAGE_TIME")]
		public const string AttrEngageTime = (string)"EngageTime";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_EVENT_SEND_TIME']"
		[Register ("ATTR_EVENT_SEND_TIME")]
		public const string AttrEventSendTime = (string)"EventSendTime";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_IS_BOOKMARKED']"
		[Register ("ATTR_IS_BOOKMARKED")]
		public const string AttrIsBookmarked = (string)"IsBookmarked";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_IS_BREAKING_NEWS']"
		[Register ("ATTR_IS_BREAKING_NEWS")]
		public const string AttrIsBreakingNews = (string)"IsBreakingNews";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_IS_FROM_BOOKMARKED_SECTION']"
		[Register ("ATTR_IS_FROM_BOOKMARKED_SECTION")]
		public const string AttrIsFromBookmarkedSection = (string)"IsFromBookmarkedSection";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_IS_FROM_TICKER']"
		[Register ("ATTR_IS_FROM_TICKER")]
		public const string AttrIsFromTicker = (string)"IsFromTicker";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_IS_PREMIUM']"
		[Register ("ATTR_IS_PREMIUM")]
		public const string AttrIsPremium = (string)"IsPremium";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_IS_SHARED']"
		[Register ("ATTR_IS_SHARED")]
		public const string AttrIsShared = (string)"IsShared";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_ITEM_ID']"
		[Register ("ATTR_ITEM_ID")]
		public const string AttrItemId = (string)"ItemId";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_LABEL']"
		[Register ("ATTR_LABEL")]
		public const string AttrLabel = (string)"Label";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_NETWORK']"
		[Register ("ATTR_NETWORK")]
		public const string AttrNetwork = (string)"Network";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_POSITION']"
		[Register ("ATTR_POSITION")]
		public const string AttrPosition = (string)"Position";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_SCREEN_NAME']"
		[Register ("ATTR_SCREEN_NAME")]
		public const string AttrScreenName = (string)"ScreenName";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_SDK_VERSION']"
		[Register ("ATTR_SDK_VERSION")]
		public const string AttrSdkVersion = (string)"SdkVersion";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_SESSION_ELLAPSED']"
		[Register ("ATTR_SESSION_ELLAPSED")]
		public const string AttrSessionEllapsed = (string)"SessionEllapsed";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_SESSION_ID']"
		[Register ("ATTR_SESSION_ID")]
		public const string AttrSessionId = (string)"SessionId";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_SESSION_STARTED']"
		[Register ("ATTR_SESSION_STARTED")]
		public const string AttrSessionStarted = (string)"SessionStarted";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_SOURCE']"
		[Register ("ATTR_SOURCE")]
		public const string AttrSource = (string)"source";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_START_MODE']"
		[Register ("ATTR_START_MODE")]
		public const string AttrStartMode = (string)"StartMode";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_SUB_SECTION_PATH']"
		[Register ("ATTR_SUB_SECTION_PATH")]
		public const string AttrSubSectionPath = (string)"SubSectionsPath";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_URL']"
		[Register ("ATTR_URL")]
		public const string AttrUrl = (string)"Url";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_VERSION']"
		[Register ("ATTR_VERSION")]
		public const string AttrVersion = (string)"Version";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='ATTR_VIDEO_URL']"
		[Register ("ATTR_VIDEO_URL")]
		public const string AttrVideoUrl = (string)"VideoUrl";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='CATEGORY_BROWSER']"
		[Register ("CATEGORY_BROWSER")]
		public const string CategoryBrowser = (string)"browser";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='CATEGORY_ENGAGEMENT']"
		[Register ("CATEGORY_ENGAGEMENT")]
		public const string CategoryEngagement = (string)"Engagement";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='CATEGORY_MONETIZATION']"
		[Register ("CATEGORY_MONETIZATION")]
		public const string CategoryMonetization = (string)"Monetization";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='CATEGORY_SCREEN']"
		[Register ("CATEGORY_SCREEN")]
		public const string CategoryScreen = (string)"screen";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='CATEGORY_SOCIAL']"
		[Register ("CATEGORY_SOCIAL")]
		public const string CategorySocial = (string)"Social";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='CATEGORY_SYSTEM']"
		[Register ("CATEGORY_SYSTEM")]
		public const string CategorySystem = (string)"System";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='CRASH_ORIGIN_NATIVE_ANDROID']"
		[Register ("CRASH_ORIGIN_NATIVE_ANDROID")]
		public const string CrashOriginNativeAndroid = (string)"NativeAndroidCrash";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='EVENT_NAME_AD_AGGREGATED']"
		[Register ("EVENT_NAME_AD_AGGREGATED")]
		public const string EventNameAdAggregated = (string)"AdAggregatedEvent";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='EVENT_NAME_AD_AGGREGETAD']"
		[Register ("EVENT_NAME_AD_AGGREGETAD")]
		public const string EventNameAdAggregetad = (string)"AdAggregatedEvent";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='EVENT_NAME_AD_CLICKED']"
		[Register ("EVENT_NAME_AD_CLICKED")]
		public const string EventNameAdClicked = (string)"AdClicked";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='EVENT_NAME_APP_CRASH']"
		[Register ("EVENT_NAME_APP_CRASH")]
		public const string EventNameAppCrash = (string)"AppCrash";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='EVENT_NAME_ARTICLE_BOOKMARK']"
		[Register ("EVENT_NAME_ARTICLE_BOOKMARK")]
		public const string EventNameArticleBookmark = (string)"ArticleBookmark";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='EVENT_NAME_ARTICLE_LIKED']"
		[Register ("EVENT_NAME_ARTICLE_LIKED")]
		public const string EventNameArticleLiked = (string)"ArticleLiked";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='EVENT_NAME_ARTICLE_READ']"
		[Register ("EVENT_NAME_ARTICLE_READ")]
		public const string EventNameArticleRead = (string)"ArticleRead";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='EVENT_NAME_ARTICLE_SHARED']"
		[Register ("EVENT_NAME_ARTICLE_SHARED")]
		public const string EventNameArticleShared = (string)"ArticleShared";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='EVENT_NAME_CHANNEL_CHANGED']"
		[Register ("EVENT_NAME_CHANNEL_CHANGED")]
		public const string EventNameChannelChanged = (string)"ChannelChanged";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='EVENT_NAME_CHANNEL_CHOSEN']"
		[Register ("EVENT_NAME_CHANNEL_CHOSEN")]
		public const string EventNameChannelChosen = (string)"ChannelChosen";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='EVENT_NAME_COMMENTS_OPENED']"
		[Register ("EVENT_NAME_COMMENTS_OPENED")]
		public const string EventNameCommentsOpened = (string)"CommentsOpened";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='EVENT_NAME_PAGE_VIEW']"
		[Register ("EVENT_NAME_PAGE_VIEW")]
		public const string EventNamePageView = (string)"PageView";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='EVENT_NAME_SESSION_CLOSE']"
		[Register ("EVENT_NAME_SESSION_CLOSE")]
		public const string EventNameSessionClose = (string)"AppClosed";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='EVENT_NAME_SESSION_START']"
		[Register ("EVENT_NAME_SESSION_START")]
		public const string EventNameSessionStart = (string)"AppOpen";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='EVENT_NAME_SYNDICATION_LINK_CLICK']"
		[Register ("EVENT_NAME_SYNDICATION_LINK_CLICK")]
		public const string EventNameSyndicationLinkClick = (string)"SyndicationLinkClicked";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='EVENT_NAME_VIDEO_AD_STARTED']"
		[Register ("EVENT_NAME_VIDEO_AD_STARTED")]
		public const string EventNameVideoAdStarted = (string)"VideoAdStarted";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='EVENT_NAME_VIDEO_STARTED']"
		[Register ("EVENT_NAME_VIDEO_STARTED")]
		public const string EventNameVideoStarted = (string)"VideoStarted";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/field[@name='START_MODE_COLD']"
		[Register ("START_MODE_COLD")]
		public const string StartModeCold = (string)"ColdStart";

		/// <summary>
		/// Wraps an existing Java reference without creating an object. It is internal, so only
		/// code in this assembly can call it directly.
		/// </summary>
		internal EventConstants (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java no-argument constructor. It stays zero until the first direct
		/// construction, then is reused by every later one.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='EventConstants']/constructor[@name='EventConstants' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public EventConstants ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passed IntPtr.Zero, so a nonzero Handle here means a Java object was
			// attached before this body ran. The constructor then stops instead of creating a
			// second Java object for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs an instance of its own Java type rather than of
				// EventConstants, so that calls on the Java side reach that type. The overloads
				// taking GetType() find that Java class from the managed type, not from class_ref.
				if (GetType () != typeof (EventConstants)) {
					// StartCreateInstance only allocates the Java object; it does not run its
					// constructor. SetHandle attaches the object to this wrapper and takes
					// ownership of the local reference before any Java constructor code runs, so
					// the wrapper already exists if that code calls back.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// FinishCreateInstance runs the Java constructor with signature ()V on the
					// object already attached above.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					// Returning here keeps the path below from allocating a second Java object.
					return;
				}

				// Fetches the "<init>" method ID with signature ()V once; later constructions
				// reuse it.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Follows the same allocate, attach, then construct order as the subclass branch,
				// here using the explicit class reference and constructor ID.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// If the Java constructor throws, the handle has already been set on this wrapper
				// by the step above.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
		/// <summary>
		/// Global class reference that FindClass fills on the first read of class_ref and reuses
		/// afterwards, so the class is looked up by name only once.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every JNI lookup in this class goes through this property. The string is the
		/// slash-separated JNI name and must match the Java class exactly, or constructor lookups
		/// fail.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/analytics/events/EventConstants", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the base Java.Lang.Object which Java class this wrapper is bound to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Paired with ThresholdClass. As in AppMonetizationEventCounters.IncreaseCounter, code
		/// compares GetType() with this type to decide between a virtual call and a nonvirtual call
		/// on ThresholdClass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (EventConstants); }
		}
	}
}
