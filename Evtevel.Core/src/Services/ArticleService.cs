/*
 * Keeps article detail entries in an in-memory list backed by the data service, and fetches
 * article content over REST when an entry is missing or due for update. GetArticleDetail tries the
 * memory list, then the database, and then, if the article host is reachable, calls
 * LoadArticleDetails. LoadArticleDetails downloads the content, renders it to HTML with content
 * ads, in-text ads and syndication, saves it and replaces the cached entry. PostInit starts three
 * repeated background tasks: a download pass, a refresh pass that drains ids queued by
 * PendRefreshArticleDetails, and a purge of old database rows. Each of the three shared lists has
 * its own lock.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Evtevel.Core.Models;
using Evtevel.Core.Utils;
using Evtevel.Plugin;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.Logger;
using Evtevel.Utils.RestClient;
using Synolor.Core.SynolorItems;

#endregion

namespace Evtevel.Core.Services
{
    public class ArticleService : IArticleService, IService
    {
        private static readonly string ClassTagName = typeof (ArticleService).Name;
        private static readonly ILog Logger = LogManager.GetLogger(ClassTagName);

        private readonly IServerService _serverService;
        /// <summary>
        /// Guards _articleDetails only; the load queue and the refresh list are locked on
        /// themselves.
        /// </summary>
        private readonly object _articleDetailsLocker = new object();
        private readonly IDataService _dataService;
        private readonly IRestService _restService;
        private readonly ISynolorService _synolorService;
        private readonly IAdsService _adsService;
        private readonly ISyndicationService _syndicationService;
        private readonly IContentService _contentService;
        private readonly IProfiler _profiler;
        private readonly IAppSettings _appSettings;
        private readonly Cirrious.MvvmCross.Plugins.Network.Reachability.IMvxReachability _reachability;
        /// <summary>
        /// Memory cache of loaded entries. Lookups, adds and replacements all happen under
        /// _articleDetailsLocker, which keeps at most one entry per ArticleId.
        /// </summary>
        private readonly List<ArticleDetail> _articleDetails;
        /// <summary>
        /// Entries whose download is in progress, matched by reference, so a different object with
        /// the same ArticleId is not seen as in flight.
        /// </summary>
        private readonly List<ArticleDetail> _articleDetailsLoadQueue;
        /// <summary>
        /// Distinct article ids waiting for the next RefreshArticleItems run.
        /// </summary>
        private readonly List<string> _articleDetailsToRefresh;

        /// <summary>
        /// Created in PostInit and left null until it runs.
        /// </summary>
        private RepeatedBackgroundTask _downloadArticlesDetailsTask;
        private RepeatedBackgroundTask _refreshArticlesDetailsTask;
        private RepeatedBackgroundTask _deleteOldArticlesDetailsTask;

        private const int
            DELETE_OLD_ARTICLES_DELAY_IN_SECONDS = 60;

        private const int
            NUMBER_OF_DAYS_TO_KEEP_ARTICLES = 10;

        public ArticleService(IRestService restService, IServerService serverService, IDataService dataService, ISynolorService synolorService, IAdsService adsService, IProfiler profiler, IAppSettings appSettings, 
                              Cirrious.MvvmCross.Plugins.Network.Reachability.IMvxReachability reachability, ISyndicationService syndicationService, IContentService contentService)
        {
            _restService = restService;
            _serverService = serverService;
            _dataService = dataService;
            _synolorService = synolorService;
            _adsService = adsService;
            _profiler = profiler;
            _appSettings = appSettings;
            _reachability = reachability;
            _syndicationService = syndicationService;
            _contentService = contentService;

            _articleDetailsLoadQueue = new List<ArticleDetail>();
            _articleDetails = new List<ArticleDetail>();

            _articleDetailsToRefresh = new List<string>();
        }

        public bool IsInit { get; private set; }

        /// <summary>
        /// Each task is created only while its field is null, so repeated calls start no duplicate
        /// tasks. The numeric arguments are 20*1000 = 20000 twice for download, 300000 and 30000
        /// for refresh, and 60*1000 = 60000 twice for deletion.
        /// </summary>
        public void PostInit()
        {
            if (_downloadArticlesDetailsTask == null)
            {
                _downloadArticlesDetailsTask = new RepeatedBackgroundTask(DownloadArticleItems, 20*1000, 20*1000);
            }
            if (_refreshArticlesDetailsTask == null)
            {
                // 5 Minutes
                _refreshArticlesDetailsTask = new RepeatedBackgroundTask(RefreshArticleItems, 5*60*1000, 30000);
            }
            if (_deleteOldArticlesDetailsTask == null)
            {
                // 60 seconds
                _deleteOldArticlesDetailsTask = new RepeatedBackgroundTask(DeleteOldArticlsDetailsFromDB, DELETE_OLD_ARTICLES_DELAY_IN_SECONDS * 1000, DELETE_OLD_ARTICLES_DELAY_IN_SECONDS * 1000);
            }
        }

        /// <summary>
        /// Nothing awaits, so this completes synchronously and returns true on every call: the
        /// first call sets IsInit, and later calls return the stored true.
        /// </summary>
        public async Task<bool> Init()
        {
            bool isInit = IsInit;
            if (IsInit)
            {
                return isInit;
            }

            IsInit = true;

            return IsInit;
        }

        /// <summary>
        /// Never returns null. With refresh false, any cached entry that has content is returned at
        /// once. With refresh true, such an entry is reloaded only when NeedUpdate is set. A new,
        /// uncached entry with no content is returned when nothing is stored or the host is
        /// unreachable.
        /// </summary>
        public async Task<ArticleDetail> GetArticleDetail(string id, bool refresh = false, bool waitLoad = false)
        {
            ArticleDetail articleDetail = GetLocalArticleDetails(id);

            if (articleDetail != null && articleDetail.ArticleContent != null)
            {
                if (!articleDetail.NeedUpdate || !refresh)
                {
                    return articleDetail;
                }
            }

            if (articleDetail == null)
            {
                articleDetail = new ArticleDetail
                {
                    ArticleId = id,
                    UpdateInterval = _serverService.ArticleContentRefreshInterval
                };
            }

            // Reachability is checked against the host of this article's own content URL.
            var hostname = _serverService.GetErss3Url(id).DnsSafeHost;
            bool isHostReachable = _reachability.IsHostReachable(hostname);
            if (!isHostReachable)
            {
                return articleDetail;
            }

            articleDetail = await LoadArticleDetails(articleDetail, waitLoad).ConfigureAwait(false);

            return articleDetail;
        }

        /// <summary>
        /// Returns the memory entry even if it has no content. On a miss it caches the database
        /// entry only when that entry has content and the content service knows the article;
        /// otherwise it returns null. The whole lookup runs under the lock, so two concurrent
        /// misses for one id cannot both add an entry.
        /// </summary>
        private ArticleDetail GetLocalArticleDetails(string id)
        {
            ArticleDetail articleDetail;
            lock (_articleDetailsLocker)
            {
                articleDetail = _articleDetails.Where(a => a.ArticleId == id).FirstOrDefault();

                if (articleDetail == null)
                {
                    articleDetail = _dataService.GetArticleDetails(id);

                    if (articleDetail == null || articleDetail.ArticleContent == null)
                    {
                        return null;
                    }

                    Article article = _contentService.GetArticle(id);
                    if (null == article)
                    {
                        return null;
                    }

                    BuildArticleDetailsFromContent(article, articleDetail);

                    articleDetail.UpdateInterval = _serverService.ArticleContentRefreshInterval;

                    _articleDetails.Add(articleDetail);
                }
            }

            return articleDetail;
        }

        /// <summary>
        /// On failure this returns the entry passed in rather than null, so callers keep the
        /// ArticleId.
        /// </summary>
        private async Task<ArticleDetail> LoadArticleDetails(ArticleDetail articleDetail, bool waitForLoad)
        {
            // Declared outside the try so the catch block can log the URL that failed.
            Uri erssArticleDetailsUri = null;

            try
            {
                var article = _contentService.GetArticle(articleDetail.ArticleId);
                // An article unknown to the content service is returned unchanged and is never
                // queued.
                if (article == null)
                    return articleDetail;

                lock (_articleDetailsLoadQueue)
                {
                    bool alreadyDownloading = _articleDetailsLoadQueue.Any(a => a == articleDetail);

                    // With waitForLoad true, an entry that is already downloading is fetched again
                    // by this caller too, without a second queue entry.
                    if (!waitForLoad && alreadyDownloading)
                    {
                        return articleDetail;
                    }

                    if (!alreadyDownloading)
                    {
                        _articleDetailsLoadQueue.Add(articleDetail);
                    }
                }

                // The check post-decrements, so the counter runs 3→2→1→0 over three failed
                // responses, and the fourth failure stops the loop: at most four requests, with no
                // pause between them. An exception from GetAsync skips the remaining attempts and
                // goes to the catch.
                int articleDetailsLoadRetryCount = 3;

                while (true)
                {
                    erssArticleDetailsUri = _serverService.GetErss3Url(articleDetail.ArticleId);

                    var articleContent = await _restService
                        .GetAsync<Synolor.Content.DomainElements.Article>(
                            erssArticleDetailsUri, new CancellationToken())
                        .ConfigureAwait(false);


                    if (articleContent != null)
                    {
                        articleDetail.ArticleContent = articleContent;
                        break;
                    }

                    if (articleDetailsLoadRetryCount-- <= 0)
                    {
                        break;
                    }
                }

                // Set even when every attempt failed, so a failed load still records an update
                // time.
                articleDetail.UpdateTime = DateTime.Now;

                // Saves when earlier rendered content exists or new content arrived. The rebuild
                // does nothing if ArticleContent is still null.
                if (!string.IsNullOrEmpty(articleDetail.Content) || articleDetail.ArticleContent != null)
                {
                    _dataService.SaveArticleDetails(articleDetail);

                    BuildArticleDetailsFromContent(article, articleDetail);
                }

                // GetRecommendedArticlesList returns an empty list, so Related ends up empty.
                List<Article> relatedArticles = await GetRecommendedArticlesList(articleDetail.ArticleId).ConfigureAwait(false);

                articleDetail.Related = relatedArticles.Select(a => a.Id).ToList();

                // The resolved URL is stored on the Article object from the content service, so
                // later loads skip this request.
                if (string.IsNullOrEmpty(article.ArticleRealUrl))
                {
                    article.ArticleRealUrl =
                        await _restService.GetRealUrlAsync(article.ArticleUrl).ConfigureAwait(false);
                }
                

                // Remove-then-add replaces any older cached object for this id, including one
                // added by GetLocalArticleDetails.
                lock (_articleDetailsLocker)
                {
                    _articleDetails.RemoveAll(a => a.ArticleId == articleDetail.ArticleId);
                    _articleDetails.Add(articleDetail);
                }

                lock (_articleDetailsLoadQueue)
                {
                    _articleDetailsLoadQueue.RemoveAll(a => a == articleDetail);
                }

                return articleDetail;
            }
            catch (Exception ex)
            {
                Logger.WarnFormat("LoadArticleDetails: App {3}, Id {0}, Uri {1}, Error {2}",
                    articleDetail.ArticleId, erssArticleDetailsUri, ex.Message, _appSettings.AppId);

                lock (_articleDetailsLoadQueue)
                {
                    _articleDetailsLoadQueue.RemoveAll(a => a == articleDetail);
                }
            }

            return articleDetail;
        }

        /// <summary>
        /// Does nothing without downloaded content. The two try blocks are separate, so a parse or
        /// content-ad failure still lets in-text ads and syndication run on the rendered HTML. Each
        /// of those two steps overwrites Content in turn, so the second works on the first one's
        /// output.
        /// </summary>
        public void BuildArticleDetailsFromContent(Article article, ArticleDetail articleDetail)
        {
            if (articleDetail == null || articleDetail.ArticleContent == null)
            {
                return;
            }

            articleDetail.Content = _synolorService.RenderContentAsHtml(article, articleDetail.ArticleContent);

            // Load Items and Ads
            try
            {
                var synolorHtmlHelper = new SynolorHtmlHelper();
                // Items are parsed from the raw body rather than the rendered HTML, and content
                // ads are applied to that parsed container.
                var container = synolorHtmlHelper.ParseHtml(articleDetail.ArticleContent.Body);

                articleDetail.Items = container;
                articleDetail.ArticleText = SynolorHtmlHelper.GetArticleText(articleDetail.Items, 1500);

                _adsService.ApplyContentAds(container);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "BuildArticleDetailsFromContent");
            }

            // Load Intext ads / Syndication ads
            try
            {
                articleDetail.Content = _adsService.ApplyIntextAds(articleDetail.Content);
                articleDetail.Content = _syndicationService.ApplyIntextSyndication(articleDetail.Content, article);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "BuildArticleDetailsFromContent");
            }
        }

        /// <summary>
        /// Removes only the memory copy; the database row stays, so the next GetLocalArticleDetails
        /// call can load it again.
        /// </summary>
        public void DeleteArticleDetails(string id)
        {
            lock (_articleDetailsLocker)
            {
                _articleDetails.RemoveAll(a => a.ArticleId == id);
            }
        }

        /// <summary>
        /// Nothing awaits, so this completes synchronously with a new empty list.
        /// </summary>
        private async Task<List<Article>> GetRecommendedArticlesList(string originalArticleId)
        {
            var list = new List<Article>();
            return list;
        }

        /// <summary>
        /// Returns false when the article host is unreachable. Otherwise it fetches each id in a
        /// locally built list, which starts empty, and returns true.
        /// </summary>
        private async Task<bool> DownloadArticleItems()
        {
            var hostname = _serverService.GetErss3Url("test-article-2527").DnsSafeHost;

            if (!_reachability.IsHostReachable(hostname))
            {
                return false;
            }

            var articleIds = new List<string>();
            foreach (var articleId in articleIds)
            {
                var articleDetail = await GetArticleDetail(articleId, true).ConfigureAwait(false);
            }

            return true;
        }

        /// <summary>
        /// Takes a snapshot of the queued ids and clears the queue under the lock, so ids queued
        /// during the run wait for the next run. Ids taken here are not queued again if the host is
        /// unreachable or a load throws.
        /// </summary>
        private async Task<bool> RefreshArticleItems()
        {
            List<string> articles;
            lock (_articleDetailsToRefresh)
            {
                if (_articleDetailsToRefresh.Count == 0)
                {
                    return false;
                }
                articles = new List<string>(_articleDetailsToRefresh);
                _articleDetailsToRefresh.Clear();
            }

            try
            {
                var hostname = _serverService.GetErss3Url("test-article-2527").DnsSafeHost;

                if (!_reachability.IsHostReachable(hostname))
                {
                    return false;
                }

                var _stop = _profiler.CreateStopwatch("RefreshArticleItems");
                Logger.InfoFormat("Refreshing {0} articles: {1}", articles.Count, string.Join(",", articles),
                    _stop != null ? _stop.ReportingTag : null);
                // Passes refresh as true, so only entries without content or with NeedUpdate set
                // are downloaded again. The 5000 delay between articles adds 20 seconds of waiting
                // for four ids.
                foreach (var articleId in articles)
                {
                    // Only refresh Article Details - Disaster chances that this will generate circular dependency
                    await GetArticleDetail(articleId, true).ConfigureAwait(false);

                    await Task.Delay(5000);
                }

                // The profiler may hand back no stopwatch, in which case timing is not logged.
                if (_stop != null)
                {
                    Logger.InfoFormat("Refresh {0} articles took {1}ms", articles.Count, _stop.Elapsed().TotalMilliseconds);
                    _stop.Stop();
                }

                return true;
            }
            catch (Exception e)
            {
                Logger.Error(e, "RefreshArticleItems");
            }

            return false;
        }

        /// <summary>
        /// Adds only ids not already queued. For example, a queue holding [a] and an input of [a,b]
        /// adds b and logs a count of 1. Null or empty input returns without logging.
        /// </summary>
        private void PendRefreshArticleDetails(List<string> articles)
        {
            if (articles == null || articles.Count == 0)
            {
                return;
            }

            var addedArticles = new List<string>();

            try
            {
                lock (_articleDetailsToRefresh)
                {
                    foreach (string article in articles)
                    {
                        if (!_articleDetailsToRefresh.Contains(article))
                        {
                            _articleDetailsToRefresh.Add(article);
                            addedArticles.Add(article);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }

            Logger.InfoFormat("Added to downloaded queue {0} articles: {1}", addedArticles.Count, string.Join(",", addedArticles));
        }

        /// <summary>
        /// Delegates to the data service with a 10-day cutoff and returns true only when at least
        /// one row was deleted. The memory cache is left as it is.
        /// </summary>
        private async Task<bool> DeleteOldArticlsDetailsFromDB()
        {
            int deleted = _dataService.DeleteOldArticlesDetails(NUMBER_OF_DAYS_TO_KEEP_ARTICLES);

            Logger.InfoFormat("Deleted {0} articles older than {1} days", deleted, NUMBER_OF_DAYS_TO_KEEP_ARTICLES);

            return deleted > 0;
        }
    }
}
