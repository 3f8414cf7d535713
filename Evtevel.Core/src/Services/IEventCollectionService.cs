/*
 * Declares the event-logging service, with one method per kind of event. Each method takes an
 * EventNames value plus the objects that describe the event, such as an article, channel, ad
 * request, push file, gallery or font change. Several methods have optional trailing parameters,
 * so callers can pass only the name and the main object. OptOut is a read-write flag on the same
 * service.
 */
using System.Collections.Generic;
using Cirrious.MvvmCross.Plugins.Location;
using Evtevel.Core.Events;
using Evtevel.Core.Helper;
using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;
using Evtevel.Plugins.Ads.Models;

namespace Evtevel.Core.Services
{
	public interface IEventCollectionService : IService
	{
		bool OptOut { get; set; }

		void LogBrowserEvent(EventNames eventName, string url);

		void LogSystemEvent(EventNames eventName, Dictionary<string, string> attributes = null);

		void LogEngagementEvent(EventNames eventName);

		/// <summary>
		/// Only eventName, success and startSection are required; isFirstTimeInit defaults to false
		/// and ellapsedTime defaults to 0.
		/// </summary>
		void LogSystemInitEvent(EventNames eventName,
			bool success,
			string startSection,
			bool isFirstTimeInit = false,
			long ellapsedTime = 0);

		void LogSystemOpenEvent(AppStartMode startMode);

		void LogSocialEvent(EventNames eventName,
					AppSocialNetworks network,
					ActiveArticle article);

		/// <summary>
		/// This overload is for callers that hold a SocialNetworkEventArgs and a model Article
		/// instead of an AppSocialNetworks value and an ActiveArticle; the channel name is passed
		/// separately as a string.
		/// </summary>
		void LogSocialEvent(EventNames eventName,
		                    SocialNetworkEventArgs network,
		                    Article article,
		                    string channelName);

		void LogTimingEvent(EventNames eventName, long elapsedMilliseconds);

		void LogChannelEvent(EventNames eventName,
					Channel channel, ChannelChosenEventArgs eventParam = null);

		void LogArticleEvent(EventNames eventName, ActiveArticle article);

		/// <summary>
		/// articleOrigin defaults to ArticleOrigin.Unknown when the caller omits it.
		/// </summary>
		void LogArticleEngagementEvent(EventNames eventName,
					ActiveArticle article,
					long engagedTime,
					ArticleOrigin articleOrigin = ArticleOrigin.Unknown);

		/// <summary>
		/// Besides the push file, open method, article and channel, this call accepts an optional
		/// failReason that defaults to null.
		/// </summary>
		void LogPushLoadSucceeded(EventNames eventName,
							PushFile pushFile,
							string openMethod,
							Article article,
							Channel channel,
							string failReason = null);

		/// <summary>
		/// The failure counterpart takes only the event name and a reason string.
		/// </summary>
		void LogPushLoadFailed(EventNames eventName, string reason);

		void LogMonetizationEvent(EventNames eventName,
					AdRequest adRequest,
					Article currentArticle);

		void LogMainCanvasEvent(EventNames eventName);

		void LogVideosEvent (EventNames eventName, string articleID, string videoUrl);

		void LogGalleriesEvent (EventNames eventName, ActiveGallery gallery);
		void LogWidgetsEvent(EventNames eventName, ActiveWidget widget);

		void LogMarketplaceEvent(EventNames eventName, MarketplaceItem marketplace);

		void LogLinkEvent(EventNames eventName, string url);

		void LogSyndicationLinkEvent (EventNames eventName, UrlSource urlSource);
		void LogEvent(EventNames eventName, Dictionary<string,string> eventParam = null);

		void LogPushEvent(EventNames eventName, Dictionary<string, string> eventParam);

		/// <summary>
		/// This method and LogSystemOpenEvent are the only two here that take no EventNames value.
		/// </summary>
		void LogLocationEvent(MvxGeoLocation location);

		/// <summary>
		/// The first parameter is named contentWasUnauthorizeForUser, but it is an ordinary
		/// EventNames value like the first parameter of every other method.
		/// </summary>
		void LogPaywallEvent(EventNames contentWasUnauthorizeForUser, ActiveArticle article, string paywallProvider);

		void LogFontSizeChangeEvent(EventNames eventName, FontSizeChangedArgs args);

		/// <summary>
		/// Takes the notification hub id, the tag list and the PNS token as separate values.
		/// </summary>
		void LogUserRegisteredToPush(EventNames eventName, string notificationHubId, List<string> tags, string pnsToken);
	}
}
