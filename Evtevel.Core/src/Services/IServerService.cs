/*
 * Declares the client for the app's server. It covers authentication and token deletion; fetching
 * articles, channels, content items, push files and like counts; and the endpoint URIs that other
 * services call. It also exposes a refresh frequency for each managed area, along with the server
 * list, user info and app list.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Evtevel.Core.Dtos;
using Evtevel.Core.Dtos.Server3Dtos;
using ConfigurationModels;
using Evtevel.Core.Models;
using Synolor.Content.BasicElements;

namespace Evtevel.Core.Services
{
	public interface IServerService : IService
	{
		Task DeleteToken();
		Task<bool> Authenticate (string userName, string password);

		/// <summary>
		/// GetErss3Url builds a Uri from an id, while most of the other endpoints are parameterless
		/// properties or methods.
		/// </summary>
		Uri GetErss3Url(string id);
		Task<SubscribedArticlesResponseDto> InitArticlesList();
		Task<ItemsIncrementResponse> UpdateArticlesList();

		Uri GalleriesUri { get; }

		Uri WidgetsManagementUri { get; }
		Uri ChannelsManagementUri { get; }
		Uri SyndicationManagementUri { get; }
		Uri SyndicationChangedUri { get; }
		Uri AccountInfoUri { get; }
		Uri InAppMessagesUri { get; }
		Uri SubscriptionsUri { get; }
		Uri AvailablePurchasesUri { get; }
		Uri SendReceiptAndroidUri { get; }
		Uri SendReceiptUri { get; }
		Uri RestoreSubscriptionUri { get; }

		Uri GetCssStyleUri (Synolor.Content.BasicElements.ContentType contentType);
		Uri GetSynolorAttributesUri();
		Uri GetSynolorAttributesChangedUri();
		Uri GetAdsManagementUri();
		Uri GetAdsChangedUri();

		Uri AnnotationsUri { get; }

		Uri GetOldPushUrl { get; }
		Uri CampaignsUri { get; }
		string CompleteUID { get; }

		/// <summary>
		/// LoadContentItem takes an item id together with the same ContentType that GetCssStyleUri
		/// uses.
		/// </summary>
		Task<ContentItem> LoadContentItem(string id, ContentType contentType);
		Task<List<ChannelsStatus>> LoadChannelsStatus();
		/// <summary>
		/// Channel is written in full because an unqualified Channel in this file would name
		/// Evtevel.Core.Models.Channel.
		/// </summary>
		Task<Synolor.Content.DomainElements.Channel> GetChannelContent (int channelId);

		/// <summary>
		/// The optimized variant adds a campaign id to the channel id and returns the same Synolor
		/// channel type.
		/// </summary>
		Task<Synolor.Content.DomainElements.Channel> GetOptimizedChannelContent(int channelId, string campaignId);

		Task<string> GetArticleIdByUrl (string url);

		UserInfo UserInfo { get; set;}
		GetMyApps GetMyApps { get;}
		/// <summary>
		/// The frequency values are plain ints, and their type carries no unit.
		/// </summary>
		int WidgetManagmentFrequency { get; }
		int ChannelsManagmentFrequency { get; }
		int SynolorManagmentFrequency { get; }
		int AdsManagmentFrequency { get; }
		int ArticlesManagmentFrequency { get; }
		int SubscriptionManagmentFrequency { get; }
		ServersList ServersList { get; }
		int ArticleContentRefreshInterval {get;}
		Task<PushFile> GetPushFile(string fileNamePart);

		Task<int> GetFaceBookLikes (string articleTUri);

		/// <summary>
		/// The result type is spelled String, which is the same type as string.
		/// </summary>
		Task<String> GetPmToken();
	}
}
