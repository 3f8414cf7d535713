/*
 * Declares the app's data store as pairs of read and write calls, one pair per kind of data:
 * server lists, ads, account and user info, articles with their links and details, channels,
 * sections, galleries, widgets, campaigns and data points. Each Save call takes the same type that
 * its Load or Get partner returns. Bookmarks have their own calls beside the ordinary article
 * calls, keyed by article id.
 */
using System.Collections.Generic;
using Evtevel.Core.Dtos;
using Evtevel.Core.Models;
using Synolor.Core.Attributes;

namespace Evtevel.Core.Services
{
	public interface IDataService
	{
		ServersList LoadServerList();
		void SaveServerList(ServersList serverList);
		void SaveSyndicationUnits(IEnumerable<SyndicationUnit> syndicationUnits);
		List<SyndicationUnit> LoadSyndicationUnits();
		GetMyApps LoadMyApps();
		void SaveMyApps(GetMyApps myApps);
		void SaveAdsConfiguration(AdsConfigDb adsConfigurations);
		AdsConfigDb LoadAdsConfiguration();
		AccountInfo GetAccountInfoManagementData();
		void SaveAccountInfoManagementData(AccountInfo accountInfoManagementData);
		/// <summary>
		/// channelId defaults to -1, so calling GetArticles() with no argument is the same as
		/// calling GetArticles(-1).
		/// </summary>
		List<Article> GetArticles(int channelId = -1);		
		void SaveArticles (IEnumerable<Article> articles);
		/// <summary>
		/// isBookMarked defaults to false, so a call that passes only the article sends false for
		/// it.
		/// </summary>
		void UpdateArticleIsViewed(Article article, bool isBookMarked = false);
		List<Link> GetArticleLinks(string artId);
		void SaveArticleLinks(IEnumerable<Link> links);
		List<ArticleDetail> GetArticlesDetails();
		ArticleDetail GetArticleDetails(string articleId);
		bool SaveArticleDetails(ArticleDetail articleDetails);
		/// <summary>
		/// Both delete calls return an int rather than void, while SaveArticleDetails reports its
		/// outcome as a bool.
		/// </summary>
		int DeleteArticleDetails(string articleId);
		int DeleteOldArticlesDetails(int days);
		List<Channel> GetChannels();
		void SaveChannels(IEnumerable<Channel> channels);
		List<SubSectionInfo> GetSectionsInfo();
		void SaveSectionsInfo(IEnumerable<SubSectionInfo> sectionsInfo);
		List<SubSectionChannelInfo> GetSectionChannelInfos();
		void SaveSectionChannelInfos(IEnumerable<SubSectionChannelInfo> sectionChannelInfos);
		List<MarketplaceItem> GetMarketplaceItems();
		void SaveMarketplaceItems(IEnumerable<MarketplaceItem> marketplaceItem);
		/// <summary>
		/// Returns a bool and fills both AppAttributes and SynolorSettings through out parameters;
		/// C# requires an implementation to assign both before it returns, whatever the bool is.
		/// </summary>
		bool LoadAppAttributes (bool isPhone, out AppAttributes appAttributes, out SynolorSettings settings);
		/// <summary>
		/// Takes the same two objects that LoadAppAttributes hands back, while LoadSynolorSettings
		/// reads the settings on their own.
		/// </summary>
		void SaveAppAttributes (AppAttributes appAttributes, SynolorSettings settings);
		SynolorSettings LoadSynolorSettings();
		void SaveWidgets(List<Models.Widget> widgets);
		List<Models.Widget> LoadWidgets();
		UserInfo LoadUserInfo();
		void SaveUserInfo(UserInfo userInfo);
		List<GallerySingleImage> GetGallerySingleImages(string galleryInfoId);
		void SaveImageGalleries(List<ImageGallery> imageGalleries);
		List<ImageGallery> GetImageGalleries();
		List<VideoGallery> GetVideoGalleries();
		void SaveVideos (List<VideoGallery> videos);
		/// <summary>
		/// Bookmarking takes a view-model ActiveArticle, while the bookmark readers below return
		/// the model types Article, ArticleDetail and Link, looked up by article id.
		/// </summary>
		bool BookmarkArticle(ViewModels.ActiveArticle activeArticle);
		ArticleDetail LoadBookmarkedArticleDetail(string articleId);
		List<Link> LoadBookmarkedArticleLinks();
		Article LoadBookmarkedArticle(string articleId);
		List<Article> LoadBookmarksChannel();
		List<Channel> LoadChannels();
		void DeleteBookmarkedArticle(ViewModels.ActiveArticle activeArticle);
		bool IsArticleBookmarked(string articleId);
		/// <summary>
		/// Data points are string-to-string pairs, and this call and LoadLocalDataPoints each move
		/// the whole dictionary in one call.
		/// </summary>
		void SaveDataPoints(Dictionary<string, string> dataPoints);
		Dictionary<string, string> LoadLocalDataPoints();
		ContentChannel GetContentChannel(int channelId);
		void SaveContentChannel(ContentChannel contentChannel);
		/// <summary>
		/// TargetCampaign is written with its ConfigurationModels namespace because this file does
		/// not import that namespace.
		/// </summary>
		List<ConfigurationModels.TargetCampaign> GetCampaigns();
		void SaveCampaigns(List<ConfigurationModels.TargetCampaign> campaigns);
	}
}
