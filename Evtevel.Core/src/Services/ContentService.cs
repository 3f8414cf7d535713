/*
 * Keeps an in-memory cache of content items per channel and decides when to reload each channel
 * from the server. Items come first from memory, then from local storage through the data service,
 * and then from the server; the server results are converted into app models, cached, flattened
 * into one list and saved locally. A server-side status per channel (update dates, campaigns) is
 * compared with each cached channel to decide whether it is stale. Init loads that status and
 * subscribes to channel messages. PostInit then starts two repeated tasks, one polling the status
 * and one reloading stale cached channels, and changes are announced through the messenger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Cirrious.MvvmCross.Plugins.Messenger;
using Evtevel.Core.Converters;
using Evtevel.Core.Dtos;
using Evtevel.Core.Dtos.Server3Dtos;
using Evtevel.Core.Helper;
using Evtevel.Core.Messages;
using Evtevel.Core.Models;
using Evtevel.Core.Utils;
using Evtevel.Plugin;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.Logger;
using Synolor.Content.BasicElements;
using Synolor.Content.DomainElements;

using Article = Evtevel.Core.Models.Article;
using Channel = Synolor.Content.DomainElements.Channel;
using Video = Synolor.Content.BasicElements.Video;
using HTMLDecoder = System.Net.WebUtility;

namespace Evtevel.Core.Services
{
    public class ContentService : IContentService, IService
    {
        private static readonly string ClassTagName = typeof(ContentService).Name;
        private static readonly ILog Logger = LogManager.GetLogger(ClassTagName);

        /// <summary>
        /// Used both as the item metadata key that holds an item's original channel and as the
        /// settings key read in LoadLocalItems.
        /// </summary>
        private const string CHANNEL_ID = "channelId";

        private readonly IAppSettings _appSettings;
        private readonly IConnectivityService _connectivity;
        private readonly IDataService _dataService;
        private readonly IMvxMessenger _messenger;
        private readonly IProfiler _profiler;
        private readonly IServerService _serverService;
        private readonly ISettings _settings;
        private readonly ICampaignService _campaignService;

        /// <summary>
        /// Last known server status per channel id, replaced as a whole in Init and in
        /// CheckItemsUpdate; IsLatestContentInChannel compares the cached content against it.
        /// </summary>
        private Dictionary<int, ChannelsStatus> _channelsStatus;
        /// <summary>
        /// Both tasks are created once in PostInit and never replaced, so later PostInit calls
        /// don't restart them.
        /// </summary>
        private RepeatedBackgroundTask _itemsManagementTask;
        private RepeatedBackgroundTask _contentRefreshTask;
        private MvxSubscriptionToken _channelsMessageToken;

        /// <summary>
        /// Reset at the start of each LoadChannelItems run and filled by ConvertToIContentItem with
        /// the ids of articles whose content differs from the cached copy.
        /// </summary>
        private List<string> _changedArticles;

        /// <summary>
        /// Per-channel content, the source from which _items is rebuilt after every store.
        /// </summary>
        private readonly Dictionary<int, ContentChannel> _channelsItems;

        /// <summary>
        /// Flattened union of the items of all cached channels, rebuilt under lock whenever a
        /// channel entry is stored.
        /// </summary>
        private List<IContentItem> _items;

        /// <summary>
        /// Stays 0 until OnChannelsManagementMessageReceieved picks the first channel of the
        /// default section.
        /// </summary>
        private int _defaultChannelId;

        /// <summary>
        /// True only until the first ChannelsManagementMessage is handled, so the default channel
        /// is chosen once.
        /// </summary>
        private bool _loadDefaultChannelItems = true;

        public ContentService(IServerService serverService, IDataService dataService, IMvxMessenger messenger, IProfiler profiler, IAppSettings appSettings, IConnectivityService connectivity, ISettings settings, ICampaignService campaignService)
        {
            _serverService = serverService;
            _dataService = dataService;
            _messenger = messenger;

            _profiler = profiler;
            _appSettings = appSettings;
            _connectivity = connectivity;
            _settings = settings;
            _campaignService = campaignService;
            _items = new List<IContentItem>();
            _channelsItems = new Dictionary<int, ContentChannel>();
            _channelsStatus = new Dictionary<int, ChannelsStatus>();
        }

        public List<IContentItem> Items
        {
            // Returns a copy, so callers can enumerate it while the cache is rebuilt; a null list
            // is replaced by an empty one first.
            get { return (_items ?? (_items = new List<IContentItem>())).ToList(); }
        }

        public int GetDefaultChannelId { get { return _defaultChannelId; } }

        public List<Article> Articles
        {
            get { return _items.OfType<Article>().ToList(); }
        }

        public bool IsInit { get; private set; }

        public void AddArticle(Article article)
        {
            // The article is added only to the flattened list; the next rebuild from
            // _channelsItems replaces that list, so the added article is kept only until then.
            lock (this)
            {
                _items.Add(article);
            }
        }

        public Article GetArticle(string articleId)
        {
            // Searches all cached channels and returns the first article with the id, whichever
            // channel it came from; null when none matches.
            return _items.OfType<Article>().FirstOrDefault(a => a.Id == articleId);
        }

        public ImageGallery GetPhotoGallery(string galleryId)
        {
            return _items.OfType<ImageGallery>().FirstOrDefault(a => a.Id == galleryId);
        }

        public VideoItem GetVideoItem(string videoId)
        {
            return _items.OfType<VideoItem>().FirstOrDefault(a => a.Id == videoId);
        }

        /// <summary>
        /// Returns false when the channel is not cached or its campaign changed, and true when the
        /// server has no status for it. Otherwise it compares dates with a one-second tolerance:
        /// with a status update at 100.4s and cached content at 99.6s, 99.6 &gt;= 99.4, so the
        /// content counts as latest.
        /// </summary>
        public bool IsLatestContentInChannel(int channelId)
        {
            ContentChannel channelContent;
            if (!_channelsItems.TryGetValue(channelId, out channelContent))
            {
                return false;
            }

            ChannelsStatus status;
            if (!_channelsStatus.TryGetValue(channelId, out status))
            {
                return true;
            }

            // Both sides may be null; null equals null, so a channel with no campaign on either
            // side passes this check.
            var campaignIdFromSettings = _campaignService.CheckChannelCampaignExists(channelId);

            if (campaignIdFromSettings != channelContent.CampaignId)
            {
                return false;
            }

            if (channelContent.CampaignId == null)
            {
                return channelContent.UpdateDate >= status.UpdateDate - TimeSpan.FromSeconds(1);
            }

            // With a campaign, the date to compare is the campaign's own entry in the status, and
            // a missing entry makes the content stale.
            if (status.Campaigns == null || !status.Campaigns.ContainsKey(channelContent.CampaignId))
            {
                return false;
            }

            return channelContent.UpdateDate >= status.Campaigns[channelContent.CampaignId].UpdateDate - TimeSpan.FromSeconds(1);
        }

        /// <summary>
        /// Never calls the server. It returns the memory cache when present, else loads from local
        /// storage and caches the result, rebuilding the flat list. Returns null when neither has
        /// the channel.
        /// </summary>
        public IEnumerable<IContentItem> GetChannelItems(int channelId)
        {
            if (_channelsItems.ContainsKey(channelId))
            {
                return _channelsItems[channelId].Items;
            }

            var items = _dataService.GetContentChannel(channelId);
            if (items == null)
            {
                return null;
            }

            lock (this)
            {
                _channelsItems[channelId] = items;
                _items = _channelsItems.Values.SelectMany(i => i.Items).ToList();
            }

            return items.Items;
        }

        /// <summary>
        /// Returns true and sets IsInit only if every step succeeds; any exception is logged and
        /// gives false. The status load runs before the subscription, so the status message
        /// published here lists every channel the server returned.
        /// </summary>
        public async Task<bool> Init()
        {
            using (_profiler.StartNewStopWatcher("Content service Init"))
            {
                try
                {
                    var channelIds = await _serverService.LoadChannelsStatus();
                    if (channelIds != null)
                    {
                        _channelsStatus = channelIds.ToDictionary(ch => ch.ChannelId);

                        if (_messenger != null)
                        {
                            _messenger.Publish(new ChannelsStatusManagementMessage(this, channelIds.Select(ch => ch.ChannelId)));
                        }
                    }

                    // Keeping the token in a field holds the subscription; MvvmCross messenger
                    // subscriptions are weak by default and end once their token is collected.
                    _channelsMessageToken = _messenger.Subscribe<ChannelsManagementMessage>(OnChannelsManagementMessageReceieved);

                    // The message handler clears this flag, so in the usual order this branch runs
                    // before any default channel was chosen and loads channel 0.
                    if (_loadDefaultChannelItems)
                    {
                        await LoadChannelItems(GetDefaultChannelId).ConfigureAwait(false);
                    }


                    IsInit = true;
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, "ContentService");
                }

                return false;
            }
        }

        /// <summary>
        /// Starts from the first section in the list with order 0. It then moves to an order-0
        /// child of that section until none is left, and uses the first channel of the section it
        /// reaches. Example: A (order 0), B (order 0, parent A), C (order 1, parent A) gives A then
        /// B, and B's first channel id is used.
        /// </summary>
        private void OnChannelsManagementMessageReceieved(ChannelsManagementMessage obj)
        {
            if (_loadDefaultChannelItems)
            {
                var firstSection = obj.ChannelsSections.FirstOrDefault(s => s.SectionOrder == 0);
                if (firstSection != null)
                {
                    while (obj.ChannelsSections.Any(s => s.SectionOrder == 0 && s.SectionParentId == firstSection.SectionId))
                    {
                        firstSection = obj.ChannelsSections.FirstOrDefault(s => s.SectionOrder == 0 && s.SectionParentId == firstSection.SectionId);
                    }
                }

                if (firstSection != null && firstSection.ChannelIds.Count > 0)
                {
                    _defaultChannelId = firstSection.ChannelIds.FirstOrDefault();
                    // Not awaited; LoadChannelItems catches its own exceptions and stores the
                    // result in the caches itself.
                    LoadChannelItems(_defaultChannelId);
                }
            }

            // Cleared even when no section or channel was found, so only the first message is ever
            // used.
            _loadDefaultChannelItems = false;
        }

        /// <summary>
        /// Starts from memory or local items and replaces them with a server load when they are
        /// stale. When the reload returns null (offline or failed), the caller gets null even if
        /// local items existed.
        /// </summary>
        public async Task<IEnumerable<IContentItem>> GetLatestChannelItems(int channelId)
        {
            var items = GetChannelItems(channelId);

            if (!IsLatestContentInChannel(channelId))
            {
                items = await LoadChannelItems(channelId).ConfigureAwait(false);
            }

            return items;
        }

        /// <summary>
        /// Fetches the channel from the server and converts each item, dropping any that convert to
        /// null. It publishes the ids of changed articles, stores the channel in memory and local
        /// storage, and returns the converted items. Returns null when offline, when the server
        /// returns nothing or on any exception.
        /// </summary>
        public async Task<IEnumerable<IContentItem>> LoadChannelItems(int channelId)
        {
            if (!_connectivity.IsConnected)
            {
                return null;
            }

            try
            {
                var synolorChannel = await LoadChannelFromServer(channelId).ConfigureAwait(false);

                if (synolorChannel == null)
                {
                    return null;
                }

                // Result ignored; the call loads the locally stored channel into the cache so
                // ConvertToIContentItem can find earlier versions of articles through Items.
                GetChannelItems(channelId);

                List<IContentItem> items = new List<IContentItem>();

                this._changedArticles = new List<string>();

                foreach (var al in synolorChannel.Items)
                {
                    var item = ConvertToIContentItem(al, channelId);

                    if (item != null)
                    {
                        items.Add(item);
                    }
                }

                if (_messenger != null && (this._changedArticles.Count > 0))
                {
                    _messenger.Publish(new ArticlesChangedMessage(this, this._changedArticles));
                }

                // Uses the later of created and updated, with a missing date counted as
                // DateTime.MinValue; created 5 and updated null gives 5, created 5 and updated 8
                // gives 8.
                var createdDate = synolorChannel.CreatedDate ?? DateTime.MinValue;
                if ((synolorChannel.UpdatedDate ?? DateTime.MinValue) > createdDate)
                {
                    createdDate = synolorChannel.UpdatedDate ?? DateTime.MinValue;
                }

                string campaignId = null;
                // The key is set by LoadChannelFromServer only when the content came through the
                // campaign path.
                if (synolorChannel.Metadata != null && synolorChannel.Metadata.ContainsKey("CampaignId"))
                {
                    campaignId = synolorChannel.Metadata["CampaignId"];
                }

                var channelContent = new ContentChannel { ChannelId = channelId, Items = items, UpdateDate = createdDate, CampaignId = campaignId};

                lock (this)
                {
                    // Memory is updated before local storage is saved, so readers see the new
                    // items even if saving throws; the exception then makes this method return
                    // null.
                    _channelsItems[channelId] = channelContent;
                    _items = _channelsItems.Values.SelectMany(i => i.Items).ToList();
                }

                _dataService.SaveContentChannel(channelContent);
                return items;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "LoadChannelItems");
            }

            return null;
        }

        /// <summary>
        /// Waits 2000 before the first run of each task, except when the app id is "494" and the
        /// device is connected. The status check repeats at the server service's frequency and the
        /// stale-content refresh every 30000, both in the units RepeatedBackgroundTask takes.
        /// </summary>
        public void PostInit()
        {
            var startDelay = 2000;
            if (_appSettings.AppId == "494" && this._connectivity.IsConnected)
            {
                startDelay = 0;
            }

            if (_itemsManagementTask == null)
            {
                _itemsManagementTask = new RepeatedBackgroundTask(CheckItemsUpdate, startDelay, _serverService.ArticlesManagmentFrequency);
            }

            if (_contentRefreshTask == null)
            {
                _contentRefreshTask = new RepeatedBackgroundTask(RefreshContentInBackground, startDelay, 30000);
            }
        }

        /// <summary>
        /// Runs the same status check as the repeated task, on demand.
        /// </summary>
        public Task RefreshItemsStatus()
        {
            return CheckItemsUpdate();
        }

        private static Article ConvertContentItemToArticle(Synolor.Content.DomainElements.Article synolorArticle, int channelId, int originChannelId)
        {
            return new Article(synolorArticle, channelId, originChannelId);
        }

        private static ImageGallery ConvertContentItemToPhotoGallery(Synolor.Content.DomainElements.PhotoGallery gallery, int channelId, int originChannelId)
        {
            // Missing link, author or thumbnail become empty strings and missing dates become
            // default(DateTime); title and description are HTML-decoded.
            var galleryInfo = new GalleryInfo
            {
                Id = gallery.Id,
                ChannelId = channelId,
                OriginalChannelId = originChannelId,
                Title = HTMLDecoder.HtmlDecode(gallery.Title),
                Description = HTMLDecoder.HtmlDecode(gallery.Description),
                Url = gallery.Link != null ? gallery.Link.Url : string.Empty,
                Author = gallery.Author != null ? gallery.Author.Name : string.Empty,
                Icon = gallery.Thumbnail != null ? gallery.Thumbnail.DefaultLink.Url : string.Empty,
                Date = gallery.CreatedDate != null ? gallery.CreatedDate.GetValueOrDefault() : new DateTime(),
                Update = gallery.UpdatedDate != null ? gallery.UpdatedDate.GetValueOrDefault() : new DateTime(),
            };

            var image = new ImageGallery
            {
                Id = galleryInfo.Id,
                Info = galleryInfo,
                Images = new List<GallerySingleImage>()
            };

            return image;
        }

        private static VideoItem ConvertContentItemToVideoItem(Video video, int channelId, int originChannelId)
        {
            var videoInfo = new VideoInfo
            {
                Id = video.Id,
                ChannelId = channelId,
                OriginalChannelId = originChannelId,
                Title = HTMLDecoder.HtmlDecode(video.Title),
                Credit = video.Copyright,
                Description = HTMLDecoder.HtmlDecode(video.Description),
                PubDate = video.CreatedDate != null ? video.CreatedDate.GetValueOrDefault() : new DateTime(),
                UpdateDate = video.UpdatedDate != null ? video.UpdatedDate.GetValueOrDefault() : new DateTime(),
                Thumbnail = video.Thumbnail != null ? video.Thumbnail.DefaultLink.Url : string.Empty,
                VideoUrl = video.VideoLinks.First().Url
            };

            var newVideo = new VideoItem
            {
                Info = videoInfo
            };

            return newVideo;
        }

        /// <summary>
        /// Compares the server status with _channelsStatus and marks a channel when it is new, its
        /// date differs, its campaigns appear or disappear, or a campaign present on both sides has
        /// a new date. Campaigns present only in the new status do not mark it by themselves. The
        /// stored status is replaced, and the marked ids published, only when something was marked.
        /// Returns false on a null status or an exception.
        /// </summary>
        private async Task<bool> CheckItemsUpdate()
        {
            try
            {
                var channelIds = await _serverService.LoadChannelsStatus().ConfigureAwait(false);
                if (channelIds == null)
                {
                    return false;
                }

                var updateChannelsIds = new List<int>();

                foreach (var ch in channelIds)
                {

                    if (!_channelsStatus.ContainsKey(ch.ChannelId) || (_channelsStatus[ch.ChannelId] == null))
                    {
                        updateChannelsIds.Add(ch.ChannelId);
                        continue;
                    }
                    var existChannel = _channelsStatus[ch.ChannelId];
                    if (existChannel.UpdateDate != ch.UpdateDate)
                    {
                       updateChannelsIds.Add(ch.ChannelId);
                       continue;
                    }

                    if ((existChannel.Campaigns != null && ch.Campaigns == null) || (existChannel.Campaigns == null && ch.Campaigns != null))
                    {
                        updateChannelsIds.Add(ch.ChannelId);
                        continue;
                    }
                    
                    if (existChannel.Campaigns != null && ch.Campaigns != null)
                    {
                        foreach (var camp in ch.Campaigns)
                        {
                            if (existChannel.Campaigns.ContainsKey(camp.Key))
                            {
                                if (existChannel.Campaigns[camp.Key].UpdateDate != camp.Value.UpdateDate)
                                {
                                    updateChannelsIds.Add(ch.ChannelId);
                                    // One differing campaign is enough; break stops the campaign
                                    // loop so the channel is added once.
                                    break;
                                }
                            }
                        }
                    }
                }
                if (updateChannelsIds.Any())
                {
                    // The whole dictionary is replaced, including channels that were unchanged, so
                    // the next comparison starts from this status.
                    _channelsStatus = channelIds.ToDictionary(ch => ch.ChannelId);

                    if (_messenger != null)
                    {
                        _messenger.Publish(new ChannelsStatusManagementMessage(this, updateChannelsIds));
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "CheckItemsUpdate");
            }

            return false;
        }

        /// <summary>
        /// Returns null for unknown types and on any exception, such as non-numeric channel
        /// metadata in int.Parse; the caller then drops the item. The original channel defaults to
        /// the requested channel unless the item's metadata names another.
        /// </summary>
        private IContentItem ConvertToIContentItem(ContentItem item, int channelId)
        {
            IContentItem newItem = null;
            try
            {
                var originalChannelId = channelId;
                if (item != null && item.Metadata != null && item.Metadata.ContainsKey(CHANNEL_ID))
                {
                    originalChannelId = int.Parse(item.Metadata[CHANNEL_ID]);
                }

                if (item is Synolor.Content.DomainElements.Article)
                {
                    newItem = ConvertContentItemToArticle(item as Synolor.Content.DomainElements.Article, channelId, originalChannelId);

                    // Matches on both id and channel, so the same article cached for another
                    // channel is not reused here.
                    var existItem = Items.FirstOrDefault((IContentItem a) => ((a.Id == item.Id) && (a.ChannelId == channelId))) as Article;
                    var newRieArticle = newItem as Article;
                    var isChanged = ArticleHelper.CompareAndChangeArticle(existItem, newRieArticle);

                    // When nothing changed, the cached instance is kept in place of the new one,
                    // so state held on it, such as IsViewed, survives the reload.
                    if ((newRieArticle != null) && (existItem != null) && (isChanged == false))
                    {
                        newItem = existItem;
                    }

                    // A changed article has its stored details deleted and its id recorded for the
                    // ArticlesChangedMessage published by LoadChannelItems.
                    if (isChanged && (existItem != null))
                    {
                        _changedArticles.Add(existItem.Id);
                        _dataService.DeleteArticleDetails(existItem.Id);
                    }
                }

                if (item is PhotoGallery)
                {
                    newItem = ConvertContentItemToPhotoGallery(item as PhotoGallery, channelId, originalChannelId);
                }

                if (item is Video)
                {
                    newItem = ConvertContentItemToVideoItem(item as Video, channelId, originalChannelId);
                }
            }
            catch (Exception)
            {
                //Ignore
            }

            return newItem;
        }

        /// <summary>
        /// Reads the channel id from settings, -1 when unset, and loads it through GetChannelItems;
        /// it does nothing without settings or a data service.
        /// </summary>
        private void LoadLocalItems()
        {
            if (_settings == null || _dataService == null)
            {
                return;
            }

            var channelId = _settings.GetValue(CHANNEL_ID, -1);
            GetChannelItems(channelId);
        }

        /// <summary>
        /// Uses the campaign content when a campaign exists and the server returns it. That content
        /// is tagged with the campaign id in its metadata and reordered by viewed state. Otherwise,
        /// including when the campaign request returns null, it falls back to the channel's regular
        /// content.
        /// </summary>
        private async Task<Channel> LoadChannelFromServer(int channelId)
        {
            var synolorChannel = default(Channel);
            var campaignId = _campaignService.CheckChannelCampaignExists(channelId);
            if (!string.IsNullOrEmpty(campaignId))
            {
                synolorChannel = await _serverService.GetOptimizedChannelContent(channelId, campaignId).ConfigureAwait(false);
                if (synolorChannel != null)
                {
                    synolorChannel.Metadata = synolorChannel.Metadata ?? new Dictionary<string, string>();
                    ((ContentItem)synolorChannel).Metadata["CampaignId"] = campaignId;
                    return OrderedChannelItems(channelId, synolorChannel);
                }
            }

            return await _serverService.GetChannelContent(channelId).ConfigureAwait(false);
        }

        /// <summary>
        /// Moves viewed articles back five places, except the first item. Example: A, B (viewed),
        /// C, D get 0, 6, 2, 3 and come out as A, C, D, B. OrderBy is stable, so items with
        /// different keys keep their order.
        /// </summary>
        private Channel OrderedChannelItems(int channelId, Channel channel)
        {
            var dict = new Dictionary<ContentItem, int>();
            int index = 0;

            foreach (var item in channel.Items)
            {
                var article = Items.FirstOrDefault(a => a.Id == item.Id && a.ChannelId == channelId) as Article;
                if (article != null && article.IsViewed && index > 0)
                {
                    dict[item] = index + 5;
                }
                else
                {
                    dict[item] = index;
                }
                index++;
            }

            channel.Items = dict.OrderBy(o => o.Value).Select(o => o.Key).ToList();
            return channel;
        }

        /// <summary>
        /// Checks only channels already cached in memory and reloads the stale ones one after
        /// another. The ids are collected first because LoadChannelItems writes into
        /// _channelsItems, which cannot change while it is being enumerated.
        /// </summary>
        private async Task<bool> RefreshContentInBackground()
        {
            var channelsForUpdate = new List<int>();
            foreach (var ch in _channelsItems)
            {
                if (!IsLatestContentInChannel(ch.Key))
                {
                    channelsForUpdate.Add(ch.Key);
                }
            }

            foreach (var ch in channelsForUpdate)
            {
                await LoadChannelItems(ch).ConfigureAwait(false);
            }

            return true;
        }
    }
}
