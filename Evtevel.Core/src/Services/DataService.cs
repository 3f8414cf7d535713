/*
 * Keeps the app's feed content, layout configuration, cached article details and offline bookmarks
 * in three SQLite files, each reached through its own ISQLiteConnection. The constructor opens the
 * three connections and ensures the base tables. Most getters and savers check their connection
 * for null and return null, false or nothing when it is missing. Most Save methods replace a whole
 * table by dropping, recreating and refilling it, while article details and content channels are
 * upserted after a COUNT query. Access to each file is serialized by locking on its connection
 * object, mostly through static helpers that log and swallow exceptions and return empty lists,
 * null, false, zero or default values instead of throwing. Layout styles share one
 * ArticleItemAttributes table and are tied to grid views, the mobile layout or the reading pane
 * through DataBaseRelation rows tagged with a DbId constant.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Plugins.Sqlite;
using ConfigurationModels;
using Newtonsoft.Json;
using Evtevel.Core.Dtos;
using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;
using Evtevel.Plugin;
using Evtevel.Plugin.Logger;
using Evtevel.Plugins.Ads.Models;
using Synolor.Core.Attributes;
using Synolor.Core.Models;

namespace Evtevel.Core.Services
{
    /// <summary>
    /// Holds no cached data of its own: every getter reads SQLite again and every save writes
    /// straight through.
    /// </summary>
    public class DataService : IDataService
    {
        /// <summary>
        /// Static, because the static helpers at the end of the class log through it as well.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger("DataService");

        /// <summary>
        /// DbId values written into DataBaseRelation rows to mark which layout owns an
        /// ArticleItemAttributes row: 1 for the mobile layout, 2 for the reading pane, 3 for the
        /// main grid views. Mobile and reading-pane relations use ParentId 0, while main-view
        /// relations use the GridLayout Id. Changing a value orphans relation rows that are already
        /// stored under the old one.
        /// </summary>
        private const int MOBILE_LAYOUT_DB_ID = 1;
        private const int READING_PANE_DB_ID = 2;

        private const int MAIN_VIEW_ARTICLE_ITEM_DB_ID = 3;

        private const int VIDEO_ITEM_DB_ID = 5;

        /// <summary>
        /// Called from the constructor once per database file, after the tables are ensured, and
        /// its return value is written to the log.
        /// </summary>
        private readonly IExcludeDbFile _dbExclude;

        /// <summary>
        /// Handles the outer JSON layer of content channels and the whole server list. The per-item
        /// layer of channels goes through Newtonsoft's JsonConvert so that type names can be
        /// embedded.
        /// </summary>
        private readonly IMvxJsonConverter _jsonConverter;

        /// <summary>
        /// evtevel.db holds the feed and layout data, artdet.db the cached article details, and
        /// bookmarkedArticles.db the offline bookmarks. The bookmarks file keeps its own Article,
        /// Link, Channel and ArticleDetail tables, so replacing the feed never touches bookmarks.
        /// </summary>
        private readonly ISQLiteConnection _connection;
        /// <summary>
        /// Each connection object is also the monitor locked around its own queries, so work on one
        /// file never waits for a lock held on another.
        /// </summary>
        private readonly ISQLiteConnection _articleDetailsConnection;
        private readonly ISQLiteConnection _bookmarkedArticlesConnection;

        /// <summary>
        /// Profile returns a disposable that the using blocks below use to scope each measured read
        /// or write.
        /// </summary>
        private readonly IProfiler _profiler;

        /// <summary>
        /// When factory is null, or when any connection fails to open, the constructor returns
        /// early and leaves the later fields null. Because most methods check the connection they
        /// need, a failed construction shows up as null, false or empty results rather than
        /// exceptions.
        /// </summary>
        public DataService(ISQLiteConnectionFactory factory, IProfiler profiler, IMvxJsonConverter jsonConverter, IExcludeDbFile dbExclude)
        {
            _profiler = profiler;
            _jsonConverter = jsonConverter;
            _dbExclude = dbExclude;

            if (factory == null)
            {
                Logger.Info("Failed to create SQL db, factory is null");
                return;
            }

            // The three Create calls run in order inside one try, so if one throws, the ones after
            // it stay null. For example, a throw while opening artdet.db leaves _connection set
            // and the other two connections null.
            try
            {
                _connection = factory.Create("evtevel.db");
                _articleDetailsConnection = factory.Create("artdet.db");
                _bookmarkedArticlesConnection = factory.Create("bookmarkedArticles.db");
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            // Each of these checks returns before any table is ensured. In the example above,
            // evtevel.db stays open but gets no tables, and reads through GetTableWithLock still
            // come back empty because they check that a table exists first.
            if (_connection == null)
            {
                Logger.Info("Failed to connect to evtevel.db");
                return;
            }

            if (_articleDetailsConnection == null)
            {
                Logger.Info("Failed to connect to artdet.db");
                return;
            }

            if (_bookmarkedArticlesConnection == null)
            {
                Logger.Info("Failed to connect to bookmarkedArticles.db");
                return;
            }

            // These calls only create tables that are missing from their file, so data from
            // earlier runs survives start-up. Tables such as Link, DataPointsPair,
            // ContentChannelDbItem, SubSectionInfo and ServerListJson in evtevel.db are not
            // ensured here and first appear when their Save method recreates them.
            CreateItemsDb();
            CreateSynolorDb();
            CreateWidgetDb();
            CreateGalleriesDb();
            CreateVideosDb();
            CreateUserInfoDb();
            CreateArticleDetailsDb();
            CreateAccountInfoDb();
            CreateAdsDb();

            CreateBookmarksDb();

            Logger.Info("Create SQL db");
            // Each call receives one connection's file path, and whatever it returns is logged as
            // is.
            Logger.Info(_dbExclude.ExcludeDBfileFromBackup(_connection.DatabasePath));
            Logger.Info(_dbExclude.ExcludeDBfileFromBackup(_articleDetailsConnection.DatabasePath));
            Logger.Info(_dbExclude.ExcludeDBfileFromBackup(_bookmarkedArticlesConnection.DatabasePath));
        }

        /// <summary>
        /// These tables live in the bookmarks file. Their layout comes from the same model types as
        /// the feed tables in evtevel.db.
        /// </summary>
        private void CreateBookmarksDb()
        {
            EnsureTableExistsWithLock<ArticleDetail>(_bookmarkedArticlesConnection);
            EnsureTableExistsWithLock<Article>(_bookmarkedArticlesConnection);
            EnsureTableExistsWithLock<Link>(_bookmarkedArticlesConnection);
            EnsureTableExistsWithLock<Channel>(_bookmarkedArticlesConnection);
        }

        #region Account Info

        /// <summary>
        /// Returns the first AccountInfo row, or null when the table is empty or missing, or when
        /// the read throws. SaveAccountInfoManagementData recreates the table before each insert,
        /// so at most one row is written per save.
        /// </summary>
        public AccountInfo GetAccountInfoManagementData()
        {
            if (_connection == null)
            {
                return null;
            }

            try
            {
                using (_profiler.Profile(Logger, null, "GetAccountInfoManagementData"))
                {
                    var accountInfoList = GetTableWithLock<AccountInfo>(_connection);
                    Logger.InfoFormat("Read {0} account info", accountInfoList.Count, methodName: "GetAccountInfoManagementData");

                    if (accountInfoList.Count > 0)
                    {
                        return accountInfoList[0];
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to get account info", ex, methodName: "GetAccountInfoManagementData");
            }

            return null;
        }

        /// <summary>
        /// Replaces the table content with the single given object. The drop-and-create and the
        /// insert are separate locked calls, so a reader running between them sees an empty table.
        /// </summary>
        public void SaveAccountInfoManagementData(AccountInfo accountInfoManagementData)
        {
            try
            {
                if (_connection == null)
                {
                    return;
                }

                using (_profiler.Profile(Logger, null, "SaveAccountInfoManagementData"))
                {
                    Logger.Info("Save account info", methodName: "SaveAccountInfoManagementData");

                    RecreateTableWithLock<AccountInfo>(_connection);
                    InsertWithLock(_connection, accountInfoManagementData);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to save account info", ex, methodName: "SaveAccountInfoManagementData");
            }
        }

        #endregion

        #region Articles

        /// <summary>
        /// Replaces the whole Link table in evtevel.db. links is enumerated twice, once by Count
        /// for the log and once by the insert, so a lazy sequence runs its source twice.
        /// </summary>
        public void SaveArticleLinks(IEnumerable<Link> links)
        {
            try
            {
                if (_connection == null)
                {
                    return;
                }

                using (_profiler.Profile(Logger, null, "SaveArticleLinks"))
                {
                    Logger.InfoFormat("Save {0} links", links.Count(), methodName: "SaveArticleLinks");

                    RecreateTableWithLock<Link>(_connection);
                    InsertWithLock(_connection, links);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to save links", ex, methodName: "SaveArticleLinks");
            }
        }

        /// <summary>
        /// "-1" is a sentinel that returns every Link row. Any other value returns only rows whose
        /// ForeignId equals artId; for example, "42" yields the links stored for article 42.
        /// </summary>
        public List<Link> GetArticleLinks(string artId = "-1")
        {
            return GetArticleLinks(_connection, artId);
        }

        /// <summary>
        /// Takes the connection as a parameter so the same query can run against either file.
        /// Returns null when that connection is null or the read throws, and an empty list when the
        /// table does not exist.
        /// </summary>
        private List<Link> GetArticleLinks(ISQLiteConnection connection, string artId)
        {
            if (connection == null)
            {
                return null;
            }

            try
            {
                using (_profiler.Profile(Logger, null, "GetArticleLinks"))
                {
                    var articleLinksList = artId == "-1" ? GetTableWithLock<Link>(connection) : GetTableWithLock<Link>(connection, l => l.ForeignId == artId);
                    Logger.InfoFormat("Read {0} links", articleLinksList.Count, methodName: "GetArticleLinks");

                    return articleLinksList;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to get articles", ex, methodName: "GetArticleLinks");
            }

            return null;
        }

        /// <summary>
        /// Uses the same replace-the-table pattern as SaveArticleLinks, for Article rows in
        /// evtevel.db. An empty sequence leaves an empty table.
        /// </summary>
        public void SaveArticles(IEnumerable<Article> articles)
        {
            try
            {
                if (_connection == null)
                {
                    return;
                }

                using (_profiler.Profile(Logger, null, "SaveArticles"))
                {
                    Logger.InfoFormat("Save {0} articles", articles.Count(), methodName: "SaveArticles");

                    RecreateTableWithLock<Article>(_connection);
                    InsertWithLock(_connection, articles);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to save articles", ex, methodName: "SaveArticles");
            }
        }

        /// <summary>
        /// Picks one of two paths from isBookMarked. For bookmarks, the flag is written with SQL
        /// straight into the Article table of bookmarkedArticles.db. For feed articles, the flag
        /// lives inside the serialized item list of a ContentChannelDbItem row, so the whole
        /// channel is read, the matching item is changed in memory and the whole channel is written
        /// back.
        /// </summary>
        public void UpdateArticleIsViewed(Article article, bool isBookMarked = false)
        {
            try
            {
                if (isBookMarked)
                {
                    var connection = _bookmarkedArticlesConnection;
                    if (connection == null)
                    {
                        return;
                    }

                    using (_profiler.Profile(Logger, null, "UpdateArticleIsViewed"))
                    {
                        Logger.InfoFormat("Save article , article id : {0}", article.Id, methodName: "UpdateArticleIsViewed");
                        lock (connection)
                        {
                            // If no bookmarked Article row has this Id, the statement changes
                            // nothing and raises no error.
                            var result = connection.Execute("UPDATE Article SET IsViewed = '1' WHERE Id=@ArticleId", article.Id);
                        }
                    }
                }
                else
                {
                    // The channel must already be stored. Otherwise GetContentChannel returns
                    // null, the next line throws, the catch below logs it and nothing is saved.
                    var channelObj = GetContentChannel(article.ChannelId);
                    // Items are matched by Id across the whole channel. The as cast yields null
                    // for an item that is not an Article, and in that case the channel is still
                    // written back unchanged.
                    var contentItem = channelObj.Items.FirstOrDefault(a => a.Id == article.Id) as Article;
                    if (contentItem != null)
                    {
                        contentItem.IsViewed = true;
                    }

                    SaveContentChannel(channelObj);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to save article", ex, methodName: "UpdateArticleIsViewed");
            }
        }

        public List<Article> GetArticles(int maxCount = -1)
        {
            return GetArticles(_connection, maxCount);
        }

        /// <summary>
        /// A channelId of -1 returns every Article row, and any other value keeps only rows with
        /// that ChannelId. LoadBookmarksChannel also calls this with the bookmarks connection.
        /// </summary>
        private List<Article> GetArticles(ISQLiteConnection connection, int channelId = -1)
        {
            if (connection == null)
            {
                return null;
            }

            try
            {
                using (_profiler.Profile(Logger, null, "GetArticles"))
                {
                    var articles = channelId == -1 ? GetTableWithLock<Article>(connection) : GetTableWithLock<Article>(connection, a => a.ChannelId == channelId);
                    Logger.InfoFormat("Read {0} articles", articles.Count, methodName: "GetArticles");

                    return articles;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to get articles", ex, methodName: "GetArticles");
            }

            return null;
        }

        #endregion

        #region Article Details

        /// <summary>
        /// Reads every cached ArticleDetail row from artdet.db. It returns an empty list when the
        /// connection is null but null when an exception reaches the catch.
        /// </summary>
        public List<ArticleDetail> GetArticlesDetails()
        {
            var articleDetailsList = new List<ArticleDetail>();
            if (_articleDetailsConnection == null)
            {
                return articleDetailsList;
            }

            try
            {
                var articlesDetail = GetTableWithLock<ArticleDetail>(_articleDetailsConnection);
                Logger.InfoFormat("Read {0} ArticleDetail", articlesDetail.Count, methodName: "GetArticlesDetails");

                return articlesDetail;
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to get articles details", ex, methodName: "GetArticlesDetails");
            }

            return null;
        }

        /// <summary>
        /// Returns the first cached detail whose ArticleId matches, or null. A null result covers
        /// no match, a missing table and a failed lookup, because GetQueryWithLock does not tell
        /// these cases apart.
        /// </summary>
        public ArticleDetail GetArticleDetails(string articleId)
        {
            if (_articleDetailsConnection == null)
            {
                return null;
            }

            try
            {
                var articleDetail = GetQueryWithLock<ArticleDetail>(_articleDetailsConnection, o => o.ArticleId == articleId);
                return articleDetail;
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to get articles details", ex, methodName: "GetArticleDetails");
            }

            return null;
        }

        /// <summary>
        /// Writes three things into bookmarkedArticles.db in a fixed order: the Article with its
        /// Channel, then the ArticleDetail, then the article's Links. Each step runs only if the
        /// earlier ones succeeded, and a partial result is removed again, so IsArticleBookmarked,
        /// which needs both the Article and ArticleDetail rows, sees all or nothing.
        /// </summary>
        public bool BookmarkArticle(ActiveArticle activeArticle)
        {
            bool savedArticle = false;
            bool articleSaved = false;
            bool articleDetailSaved = false;
            bool articleLinksSaved = false;
            articleSaved = BookmarkArticle(activeArticle.TheItem, activeArticle.Channel);
            if (articleSaved)
            {
                articleDetailSaved = BookmarkArticleDetails(activeArticle.ArticleDetails);
            }

            if (articleSaved && articleDetailSaved)
            {
                articleLinksSaved = BookmarkLinks(activeArticle.TheItem.Links);
            }

            // Example: the article saves but the detail save returns false. Links are never tried,
            // so articleLinksSaved stays false, savedArticle is false, and below only the Article
            // row is deleted. A null or empty link list counts as saved; see BookmarkLinks.
            savedArticle = articleDetailSaved && articleLinksSaved && articleSaved;

            // The rollback deletes rows by the article Id, and the Channel row inserted with the
            // article is left in place. DeleteBookmarkedArticleDetailWithLock also removes the
            // Link rows whose ForeignId is that Id.
            if (!savedArticle) //bookmark unsuccessfull 
            {
                if (articleSaved)
                {
                    DeleteBookmarkedArticleWithLock(activeArticle.TheItem.Id);
                }

                if (articleDetailSaved)
                {
                    DeleteBookmarkedArticleDetailWithLock(activeArticle.TheItem.Id);
                }
            }

            return savedArticle;

        }

        /// <summary>
        /// Removes the Article row, then the ArticleDetail and Link rows, all keyed by the article
        /// Id, while the Channel row stays. Each delete logs and swallows its own failure, so the
        /// caller gets no result either way.
        /// </summary>
        public void DeleteBookmarkedArticle(ActiveArticle activeArticle)
        {
            DeleteBookmarkedArticleWithLock(activeArticle.TheItem.Id);
            DeleteBookmarkedArticleDetailWithLock(activeArticle.TheItem.Id);
        }

        /// <summary>
        /// Runs two separate locked deletes in bookmarkedArticles.db. A missing detail row is
        /// logged as an error but does not stop the link delete. A null connection makes the lock
        /// statement throw, and the catch logs that.
        /// </summary>
        private void DeleteBookmarkedArticleDetailWithLock(string articleId)
        {
            try
            {
                int deletedItems;
                lock (_bookmarkedArticlesConnection)
                {
                    deletedItems = _bookmarkedArticlesConnection.Execute("Delete FROM ArticleDetail WHERE ArticleId=@ArticleId", articleId);

                }

                if (deletedItems > 0)
                {
                    Logger.InfoFormat("Deleted ArticleDetails : {0} from local DB", articleId, methodName: "DeleteBookmarkedArticleDetailWithLock");

                }
                else
                {
                    Logger.ErrorFormat("Failed to delete ArticleDetails : {0} from local DB", articleId, methodName: "DeleteBookmarkedArticleDetailWithLock");
                }
                //delete links 
                lock (_bookmarkedArticlesConnection)
                {
                    deletedItems = _bookmarkedArticlesConnection.Execute("Delete FROM Link WHERE ForeignId=@articleId", articleId);

                }

            }
            catch (Exception ex)
            {

                Logger.ErrorFormat("Failed to delete ArticleDetails {0}, Error: {1}", articleId, ex, methodName: "DeleteBookmarkedArticleDetailWithLock");
            }
        }

        /// <summary>
        /// Returns the bookmarked Article with this Id, or null. There is no null check of the
        /// connection here; with a null connection, TableExists catches the failed lock and reports
        /// false, so the result is null.
        /// </summary>
        public Article LoadBookmarkedArticle(string articleId)
        {
            var loadedArticle = GetQueryWithLock<Article>(_bookmarkedArticlesConnection, o =>
                o.Id == articleId);
            return loadedArticle;
        }

        /// <summary>
        /// Passes no channel id, so GetArticles returns every bookmarked Article whatever its
        /// channel.
        /// </summary>
        public List<Article> LoadBookmarksChannel()
        {
            return GetArticles(_bookmarkedArticlesConnection);

        }

        /// <summary>
        /// Reads the Channel rows stored next to bookmarked articles in bookmarkedArticles.db.
        /// GetChannels reads the feed Channel table in evtevel.db instead.
        /// </summary>
        public List<Channel> LoadChannels()
        {
            if (_bookmarkedArticlesConnection == null)
            {
                return null;
            }
            try
            {
                using (_profiler.Profile(Logger, null, "LoadChannels"))
                {
                    var channelList = GetTableWithLock<Channel>(_bookmarkedArticlesConnection);
                    Logger.InfoFormat("Read {0} channels", channelList.Count, methodName: "LoadChannels");
                    return channelList;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to get channels", ex, methodName: "LoadChannels");
            }
            return null;
        }

        /// <summary>
        /// Looks up the detail by ArticleId; a miss is logged as an error and returned as null.
        /// </summary>
        public ArticleDetail LoadBookmarkedArticleDetail(string articleId)
        {
            if (_bookmarkedArticlesConnection == null)
            {
                return null;
            }
            var articleDetail = GetQueryWithLock<ArticleDetail>(_bookmarkedArticlesConnection, o => o.ArticleId == articleId);
            if (articleDetail == null)
            {
                Logger.ErrorFormat("Failed retrieving ArticleDetail aId : {0}", articleId, methodName: "LoadBookmarkedArticleDetail");
            }

            return articleDetail;
        }

        /// <summary>
        /// Returns the Link rows of every bookmarked article, not filtered by article.
        /// GetTableWithLock yields an empty list when the table is missing.
        /// </summary>
        public List<Link> LoadBookmarkedArticleLinks()
        {
            if (_bookmarkedArticlesConnection == null)
            {
                return null;
            }
            var links = GetTableWithLock<Link>(_bookmarkedArticlesConnection);
            if (links == null)
            {
                Logger.Error("Failed retrieving Links", methodName: "LoadBookmarkedArticleLinks");
            }

            return links;
        }

        /// <summary>
        /// Inserts the article, then inserts the channel only when no Channel row with that Id
        /// exists yet, so several bookmarks from one channel share one Channel row. Returns false
        /// only when the connection or the article is null, or when an exception reaches the catch.
        /// A false result from InsertWithLock is only logged here.
        /// </summary>
        private bool BookmarkArticle(Article article, Channel channel)
        {
            try
            {
                if (_bookmarkedArticlesConnection == null || article == null)
                {
                    return false;
                }

                using (_profiler.Profile(Logger, null, "BookmarkArticle"))
                {
                    // channel is dereferenced here, so a null channel throws, ends up in the catch
                    // and makes the method return false.
                    Logger.InfoFormat("Saving aid : {0} and cid : {1}", article.Id, channel.Id,
                        methodName: "BookmarkArticle");

                    if (!InsertWithLock(_bookmarkedArticlesConnection, article))
                    {
                        Logger.ErrorFormat("Failed bookmarking Article aId : {0}", article.Id, methodName: "BookmarkArticle");
                    }

                    if (!IsSavedBookmarkChannel(channel))
                    {
                        if (!InsertWithLock(_bookmarkedArticlesConnection, channel))
                        {
                            Logger.ErrorFormat("Failed bookmarking Article channel cId : {0}", channel.Id, methodName: "BookmarkArticle");
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed bookmarking Article aId : {0} {1}", article.Id, ex, methodName: "BookmarkArticle");
                return false;
            }
            return true;

        }

        /// <summary>
        /// Returns true when a Channel row with the same Id already exists in the bookmarks file.
        /// Returns false when none exists, the connection is null or the lookup throws.
        /// </summary>
        private bool IsSavedBookmarkChannel(Channel channel)
        {

            if (_bookmarkedArticlesConnection == null)
            {
                return false;
            }
            try
            {
                var savedChannel = GetQueryWithLock<Channel>(_bookmarkedArticlesConnection, a => a.Id == channel.Id);

                if (savedChannel == null)
                    return false;

                return true;

            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to retrieve bookmarked channels : {0}", ex.StackTrace, methodName: "IsSavedBookmarkChannel");
            }

            return false;
        }

        /// <summary>
        /// An article counts as bookmarked only when both its Article row and its ArticleDetail row
        /// exist in the bookmarks file; Link rows are not checked.
        /// </summary>
        public bool IsArticleBookmarked(string articleId)
        {

            if (_bookmarkedArticlesConnection == null)
            {
                return false;
            }
            try
            {
                var articleDetails = GetQueryWithLock<ArticleDetail>(_bookmarkedArticlesConnection, a => a.ArticleId == articleId);
                var article = GetQueryWithLock<Article>(_bookmarkedArticlesConnection, a => a.Id == articleId);

                if ((article != null) && (articleDetails != null))
                    return true;

            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to retrieve bookmarked articles : {0}", ex.StackTrace, methodName: "IsArticleBookmarked");
            }

            return false;
        }

        #endregion

        #region Adjust

        /// <summary>
        /// Replaces the DataPointsPair table with one Key/Value row per dictionary entry. Null or
        /// empty input returns before the table is touched, so previously stored data points
        /// remain.
        /// </summary>
        public void SaveDataPoints(Dictionary<string, string> dataPoints)
        {
            if ((dataPoints == null) || (dataPoints.Count == 0))
            {
                return;
            }

            try
            {
                if (_connection == null)
                {
                    return;
                }

                using (_profiler.Profile(Logger, null, "SaveDataPoints"))
                {
                    var pairsList = dataPoints.Select(entry => new DataPointsPair
                    {
                        Key = entry.Key,
                        Value = entry.Value
                    }).ToList();

                    Logger.InfoFormat("Saving {0} DataPoints", pairsList.Count(), methodName: "SaveDataPoints");
                    RecreateTableWithLock<DataPointsPair>(_connection);
                    InsertWithLock(_connection, pairsList);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to save DataPoints", ex, methodName: "SaveDataPoints");
            }
        }

        /// <summary>
        /// Rebuilds the dictionary from the rows in the order they are read, and if two rows share
        /// a Key the later one wins through the indexer assignment. Returns null only when there is
        /// no connection; otherwise it returns a dictionary that may be empty.
        /// </summary>
        public Dictionary<string, string> LoadLocalDataPoints()
        {
            if (_connection == null)
            {
                return null;
            }

            var pairsList = GetTableWithLock<DataPointsPair>(_connection);
            var dataPoints = new Dictionary<string, string>();
            if (pairsList == null)
            {
                Logger.Error("Failed retrieving DataPoints from local db", methodName: "LoadLocalDataPoints");
            }
            else
            {
                foreach (var dataPointsPair in pairsList)
                {
                    dataPoints[dataPointsPair.Key] = dataPointsPair.Value;
                }
            }

            return dataPoints;
        }

        #endregion

        /// <summary>
        /// Items are stored in two JSON layers: ItemsString is a JSON array of strings, and each
        /// string is one item serialized with its type name. The outer layer goes through
        /// _jsonConverter and the inner through JsonConvert with TypeNameHandling.Objects, so each
        /// string comes back as its concrete IContentItem type. An empty ItemsString gives an empty
        /// list, and deserialization errors are not caught here.
        /// </summary>
        public ContentChannel GetContentChannel(int channelId)
        {
            if (_connection == null)
            {
                return null;
            }
            using (_profiler.Profile(Logger, null, "GetContentChannel"))
            {
                var result = GetQueryWithLock<ContentChannelDbItem>(_connection, o => o.ChannelId == channelId);
                if (result != null)
                {
                    var deserialized = string.IsNullOrEmpty(result.ItemsString) ? new List<IContentItem>() : _jsonConverter.DeserializeObject<List<string>>(result.ItemsString).Select(s => JsonConvert.DeserializeObject<IContentItem>(s, new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.Objects })).ToList();

                    return new ContentChannel
                    {
                        ChannelId = result.ChannelId,
                        CampaignId = result.CampaignId,
                        UpdateDate = result.UpdateDate,
                        Items = deserialized
                    };
                }
            }

            return null;
        }

        /// <summary>
        /// Upserts one channel row keyed by ChannelId. Each item is serialized with its type name
        /// and a simple assembly name, matching what GetContentChannel reads, and the resulting
        /// list of strings is serialized again into ItemsString.
        /// </summary>
        public void SaveContentChannel(ContentChannel contentChannel)
        {
            if (contentChannel == null)
            {
                return;
            }

            try
            {
                if (_connection == null)
                {
                    return;
                }

                using (_profiler.Profile(Logger, null, "SaveContentChannel"))
                {
                    var serialized = contentChannel.Items.Select(i => JsonConvert.SerializeObject(i, new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.Objects, TypeNameAssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple })).ToList();

                    var itemToSave = new ContentChannelDbItem
                    {
                        ChannelId = contentChannel.ChannelId,
                        UpdateDate = contentChannel.UpdateDate,
                        ItemsString = _jsonConverter.SerializeObject(serialized),
                        CampaignId = contentChannel.CampaignId
                    };
                    // The constructor never creates this table, so it is ensured here before the
                    // COUNT query below reads from it.
                    EnsureTableExistsWithLock<ContentChannelDbItem>(_connection);
                    // ExecuteScalarWithLock returns 0 on any error, so a failed count leads to an
                    // insert rather than an update.
                    var ifExists = ExecuteScalarWithLock<int>(_connection, "SELECT COUNT(*) FROM ContentChannelDbItem WHERE ChannelId=@ChannelId", contentChannel.ChannelId);

                    Logger.Info("About to save channelID:" + itemToSave.ChannelId + " with " + serialized.Count + " total items SQL Check result" + ifExists);
                    var success = ifExists > 0
                        ? UpdateWithLock(_connection, itemToSave)
                        : InsertWithLock(_connection, itemToSave);

                    // When the update or insert reports failure, the whole table is dropped and
                    // recreated empty, which also removes every other stored channel.
                    if (!success)
                    {
                        RecreateTableWithLock<ContentChannelDbItem>(_connection);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to save ContentChannel", ex, methodName: "SaveContentChannel");
            }
        }

        /// <summary>
        /// Inserts the detail row into the bookmarks file. Returns false only for a null connection
        /// or detail, or when an exception reaches the catch. A failed insert is caught inside
        /// InsertWithLock and only logged here.
        /// </summary>
        private bool BookmarkArticleDetails(ArticleDetail articleDetails)
        {
            try
            {
                if ((_bookmarkedArticlesConnection == null) || (articleDetails == null))
                {
                    return false;
                }

                using (_profiler.Profile(Logger, null, "BookmarkArticleDetails"))
                {
                    Logger.InfoFormat("Saving aid details : {0}", articleDetails.ArticleId, methodName: "BookmarkArticleDetails");

                    if (!InsertWithLock(_bookmarkedArticlesConnection, articleDetails))
                    {
                        Logger.ErrorFormat("Failed bookmarking Article aId : {0}", articleDetails.ArticleId, methodName: "BookmarkArticleDetails");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed Bookmarking ArticleDetail aId: {0} {1}", articleDetails.ArticleId, ex, methodName: "BookmarkArticleDetails");
                return false;
            }
            return true;
        }

        /// <summary>
        /// A null or empty list counts as success, so an article without links can still be
        /// bookmarked. A non-empty list goes in with a single InsertAll call.
        /// </summary>
        private bool BookmarkLinks(List<Link> links)
        {
            try
            {
                if (_bookmarkedArticlesConnection == null)
                {
                    return false;
                }

                if ((links == null) || (links.Count == 0))
                {
                    return true;
                }

                using (_profiler.Profile(Logger, null, "BookmarkLinks"))
                {
                    Logger.Info("Saving links", methodName: "BookmarkLinks");

                    if (!InsertWithLock(_bookmarkedArticlesConnection, links))
                    {
                        Logger.Error("Failed bookmarking links", methodName: "BookmarkLinks");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed Bookmarking links: {0}", ex, methodName: "BookmarkLinks");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Upserts into artdet.db keyed by ArticleId, using a count query to choose between Update
        /// and Insert. If that step reports failure, the ArticleDetail table is rebuilt empty,
        /// which drops every cached detail. A null articleDetails throws on the first dereference
        /// and the catch returns false.
        /// </summary>
        public bool SaveArticleDetails(ArticleDetail articleDetails)
        {
            if (_articleDetailsConnection == null)
            {
                return false;
            }

            try
            {
                // A failed count returns 0 (see ExecuteScalarWithLock), so the method then tries
                // an insert.
                var ifExists = ExecuteScalarWithLock<int>(_articleDetailsConnection, "SELECT COUNT(*) FROM ArticleDetail WHERE ArticleId=@ArticleId", articleDetails.ArticleId);

                bool isSaved;
                if (ifExists > 0)
                {
                    isSaved = UpdateWithLock(_articleDetailsConnection, articleDetails);
                }
                else
                {
                    isSaved = InsertWithLock(_articleDetailsConnection, articleDetails);
                }

                if (!isSaved)
                {
                    RecreateTableWithLock<ArticleDetail>(_articleDetailsConnection);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to save articleDetails details", ex, methodName: "SaveArticleDetails");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the number of rows removed by the SQL delete, or 0 when the connection is null
        /// or the call fails. The primary-key delete through DeleteWithLock runs only when the
        /// first delete removed something.
        /// </summary>
        public int DeleteArticleDetails(string articleId)
        {
            if (_articleDetailsConnection == null)
            {
                return 0;
            }

            try
            {
                var deletedItems = ExecuteWithLock(_articleDetailsConnection, "DELETE FROM ArticleDetail WHERE ArticleId=@articleId", articleId);
                if (deletedItems > 0)
                {
                    DeleteWithLock<ArticleDetail>(_articleDetailsConnection, articleId);
                }

                return deletedItems;
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to delete articleDetails details", ex, methodName: "DeleteArticleDetails");
                return 0;
            }
        }

        /// <summary>
        /// Removes cached details whose UpdateTime is earlier than now minus the given days. With
        /// days = 7, a row updated eight days ago is removed and one updated six days ago stays;
        /// days = 0 removes everything older than now, and a negative value moves the cutoff into
        /// the future. Returns 0 both when nothing matched and when the delete failed.
        /// </summary>
        public int DeleteOldArticlesDetails(int days)
        {
            if (_articleDetailsConnection == null)
            {
                return 0;
            }

            try
            {
                // The cutoff uses local time from DateTime.Now and is compared directly with the
                // stored UpdateTime values.
                var referenceTime = DateTime.Now.AddDays(-1 * days);

                var deletedItems = ExecuteWithLock(_articleDetailsConnection, "DELETE FROM ArticleDetail WHERE @referenceTime > UpdateTime", referenceTime);
                return deletedItems;
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to delete articlesDetails details", ex, methodName: "DeleteOldArticlesDetails");
                return 0;
            }
        }

        /// <summary>
        /// Reads the feed Channel table of evtevel.db; an empty list means none are stored or the
        /// table is missing.
        /// </summary>
        public List<Channel> GetChannels()
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                var channelList = GetTableWithLock<Channel>(_connection);
                Logger.InfoFormat("Read {0} channels", channelList.Count, methodName: "GetChannels");

                return channelList;
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to get channels", ex, methodName: "GetChannels");
            }

            return null;
        }

        /// <summary>
        /// Replaces the whole Channel table in evtevel.db. channels must not be null, because ToList
        /// runs outside the try.
        /// </summary>
        public void SaveChannels(IEnumerable<Channel> channels)
        {
            if (_connection == null)
            {
                return;
            }
            // Reuses the argument when it already implements IList, so a lazy sequence is
            // materialized once here and not enumerated again by Count and the insert.
            var channelsList = channels as IList<Channel> ?? channels.ToList();
            Logger.InfoFormat("Save {0} channels", channelsList.Count(), methodName: "SaveChannels");
            using (_profiler.Profile(Logger, null, "SaveChannels"))
            {
                try
                {
                    RecreateTableWithLock<Channel>(_connection);
                    InsertWithLock(_connection, channelsList);
                }
                catch (Exception ex)
                {
                    Logger.Error("Failed to save channels", ex, methodName: "SaveChannels");
                }
            }
        }
        /// <summary>
        /// Returns every stored campaign, or an empty list when the table is missing. Returns null
        /// only without a connection or when an exception is thrown.
        /// </summary>
        public List<ConfigurationModels.TargetCampaign> GetCampaigns()
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                return GetTableWithLock<ConfigurationModels.TargetCampaign>(_connection);
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to get campaigns", ex, methodName: "GetCampaigns");
            }

            return null;
        }

        /// <summary>
        /// Replaces the whole TargetCampaign table in evtevel.db.
        /// </summary>
        public void SaveCampaigns(List<ConfigurationModels.TargetCampaign> campaigns)
        {
            if (_connection == null || campaigns == null)
            {
                return;
            }
            using (_profiler.Profile(Logger, null, "SaveCampaigns"))
            {
                try
                {
                    RecreateTableWithLock<ConfigurationModels.TargetCampaign>(_connection);
                    InsertWithLock(_connection, campaigns);
                }
                catch (Exception ex)
                {
                    Logger.Error("Failed to save campaigns", ex, methodName: "SaveCampaigns");
                }
            }
        }

        //Subsections info
        public List<SubSectionInfo> GetSectionsInfo()
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                // Returns an empty list when the SubSectionInfo table has never been written,
                // since the constructor does not create it.
                var subSectionInfoList = GetTableWithLock<SubSectionInfo>(_connection);
                Logger.InfoFormat("Read {0} SubSectionInfo", subSectionInfoList.Count, methodName: "GetSectionsInfo");

                return subSectionInfoList;
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to get sectionsInfo", ex, methodName: "GetSectionsInfo");
            }

            return null;
        }

        public void SaveSectionsInfo(IEnumerable<SubSectionInfo> sections)
        {
            if (_connection == null)
            {
                return;
            }
            // As in SaveChannels, the materialized list is both counted for the log and inserted.
            // ToList runs outside the try, so a null argument throws to the caller.
            var sectionsList = sections as IList<SubSectionInfo> ?? sections.ToList();
            Logger.InfoFormat("Save {0} SectionsInfo", sectionsList.Count(), methodName: "SaveSectionsInfo");
            using (_profiler.Profile(Logger, null, "SaveSectionsInfo"))
            {
                try
                {
                    RecreateTableWithLock<SubSectionInfo>(_connection);
                    InsertWithLock(_connection, sectionsList);
                }
                catch (Exception ex)
                {
                    Logger.Error("Failed to save SectionsInfo", ex, methodName: "SaveSectionsInfo");
                }
            }
        }

        public List<SubSectionChannelInfo> GetSectionChannelInfos()
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                var sectionChannelInfosList = GetTableWithLock<SubSectionChannelInfo>(_connection);
                Logger.InfoFormat("Read {0} sectionChannelInfos", sectionChannelInfosList.Count, methodName: "GetSectionChannelInfos");

                return sectionChannelInfosList;
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to get sectionChannelInfos", ex, methodName: "GetSectionChannelInfos");
            }
            return null;
        }

        public void SaveSectionChannelInfos(IEnumerable<SubSectionChannelInfo> sectionsChannelInfos)
        {
            if (_connection == null)
            {
                return;
            }
            // Uses the same full-replace pattern for SubSectionChannelInfo rows; a null argument
            // throws before the try.
            var sectionChannelInfosList = sectionsChannelInfos as IList<SubSectionChannelInfo> ?? sectionsChannelInfos.ToList();
            Logger.InfoFormat("Save {0} sectionsChannelInfos", sectionChannelInfosList.Count(), methodName: "SaveSectionChannelInfos");
            using (_profiler.Profile(Logger, null, "SaveSectionChannelInfos"))
            {
                try
                {
                    RecreateTableWithLock<SubSectionChannelInfo>(_connection);
                    InsertWithLock(_connection, sectionChannelInfosList);
                }
                catch (Exception ex)
                {
                    Logger.Error("Failed to save sectionsChannelInfos", ex, methodName: "SaveSectionChannelInfos");
                }
            }
        }

        public List<MarketplaceItem> GetMarketplaceItems()
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                var marketplaceItemsList = GetTableWithLock<MarketplaceItem>(_connection);
                Logger.InfoFormat("Read {0} marketPlaceItems", marketplaceItemsList.Count, methodName: "GetMarketplaceItems");

                return marketplaceItemsList;
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to get marketPlaceItems", ex, methodName: "GetMarketplaceItems");
            }
            return null;
        }

        public void SaveMarketplaceItems(IEnumerable<MarketplaceItem> marketplaceItem)
        {
            if (_connection == null)
            {
                return;
            }
            // Unlike the similar save methods, this one has no profiler scope. Otherwise the
            // MarketplaceItem table is dropped, recreated and refilled in the same way.
            var marketplaceItems = marketplaceItem as IList<MarketplaceItem> ?? marketplaceItem.ToList();
            Logger.InfoFormat("Save {0} marketPlaceItems", marketplaceItems.Count(), methodName: "SaveMarketplaceItems");
            try
            {
                RecreateTableWithLock<MarketplaceItem>(_connection);
                InsertWithLock(_connection, marketplaceItems);
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to save marketPlaceItems", ex, methodName: "SaveMarketplaceItems");
            }
        }

        /// <summary>
        /// Loads the stored layout configuration. isPhone picks which layout is read: phones get
        /// the mobile layout list and an empty GridView, and other devices get the grid views and
        /// an empty mobile list. Returns false when the grid views cannot be assembled or an
        /// exception occurs. settings can still be null on a true result when no SynolorSettings
        /// row exists.
        /// </summary>
        public bool LoadAppAttributes(bool isPhone, out AppAttributes appAttributes, out SynolorSettings settings)
        {
            appAttributes = null;
            settings = null;
            if (_connection == null)
            {
                return false;
            }

            try
            {
                using (_profiler.Profile(Logger, null, "LoadAppAttributes"))
                {
                    // FirstOrDefault on an empty table gives null, which is replaced by a new
                    // default instance, so these three values are never null in the result.
                    var headerAttributes = GetTableWithLock<HeaderAttributes>(_connection).FirstOrDefault() ?? new HeaderAttributes();
                    var sideBarAttributes = GetTableWithLock<SideBarAttributes>(_connection).FirstOrDefault() ?? new SideBarAttributes();
                    var generalAttributes = GetTableWithLock<GeneralAttributes>(_connection).FirstOrDefault() ?? new GeneralAttributes();
                    var mobileLayoutData = new List<MobileLayoutData>();
                    var mainViews = new List<GridData>();
                    if (!isPhone)
                    {
                        // LoadMainViews returns null whenever a grid table is empty or a layout
                        // lacks items or attributes, so a non-phone device with no saved layout
                        // gets false here.
                        mainViews = LoadMainViews();
                        if (mainViews == null)
                        {
                            Logger.Error("Failed to load main views", methodName: "LoadAppAttributes");
                            return false;
                        }
                        Logger.InfoFormat("Read {0} grid layouts, {1} items, {2} articleDetails items, {3} separators", mainViews.Count, mainViews.SelectMany(v => v.Items).Count(), mainViews.SelectMany(v => v.ArticleItems).Count(), mainViews.SelectMany(v => v.Separators).Count(), methodName: "LoadAppAttributes");
                    }
                    else
                    {
                        mobileLayoutData = LoadMobileLayoutData();
                    }

                    // The reading pane and the settings are read for both device kinds.
                    var readingPane = LoadReadingPaneData();
                    settings = LoadSynolorSettings();

                    appAttributes = new AppAttributes
                    {
                        GridView = mainViews,
                        HeaderAttributes = headerAttributes,
                        SidebarAttributes = sideBarAttributes,
                        GeneralAttrs = generalAttributes,
                        MobileLayoutData = mobileLayoutData,
                        ReadingPaneData = readingPane
                    };
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, methodName: "LoadAppAttributes");
            }

            return false;
        }

        /// <summary>
        /// Requires a non-empty GridView and non-null settings even on a phone. A call without grid
        /// views therefore stores nothing at all, mobile layout data included.
        /// </summary>
        public void SaveAppAttributes(AppAttributes appAttributes, SynolorSettings settings)
        {
            if (_connection == null)
            {
                return;
            }

            if (appAttributes == null || appAttributes.GridView == null || appAttributes.GridView.Count == 0 || settings == null)
            {
                Logger.Error("Cannot save app attributes, invalid parameter", methodName: "SaveAppAttributes");
                return;
            }
            var gridView = appAttributes.GridView;
            Logger.InfoFormat("Save {0} grid layouts, {1} items, {2} articleDetails items, {3} separators", gridView.Count, gridView.SelectMany(v => v.Items).Count(), gridView.SelectMany(v => v.ArticleItems).Count(), gridView.SelectMany(v => v.Separators).Count(), methodName: "SaveAppAttributes");

            // Writes the attributes first and then the settings; both steps replace their tables.
            SaveAppAttributesToDb(appAttributes);
            SaveSynolorSettings(settings);
        }

        /// <summary>
        /// The order matters here. DataBaseRelation is emptied first so that every relation row is
        /// rewritten in this pass. SaveMainViews recreates the shared ArticleItemAttributes table,
        /// so it has to run before the mobile and reading-pane saves, which add their own attribute
        /// rows to that table without recreating it; running them first would lose their rows.
        /// </summary>
        private void SaveAppAttributesToDb(AppAttributes appAttributes)
        {
            try
            {
                using (_profiler.Profile(Logger, null, "SaveAppAttributesToDb"))
                {
                    RecreateTableWithLock<DataBaseRelation>(_connection);

                    RecreateTableWithLock<HeaderAttributes>(_connection);
                    InsertWithLock(_connection, appAttributes.HeaderAttributes);

                    RecreateTableWithLock<SideBarAttributes>(_connection);
                    InsertWithLock(_connection, appAttributes.SidebarAttributes);

                    RecreateTableWithLock<GeneralAttributes>(_connection);
                    InsertWithLock(_connection, appAttributes.GeneralAttrs);

                    SaveMainViews(appAttributes.GridView);
                    SaveMobileLayoutData(appAttributes.MobileLayoutData);
                    SaveReadingPaneData(appAttributes.ReadingPaneData);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, methodName: "SaveAppAttributesToDb");
            }
        }

        public void SaveSyndicationUnits(IEnumerable<SyndicationUnit> syndicationUnits)
        {
            if (_connection == null)
            {
                return;
            }

            // The sequence is materialized before the try, so a null argument throws to the caller
            // instead of being logged.
            var units = syndicationUnits.ToList();
            Logger.InfoFormat("Save syndication units, {0}", units.Count, methodName: "SaveSyndicationUnits");

            try
            {
                RecreateTableWithLock<SyndicationUnit>(_connection);
                InsertWithLock(_connection, units);
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to save syndication units", ex, methodName: "SaveSyndicationUnits");
            }
        }

        public List<SyndicationUnit> LoadSyndicationUnits()
        {
            if (_connection == null)
            {
                return null;
            }

            try
            {
                var units = GetTableWithLock<SyndicationUnit>(_connection);
                Logger.InfoFormat("Read {0} syndication units", units.Count, methodName: "LoadSyndicationUnits");

                return units;
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to get syndication units", ex, methodName: "LoadSyndicationUnits");
            }

            return null;
        }

        /// <summary>
        /// The whole server list is stored as one JSON string in the first ServerListJson row.
        /// Returns null when that row is missing, its json is empty or parsing fails.
        /// </summary>
        public ServersList LoadServerList()
        {
            if (_connection == null)
            {
                return null;
            }

            try
            {
                var serverListItem = GetTableWithLock<ServerListJson>(_connection).FirstOrDefault();

                if (serverListItem == null || string.IsNullOrEmpty(serverListItem.json))
                {
                    return null;
                }

                var serverList = _jsonConverter.DeserializeObject<ServersList>(serverListItem.json);
                Logger.InfoFormat("Read Servers List with {0} items", serverList.Count, methodName: "LoadServerList");

                return serverList;
            }
            catch (Exception e)
            {
                Logger.Error(e, methodName: "LoadServerList");
            }

            return null;
        }

        public void SaveServerList(ServersList serverList)
        {
            if (_connection == null)
            {
                return;
            }
            Logger.Info("SaveServerList", methodName: "SaveServerList");
            try
            {

                // Serialization runs before the table is dropped, so a serialization error leaves
                // the previous row in place.
                var serverListItem = new ServerListJson {json = _jsonConverter.SerializeObject(serverList)};
                RecreateTableWithLock<ServerListJson>(_connection);
                InsertWithLock(_connection, serverListItem);
            }
            catch (Exception e)
            {
                Logger.Error(e, methodName: "SaveServerList");
            }
        }

        /// <summary>
        /// Needs an AppDetails row and returns null without one, even if AppStatus rows exist. The
        /// AppStatus rows come back as a list that may be empty.
        /// </summary>
        public GetMyApps LoadMyApps()
        {
            if (_connection == null)
            {
                return null;
            }

            try
            {
                var appDetails = GetTableWithLock<AppDetails>(_connection).FirstOrDefault();
                if (appDetails == null)
                {
                    return null;
                }

                Logger.Info("Read AppDetails", methodName: "LoadMyApps");

                var appStatuses = GetTableWithLock<AppStatus>(_connection);
                Logger.InfoFormat("Read {0} AppStatus", appStatuses.Count, methodName: "LoadMyApps");

                var myApps = new GetMyApps
                {
                    AppDetails = appDetails,
                    AppStatus = appStatuses
                };

                return myApps;
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to get MyApps", ex, methodName: "LoadMyApps");
            }

            return null;
        }

        public void SaveMyApps(GetMyApps myApps)
        {
            if (_connection == null)
            {
                return;
            }
            Logger.Info("Save MyApps", methodName: "SaveMyApps");
            try
            {
                // Both tables are emptied before either insert, so a failure during the inserts
                // can leave one table filled and the other empty.
                RecreateTableWithLock<AppDetails>(_connection);
                RecreateTableWithLock<AppStatus>(_connection);

                InsertWithLock(_connection, myApps.AppStatus);
                InsertWithLock(_connection, myApps.AppDetails);
            }
            catch (Exception)
            {
                Logger.Error("Failed to saveMyApps", methodName: "SaveMyApps");
            }
        }

        /// <summary>
        /// Stores a single AdsConfigDb row and replaces any previous one; LoadAdsConfiguration
        /// reads back the first row.
        /// </summary>
        public void SaveAdsConfiguration(AdsConfigDb adsConfigurations)
        {
            if (_connection == null)
            {
                return;
            }
            Logger.InfoFormat("Save ads, {0}", adsConfigurations, methodName: "SaveAdsConfiguration");
            using (_profiler.Profile(Logger, null, "SaveAdsConfiguration"))
            {
                try
                {
                    RecreateTableWithLock<AdsConfigDb>(_connection);
                    InsertWithLock(_connection, adsConfigurations);
                }
                catch (Exception ex)
                {
                    Logger.Error("Failed to save ads", ex, methodName: "SaveAdsConfiguration");
                }
            }
        }

        public AdsConfigDb LoadAdsConfiguration()
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                var adsList = GetTableWithLock<AdsConfigDb>(_connection);
                Logger.InfoFormat("Read {0} ads configurations", adsList.Count, methodName: "LoadAdsConfiguration");

                return adsList.FirstOrDefault();
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to get ads", ex, methodName: "LoadAdsConfiguration");
            }

            return null;
        }

        /// <summary>
        /// Rebuilds the grid views from four tables plus the relation rows tagged with DbId 3. The
        /// attributes are deduplicated with ArticleItemAttributesComparer because the table also
        /// holds mobile and reading-pane rows, and ToDictionary throws on any Id that is still
        /// duplicated. There is no try here, so such exceptions reach the catch in
        /// LoadAppAttributes. Returns null if any table is empty or any layout ends up with no
        /// items or no attributes.
        /// </summary>
        private List<GridData> LoadMainViews()
        {
            using (_profiler.Profile(Logger, null, "LoadMainViews"))
            {
                var gridLayouts = GetTableWithLock<GridLayout>(_connection).ToDictionary(layout => layout.Id);
                var gridItems = GetTableWithLock<GridItem>(_connection);
                var gridSeparators = GetTableWithLock<GridSeparator>(_connection);
                var uniqueAttributes = GetTableWithLock<ArticleItemAttributes>(_connection).Distinct(new ArticleItemAttributesComparer()).ToList();
                var articleItemAttributes = uniqueAttributes.ToDictionary(articleItemAttributes => articleItemAttributes.Id);

                var attributesRelations = GetTableWithLock<DataBaseRelation>(_connection).Where(d => d.DbId == MAIN_VIEW_ARTICLE_ITEM_DB_ID).ToList();

                if (gridLayouts.Count == 0 || gridItems.Count == 0 || articleItemAttributes.Count == 0 || attributesRelations.Count == 0)
                {
                    return null;
                }

                // Example: with layouts 1 and 2 and attributes 10, 11 and 12 loaded, the relations
                // (ItemId 10, ParentId 1), (11, 1) and (12, 2) produce {1: [10, 11], 2: [12]}. A
                // relation whose layout or attribute Id is not loaded is skipped.
                var attributesMap = new Dictionary<int, List<ArticleItemAttributes>>(); //layoutId, attributes
                foreach (var relation in attributesRelations)
                {
                    if (gridLayouts.ContainsKey(relation.ParentId) && articleItemAttributes.ContainsKey(relation.ItemId))
                    {
                        if (attributesMap.ContainsKey(relation.ParentId))
                        {
                            attributesMap[relation.ParentId].Add(articleItemAttributes[relation.ItemId]);
                        }
                        else
                        {
                            attributesMap[relation.ParentId] = new List<ArticleItemAttributes> { articleItemAttributes[relation.ItemId] };
                        }
                    }
                }

                var gridViews = new List<GridData>();
                foreach (var gridLayout in gridLayouts)
                {
                    // Items and separators are matched on GridId against the layout's Id; the
                    // dictionary key and Layout.Id hold the same value because the layouts were
                    // keyed by Id.
                    var gridData = new GridData
                    {
                        Layout = gridLayout.Value,
                        Items = gridItems.Where(i => i.GridId == gridLayout.Key).ToList(),
                        ArticleItems = attributesMap[gridLayout.Key],
                        Separators = gridSeparators.Where(s => s.GridId == gridLayout.Value.Id).ToList()
                    };
                    // A single incomplete layout makes the whole result null, not just that
                    // layout.
                    if ((gridData.Items.Count == 0) || (gridData.ArticleItems.Count == 0))
                    {
                        return null;
                    }

                    gridViews.Add(gridData);
                }

                return gridViews;
            }
        }

        /// <summary>
        /// Runs from SaveAppAttributesToDb after DataBaseRelation has been recreated. The four grid
        /// tables are emptied first. Each view then adds its layout, items, attribute rows and
        /// separators, followed by one relation row per attribute that links its Id to the layout
        /// Id under DbId 3, which is exactly what LoadMainViews joins on.
        /// </summary>
        private void SaveMainViews(IEnumerable<GridData> gridView)
        {
            //Clean table 
            RecreateTableWithLock<GridLayout>(_connection);
            RecreateTableWithLock<GridItem>(_connection);
            RecreateTableWithLock<ArticleItemAttributes>(_connection);
            RecreateTableWithLock<GridSeparator>(_connection);

            foreach (var gridViewItem in gridView)
            {
                InsertWithLock(_connection, gridViewItem.Layout);
                InsertWithLock(_connection, gridViewItem.Items);
                InsertWithLock(_connection, gridViewItem.ArticleItems);
                InsertWithLock(_connection, gridViewItem.Separators);

                var attributesRelations = new List<DataBaseRelation>();
                foreach (ArticleItemAttributes articleAttributes in gridViewItem.ArticleItems)
                {
                    attributesRelations.Add(new DataBaseRelation(articleAttributes.Id, gridViewItem.Layout.Id, MAIN_VIEW_ARTICLE_ITEM_DB_ID));
                }

                InsertWithLock(_connection, attributesRelations);
            }
        }

        public void SaveWidgets(List<Widget> widgets)
        {
            if (_connection == null)
            {
                return;
            }
            // widgets.Count() runs before the try, so a null list throws to the caller.
            Logger.InfoFormat("Save {0} widgets", widgets.Count(), methodName: "SaveWidgets");
            try
            {
                RecreateTableWithLock<Widget>(_connection);
                InsertWithLock(_connection, widgets);
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to save widgets", ex, methodName: "SaveWidgets");
            }
        }

        public List<Widget> LoadWidgets()
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                // Returns every stored widget, or an empty list when the table is missing.
                var widgetList = GetTableWithLock<Widget>(_connection);
                Logger.InfoFormat("Read {0} widgets", widgetList.Count, methodName: "LoadWidgets");

                return widgetList;
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to get widgets", ex, methodName: "LoadWidgets");
            }

            return null;
        }

        /// <summary>
        /// Returns the first UserInfo row. SaveUserInfo recreates the table before inserting, so
        /// one save leaves a single row.
        /// </summary>
        public UserInfo LoadUserInfo()
        {
            if (_connection == null)
            {
                return null;
            }

            try
            {
                var userInfoList = GetTableWithLock<UserInfo>(_connection);
                Logger.InfoFormat("Read {0} user infos", userInfoList.Count, methodName: "LoadUserInfo");

                return userInfoList.FirstOrDefault();
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to get user infos", ex, methodName: "LoadUserInfo");
            }

            return null;
        }

        public void SaveUserInfo(UserInfo userInfo)
        {
            if (_connection == null)
            {
                return;
            }
            Logger.InfoFormat("Save user info, {0}", userInfo, methodName: "SaveUserInfo");
            try
            {
                RecreateTableWithLock<UserInfo>(_connection);
                InsertWithLock(_connection, userInfo);
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to save user info", ex, methodName: "SaveUserInfo");
            }
        }

        /// <summary>
        /// The reading pane owns relation rows with DbId 2 and ParentId 0. Every
        /// ArticleItemAttributes row whose Id appears in them is collected, but only the first
        /// becomes ArticleItem, which is null when none matches. The pane attributes fall back to a
        /// default instance when their table is empty.
        /// </summary>
        private ReadingPaneData LoadReadingPaneData()
        {
            using (_profiler.Profile(Logger, null, "LoadReadingPaneData"))
            {
                var readingPaneAttributes = GetTableWithLock<ReadingPaneAttributes>(_connection).FirstOrDefault() ?? new ReadingPaneAttributes();
                var readingPaneRelations = GetTableWithLock<DataBaseRelation>(_connection).Where(d => (d.DbId == READING_PANE_DB_ID) && (d.ParentId == 0)).ToList();
                var readingPaneAttributesList = new List<ArticleItemAttributes>();

                foreach (var attributes in GetTableWithLock<ArticleItemAttributes>(_connection))
                {
                    if (readingPaneRelations.Any(r => r.ItemId == attributes.Id))
                    {
                        readingPaneAttributesList.Add(attributes);
                    }
                }

                return new ReadingPaneData
                {
                    ReadingPaneAttributes = readingPaneAttributes,
                    ArticleItem = readingPaneAttributesList.FirstOrDefault()
                };
            }
        }

        /// <summary>
        /// Saves only when an ArticleItem exists. It replaces the ReadingPaneAttributes row, then
        /// adds the item and one relation row with ParentId 0, the value LoadReadingPaneData
        /// filters on. ArticleItemAttributes and DataBaseRelation are not recreated here, so this
        /// relies on SaveAppAttributesToDb having emptied them first.
        /// </summary>
        private void SaveReadingPaneData(ReadingPaneData readingPane)
        {
            if ((readingPane == null) || (readingPane.ArticleItem == null))
            {
                return;
            }

            RecreateTableWithLock<ReadingPaneAttributes>(_connection);
            InsertWithLock(_connection, readingPane.ReadingPaneAttributes);
            InsertWithLock(_connection, readingPane.ArticleItem);
            InsertWithLock(_connection, new DataBaseRelation(readingPane.ArticleItem.Id, 0, READING_PANE_DB_ID));
        }

        /// <summary>
        /// Always returns a list with exactly one element, even when nothing is stored. That
        /// element holds the first MobileLayoutAttributes row or a default, plus every attribute
        /// row tied to a relation with DbId 1 and ParentId 0.
        /// </summary>
        private List<MobileLayoutData> LoadMobileLayoutData()
        {
            using (_profiler.Profile(Logger, null, "LoadMobileLayoutData"))
            {
                var mobileLayout = GetTableWithLock<MobileLayoutAttributes>(_connection).FirstOrDefault() ?? new MobileLayoutAttributes();
                var mobileAttributesRelations = GetTableWithLock<DataBaseRelation>(_connection).Where(d => (d.DbId == MOBILE_LAYOUT_DB_ID) && (d.ParentId == 0)).ToList();
                var mobileAttributesList = new List<ArticleItemAttributes>();

                foreach (var articleItem in GetTableWithLock<ArticleItemAttributes>(_connection))
                {
                    if (mobileAttributesRelations.Any(r => r.ItemId == articleItem.Id))
                    {
                        mobileAttributesList.Add(articleItem);
                    }
                }

                return new List<MobileLayoutData>
                {
                    new MobileLayoutData
                    {
                        MobileLayoutAttributes = mobileLayout,
                        StyleAttributes = mobileAttributesList
                    }
                };
            }
        }

        /// <summary>
        /// Only the first list element is stored, which mirrors the one-element result of
        /// LoadMobileLayoutData. With no style attributes it stops after the layout row and writes
        /// no relation rows. Like the reading-pane save, it adds to tables that
        /// SaveAppAttributesToDb emptied earlier.
        /// </summary>
        private void SaveMobileLayoutData(ICollection<MobileLayoutData> mobileLayoutDataList)
        {
            if ((mobileLayoutDataList == null) || (mobileLayoutDataList.Count == 0))
            {
                return;
            }

            RecreateTableWithLock<MobileLayoutAttributes>(_connection);

            var mobileLayoutData = mobileLayoutDataList.FirstOrDefault();
            InsertWithLock(_connection, mobileLayoutData.MobileLayoutAttributes);

            if (mobileLayoutData.StyleAttributes.Count == 0)
            {
                return;
            }

            InsertWithLock(_connection, mobileLayoutData.StyleAttributes);

            var attributesRelations = new List<DataBaseRelation>();
            foreach (ArticleItemAttributes articleAttributes in mobileLayoutData.StyleAttributes)
            {
                attributesRelations.Add(new DataBaseRelation(articleAttributes.Id, 0, MOBILE_LAYOUT_DB_ID));
            }

            InsertWithLock(_connection, attributesRelations);
        }

        /// <summary>
        /// Returns the first SynolorSettings row, or null when none is stored or the read fails.
        /// </summary>
        public SynolorSettings LoadSynolorSettings()
        {
            if (_connection == null)
            {
                return null;
            }

            try
            {
                var synolorSettings = GetTableWithLock<SynolorSettings>(_connection);
                if (synolorSettings.Count > 0)
                {
                    return synolorSettings.First();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, methodName: "LoadSynolorSettings");
            }

            return null;
        }

        /// <summary>
        /// Its only caller, SaveAppAttributes, has already returned when the connection is null.
        /// </summary>
        private void SaveSynolorSettings(SynolorSettings settings)
        {
            if (settings == null)
            {
                return;
            }

            RecreateTableWithLock<SynolorSettings>(_connection);
            InsertWithLock(_connection, settings);
        }

        /// <summary>
        /// Returns one ImageGallery per GalleryInfo row with only Info filled in; the images are
        /// fetched separately through GetGallerySingleImages.
        /// </summary>
        public List<ImageGallery> GetImageGalleries()
        {
            if (_connection == null)
            {
                return null;
            }

            try
            {
                var galleries = new List<ImageGallery>();
                var galleriesInfos = GetTableWithLock<GalleryInfo>(_connection);
                foreach (var info in galleriesInfos)
                {
                    galleries.Add(new ImageGallery { Info = info });
                }

                return galleries;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, methodName: "GetImageGalleries");
            }

            return null;
        }

        /// <summary>
        /// Loads every GallerySingleImage row and filters them in memory by GalleryId, so an
        /// unknown id gives an empty list.
        /// </summary>
        public List<GallerySingleImage> GetGallerySingleImages(string galleryInfoId)
        {
            if (_connection == null)
            {
                return null;
            }

            try
            {
                var imagesList = GetTableWithLock<GallerySingleImage>(_connection);
                var imageSlides = imagesList.Where(a => a.GalleryId == galleryInfoId);
                return imageSlides.ToList();

            }
            catch (Exception ex)
            {
                Logger.Error(ex, methodName: "GetGallerySingleImages");
            }

            return null;
        }

        /// <summary>
        /// For each VideoGalleryInfo row, queries the VideoInfo rows whose ParentId equals the
        /// gallery Id and wraps each one in a VideoItem. VideoInfo is queried directly, without the
        /// TableExists check the helpers perform, and a failure there lands in the outer catch so
        /// the whole method returns null.
        /// </summary>
        public List<VideoGallery> GetVideoGalleries()
        {
            if (_connection == null)
            {
                return null;
            }

            try
            {
                var galleries = new List<VideoGallery>();
                var galleriesInfos = GetTableWithLock<VideoGalleryInfo>(_connection);
                foreach (var galleryInfo in galleriesInfos)
                {
                    IEnumerable<VideoInfo> videoInfo = null;
                    lock (_connection)
                    {
                        videoInfo = _connection.Table<VideoInfo>().Where(info => info.ParentId == galleryInfo.Id).ToList();
                    }
                    var videosItem = new List<VideoItem>();
                    foreach (var info in videoInfo)
                    {
                        videosItem.Add(new VideoItem { Info = info });
                    }
                    galleries.Add(new VideoGallery { Info = galleryInfo, Videos = videosItem });
                }

                return galleries;
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to get videos", ex, methodName: "GetVideoGalleries");
            }

            return null;
        }

        /// <summary>
        /// Rewrites both video tables: all gallery info rows first, then every video info row of
        /// every gallery. GetVideoGalleries joins them through VideoInfo.ParentId, which this
        /// method does not set, so that value has to come in with each Info.
        /// </summary>
        public void SaveVideos(List<VideoGallery> videoGalleries)
        {
            if (_connection == null)
            {
                return;
            }

            Logger.InfoFormat("Save {0} videoGalleries", videoGalleries.Count(), methodName: "SaveVideos");
            try
            {
                //Clean table 
                RecreateTableWithLock<VideoGalleryInfo>(_connection);
                InsertWithLock(_connection, videoGalleries.Select(g => g.Info));

                RecreateTableWithLock<VideoInfo>(_connection);
                foreach (var videoGallery in videoGalleries)
                {
                    var videoItemsDetails = videoGallery.Videos.Select(v => v.Info).ToList();
                    InsertWithLock(_connection, videoItemsDetails);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to save videos", ex, methodName: "SaveVideos");
            }
        }

        /// <summary>
        /// Rewrites GalleryInfo and then GallerySingleImage. A gallery with an empty Images list
        /// adds no image rows, and GetGallerySingleImages later links the images back by GalleryId.
        /// </summary>
        public void SaveImageGalleries(List<ImageGallery> imageGalleries)
        {
            if (_connection == null)
            {
                return;
            }

            Logger.InfoFormat("Save {0} imageGalleries", imageGalleries.Count(), methodName: "SaveImageGalleries");
            try
            {
                //Clean table 
                RecreateTableWithLock<GalleryInfo>(_connection);
                InsertWithLock(_connection, imageGalleries.Select(g => g.Info));
                RecreateTableWithLock<GallerySingleImage>(_connection);
                foreach (var imageGallery in imageGalleries)
                {
                    if (imageGallery.Images.Count > 0)
                        InsertWithLock(_connection, imageGallery.Images);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to save imageGalleries", ex, methodName: "SaveImageGalleries");
            }
        }

        /// <summary>
        /// This and the following Create methods run only from the constructor, and each one only
        /// adds tables missing from the file of the connection it uses.
        /// </summary>
        private void CreateItemsDb()
        {
            EnsureTableExistsWithLock<Article>(_connection);
            EnsureTableExistsWithLock<Channel>(_connection);
            EnsureTableExistsWithLock<MarketplaceItem>(_connection);
        }

        /// <summary>
        /// Covers the layout tables, including DataBaseRelation and the shared
        /// ArticleItemAttributes table that the save methods later drop and refill.
        /// </summary>
        private void CreateSynolorDb()
        {
            EnsureTableExistsWithLock<GridLayout>(_connection);
            EnsureTableExistsWithLock<GridItem>(_connection);
            EnsureTableExistsWithLock<ArticleItemAttributes>(_connection);
            EnsureTableExistsWithLock<GridSeparator>(_connection);
            EnsureTableExistsWithLock<SideBarAttributes>(_connection);
            EnsureTableExistsWithLock<HeaderAttributes>(_connection);
            EnsureTableExistsWithLock<GeneralAttributes>(_connection);
            EnsureTableExistsWithLock<MobileLayoutAttributes>(_connection);
            EnsureTableExistsWithLock<ReadingPaneAttributes>(_connection);
            EnsureTableExistsWithLock<DataBaseRelation>(_connection);
            EnsureTableExistsWithLock<SynolorSettings>(_connection);
        }

        private void CreateWidgetDb()
        {
            EnsureTableExistsWithLock<Widget>(_connection);
        }

        private void CreateGalleriesDb()
        {
            EnsureTableExistsWithLock<GalleryInfo>(_connection);
            EnsureTableExistsWithLock<GallerySingleImage>(_connection);
        }

        private void CreateVideosDb()
        {
            EnsureTableExistsWithLock<VideoInfo>(_connection);
            EnsureTableExistsWithLock<VideoGalleryInfo>(_connection);
        }

        private void CreateUserInfoDb()
        {
            EnsureTableExistsWithLock<UserInfo>(_connection);
        }

        private void CreateAccountInfoDb()
        {
            EnsureTableExistsWithLock<AccountInfo>(_connection);
        }

        private void CreateArticleDetailsDb()
        {
            EnsureTableExistsWithLock<ArticleDetail>(_articleDetailsConnection);
        }

        private void CreateAdsDb()
        {
            EnsureTableExistsWithLock<AdsConfigDb>(_connection);
        }

        /// <summary>
        /// Takes no lock itself; both callers already hold the connection's lock when they call it.
        /// The table is looked up in sqlite_master under the Name of the type passed by the caller.
        /// </summary>
        private static bool CheckIfTableExistsWithLock(ISQLiteConnection connection, string tableName)
        {
            var result = connection.ExecuteScalar<int>("SELECT COUNT(*) FROM sqlite_master WHERE type='table' AND name=@tableName", tableName);
            return result > 0;
        }

        /// <summary>
        /// The drop and the create happen inside one lock, so other callers that lock the same
        /// connection never see the table missing between them. Failures are logged and swallowed,
        /// so callers cannot tell whether the table was rebuilt. C# locks are reentrant, so calling
        /// this while already holding the same lock works.
        /// </summary>
        private static void RecreateTableWithLock<T>(ISQLiteConnection connection) where T : class, new()
        {
            try
            {
                lock (connection)
                {
                    if (CheckIfTableExistsWithLock(connection, typeof(T).Name))
                    {
                        connection.DropTable<T>();
                    }

                    connection.CreateTable<T>();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, methodName: "RecreateTableWithLock");
            }
        }

        /// <summary>
        /// Creates the table only when sqlite_master lacks it, so existing rows are kept. Errors
        /// are logged, not thrown.
        /// </summary>
        private static void EnsureTableExistsWithLock<T>(ISQLiteConnection connection) where T : class, new()
        {
            try
            {
                lock (connection)
                {
                    if (CheckIfTableExistsWithLock(connection, typeof(T).Name))
                    {
                        return;
                    }

                    connection.CreateTable<T>();
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to create {0} table, Error: {1}", typeof(T).Name, ex, methodName: "EnsureTableExistsWithLock");
            }
        }

        /// <summary>
        /// Returns true when Insert completes and false after logging any exception. Collections go
        /// to the generic overload below instead, because IEnumerable&lt;T&gt; is a better match
        /// for them than object.
        /// </summary>
        private static bool InsertWithLock(ISQLiteConnection connection, object item)
        {
            try
            {
                lock (connection)
                {
                    connection.Insert(item);
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to insert {0}, Error: {1}", item.GetType().Name, ex, methodName: "InsertWithLock");
            }

            return false;
        }

        /// <summary>
        /// Inserts the whole sequence with one InsertAll call inside the lock, which is also where
        /// the sequence is enumerated. The log names the collection's type, not the element type.
        /// </summary>
        private static bool InsertWithLock<T>(ISQLiteConnection connection, IEnumerable<T> items) where T : class, new()
        {
            try
            {
                lock (connection)
                {
                    connection.InsertAll(items, true);
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to insert {0}, Error: {1}", items.GetType().Name, ex, methodName: "InsertWithLock");
            }

            return false;
        }

        /// <summary>
        /// Returns false after logging when Update throws. SaveContentChannel and
        /// SaveArticleDetails pair it with a COUNT query to choose between update and insert.
        /// </summary>
        private static bool UpdateWithLock(ISQLiteConnection connection, object item)
        {
            try
            {
                lock (connection)
                {
                    connection.Update(item);
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to update {0}, Error: {1}", item.GetType().Name, ex, methodName: "UpdateWithLock");
            }

            return false;
        }

        /// <summary>
        /// Deletes by primary key value inside the lock; any error is logged and swallowed.
        /// </summary>
        private static void DeleteWithLock<T>(ISQLiteConnection connection, Object primaryKey)
            where T : class, new()
        {
            try
            {
                lock (connection)
                {
                    connection.Delete<T>(primaryKey);
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to delete {0}, Error: {1}", primaryKey.GetType().Name, ex, methodName: "DeleteWithLock");
            }
        }
        /// <summary>
        /// Deletes bookmarked Article rows by Id. A zero count is logged as an error but is not
        /// reported to the caller.
        /// </summary>
        private void DeleteBookmarkedArticleWithLock(string articleId)
        {
            try
            {
                int deletedItems;
                lock (_bookmarkedArticlesConnection)
                {
                    deletedItems = _bookmarkedArticlesConnection.Execute("Delete FROM Article WHERE Id=@ArticleId", articleId);

                }

                if (deletedItems > 0)
                {
                    Logger.InfoFormat("Deleted Article : {0} from local DB", articleId, methodName: "DeleteBookmarkedArticleWithLock");

                }
                else
                {
                    Logger.ErrorFormat("Failed to delete Article : {0} from local DB", articleId, methodName: "DeleteBookmarkedArticleWithLock");
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to delete Article {0}, Error: {1}", articleId, ex, methodName: "DeleteBookmarkedArticleWithLock");
            }
        }

        /// <summary>
        /// Holds the lock across the existence check and the read. TableExists locks the same
        /// object again, which works because Monitor locks are reentrant. Returns an empty list,
        /// never null, both when the table is missing and when the read fails.
        /// </summary>
        private static List<T> GetTableWithLock<T>(ISQLiteConnection connection) where T : class, new()
        {
            try
            {
                lock (connection)
                {
                    if (TableExists<T>(connection))
                    {
                        return connection.Table<T>().ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to get {0} table, Error: {1}", typeof(T).Name, ex, methodName: "GetTableWithLock");
            }

            return new List<T>();
        }

        /// <summary>
        /// The predicate is a Func rather than an expression, so it runs in memory over every row
        /// the table query yields instead of being turned into SQL. The empty-list behaviour
        /// matches the overload above.
        /// </summary>
        private static List<T> GetTableWithLock<T>(ISQLiteConnection connection, Func<T, bool> predicate) where T : class, new()
        {
            try
            {
                lock (connection)
                {
                    if (TableExists<T>(connection))
                    {
                        return connection.Table<T>().Where(predicate).ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to get {0} table, Error: {1}", typeof(T).Name, ex, methodName: "GetTableWithLock");
            }

            return new List<T>();
        }

        /// <summary>
        /// Checks that the table exists before taking the lock, and TableExists locks on its own.
        /// FirstOrDefault with a Func predicate also scans in memory. Null covers a missing table,
        /// no match and an error alike.
        /// </summary>
        private static T GetQueryWithLock<T>(ISQLiteConnection connection, Func<T, bool> predicate) where T : class, new()
        {
            if (!TableExists<T>(connection))
            {
                return null;
            }
            try
            {
                lock (connection)
                {
                    return connection.Table<T>().FirstOrDefault(predicate);
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to get item of type: {0}, Error: {1}", typeof(T).Name, ex, methodName: "GetQueryWithLock");
            }

            return null;
        }

        /// <summary>
        /// Runs the same sqlite_master check as CheckIfTableExistsWithLock, but with positional
        /// parameters and its own lock. Any exception is treated as the table being missing.
        /// </summary>
        private static bool TableExists<T>(ISQLiteConnection connection)
        {
            try
            {
                lock (connection)
                {
                    var tableName = typeof(T).Name;
                    int count = connection.ExecuteScalar<int>("SELECT COUNT(*) FROM sqlite_master WHERE type = ? AND name = ?", "table", tableName);
                    return count != 0;
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Error executing TableExists()", ex, methodName: "TableExists");
            }
            return false;
        }

        /// <summary>
        /// Returns default(T) on any exception, which is 0 for the int counts used here, so a
        /// failed COUNT reads as no rows.
        /// </summary>
        private static T ExecuteScalarWithLock<T>(ISQLiteConnection connection, string queryString, params object[] queryParams)
        {
            try
            {
                lock (connection)
                {
                    return connection.ExecuteScalar<T>(queryString, queryParams);
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to run ExecuteScalar, query: {0}, Error: {1}", queryString, ex, methodName: "ExecuteScalarWithLock");
            }

            return default(T);
        }

        /// <summary>
        /// Returns the number of affected rows, or 0 after logging a failure, so callers cannot
        /// tell a failure apart from a statement that matched nothing.
        /// </summary>
        private static int ExecuteWithLock(ISQLiteConnection connection, string queryString, params object[] queryParams)
        {
            try
            {
                lock (connection)
                {
                    return connection.Execute(queryString, queryParams);
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to run ExecuteScalar, query: {0}, Error: {1}", queryString, ex, methodName: "ExecuteWithLock");
            }

            return 0;
        }
    }
}
