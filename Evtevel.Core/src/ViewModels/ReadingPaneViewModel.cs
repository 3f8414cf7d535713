/*
 * Backs a swipeable article reading screen. Init builds the article list, either from the user's
 * bookmarks or from the visible articles, wraps each item in ActiveArticle, drops those without
 * access and finds the starting article. It then sets up ad banners, paywall ticking and the
 * account-driven flags. When the view reports a page change through ArticleChangedCommand, reading
 * time is logged for the outgoing article, the current article moves, and ads, paywall and in-app
 * messages are notified. A one-shot timer started from the view marks the shown article as viewed
 * after three seconds, and the stopwatch started with it feeds the reading-time events. Links open
 * another reading pane, a mail composer or a browser, and messenger subscriptions react to
 * connectivity, press-plus cancellation, restarts and Android app events.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Email;
using Cirrious.MvvmCross.Plugins.Messenger;
using Evtevel.Ads.Core;
using Evtevel.Core.Events;
using Evtevel.Core.Helper;
using Evtevel.Core.Messages;
using Evtevel.Core.Models;
using Evtevel.Core.Services;
using Cirrious.MvvmCross.ViewModels;
using Evtevel.Plugin;
using Evtevel.Plugin.CrashReports.RayGun;
using Evtevel.Plugin.Logger;
using Evtevel.Utils;
using Synolor.Core.SynolorItems;
using PCL.Net4;
using Evtevel.Plugin.Device;
using Synolor.Core.Templates;

namespace Evtevel.Core.ViewModels
{
    public class ReadingPaneViewModel : Cirrious.MvvmCross.ViewModels.MvxViewModel
    {
        /// <summary>
        /// Used as the logger name.
        /// </summary>
        private static readonly string ClassTagName = typeof (ReadingPaneViewModel).Name;
        private static readonly ILog Logger = LogManager.GetLogger(ClassTagName);

        /// <summary>
        /// Matches an e-mail address, optionally wrapped in an opening and closing anchor tag. The
        /// local part is either dot-separated runs without special characters or a quoted string,
        /// and the domain is a bracketed dotted IPv4 address or labels ending in at least two
        /// letters. IsUrlMail applies it unanchored, so a match anywhere in the string counts.
        /// </summary>
        public const string MAIL_REGEX = "(<a [^<]*>)?(([^<>()[\\]\\\\.,;:\\s@\\\"]+(\\.[^<>()[\\]\\\\.,;:\\s@\\\"]+)*)|(\\\".+\\\"))@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\])|(([a-zA-Z\\-0-9]+\\.)+[a-zA-Z]{2,}))(</a>)?";
        /// <summary>
        /// Optional; stays null when no crash report service is registered, which is why every Send
        /// call is guarded.
        /// </summary>
        private ICrashReportService _crashRepotService;
        private List<SyndicationUnit> _syndicationUnits;
        private ActiveArticle _currentArticle;
        /// <summary>
        /// Article the viewed countdown was last started for; SetIsViewedTimer does not restart the
        /// countdown while CurrentArticle is still this article.
        /// </summary>
        private ActiveArticle _timerSetArticle;
        /// <summary>
        /// Pager items, null until Init fills them; PreviousArticle, NextArticle, ArticleChanged
        /// and OpenLink read the list directly, so they expect Init to have run.
        /// </summary>
        private List<ActiveArticle> _articles;
        private MvxSubscriptionToken _closeMessageToken;
        private readonly IFactoryService _factoryService;
        private SynolorApplication _appAttributes;
        private MvxCommand _getToolTip;
        private MvxCommand _clickToolTip;
        /// <summary>
        /// Null whenever no countdown is pending; ClearIsViewedTimer disposes it and sets it back
        /// to null.
        /// </summary>
        private PCLTimer _isViewedTimer;
        private MvxCommand _startViewedTimer;
        private const int ISVIEWEDTIMER = 3000; //time in milliseconds before it considers it to be viewed
        MvxCommand<int> _articleChanged;
        MvxTrackingCommand<ISynolorItem> _openLinkCommand;
        MvxTrackingCommand<UrlSource> _openSyndicationLinkCommand;
        /// <summary>
        /// Started in SetIsViewedTimer and read by LogReadingTime; while it is null, no reading
        /// time is logged.
        /// </summary>
        private Stopwatch _readingTime;
        private Dictionary<AdsInventory, Banner> _banners;
        private ToolTip _toolTip;
        private BookmarkedActionResult _lastBookmarkedActionResult;
        /// <summary>
        /// Messenger subscriptions last only as long as their tokens are referenced, so each token
        /// is kept in a field for the view model's lifetime.
        /// </summary>
        private MvxSubscriptionToken _connectivityToken;
        private MvxSubscriptionToken _pressPlusCanceled;
        private MvxSubscriptionToken _systemOpenMessage;
        private MvxSubscriptionToken _systemMessage;
        private IMvxCommand _fontSizeChangedCommand;
        private bool _shouldHideActionBar = true;
        private IMvxCommand _clearViewedTimer;
        private bool _hasConnectivityProblems;

        private ArticleOrigin _origin;


        /// <summary>
        /// Resolves the optional crash reporter and subscribes to messages: the restart message is
        /// handled on a thread-pool thread, the others on the main thread.
        /// </summary>
        public ReadingPaneViewModel(IFactoryService factoryService)
        {
            Mvx.TryResolve(out _crashRepotService);

            _factoryService = factoryService;
            _connectivityToken = Services.Messenger.SubscribeOnMainThread<ConnectivityMessage>(OnConnectivityChanged);
            _pressPlusCanceled = Services.Messenger.SubscribeOnMainThread<PressPlusCanceledMessage>(OnPressPlusCanceled);
            _closeMessageToken = Services.Messenger.SubscribeOnThreadPoolThread<RestartAppMessage>(OnCloseMessageReceived);

            // Only Android listens for system app events; on other platforms both tokens stay
            // null.
            if (Services.DeviceInfo.DeviceOs == DeviceOS.Android)
            {
                // Both subscriptions share one handler that takes the base SystemEventMessage; the
                // open message converts to it, which the cast inside the handler relies on.
                _systemMessage = Services.Messenger.SubscribeOnMainThread<SystemOpenEventMessage>(OnSystemMessageRecieved);
                _systemOpenMessage = Services.Messenger.SubscribeOnMainThread<SystemEventMessage>(OnSystemMessageRecieved);
            }

            // -1 stands for "no starting article"; InitialArticle returns null for it.
            InitialArticleIndex = -1;
        }

        public List<SyndicationUnit> SyndicationUnits
        {
            get { return _syndicationUnits; }
            set
            {
                _syndicationUnits = value;
                RaisePropertyChanged(() => SyndicationUnits);
            }
        }

        public int InitialArticleIndex { get; set; }

        private IFactoryService Services
        {
            get { return _factoryService; }
        }

        public Dictionary<AdsInventory, Banner> Banners
        {
            get { return _banners; }
            // TopBanner is computed from this dictionary, so its change is raised here as well.
            set
            {
                _banners = value;
                RaisePropertyChanged(() => Banners);
                RaisePropertyChanged(() => TopBanner);
            }
        }

        public ToolTip ToolTip
        {
            get { return _toolTip; }
            set
            {
                _toolTip = value;

                // A null tooltip is stored, but bindings are not told about the change.
                if(_toolTip != null)
                    RaisePropertyChanged("ToolTip");
            }
        }

        public bool IsBreakingNewsReadingPane { get; set; }

        public bool NeedReloadPage { get; set; }

        public SynolorApplication ApplicationAttributes
        {
            get { return _appAttributes; }
            set
            {
                _appAttributes = value;
                RaisePropertyChanged(() => ApplicationAttributes);
            }
        }

        public Banner TopBanner
        { get { return Banners == null ? null : Banners[AdsInventory.reading_pane_top]; } }
        public Banner BottomBanner
        { get { return Banners[AdsInventory.reading_pane_bottom]; } }

        public bool ShowLike { get; set; }

        public bool IsBookmarksReadingPane { get; private set; }

        public bool ShouldHideActionBar
        {
            get { return _shouldHideActionBar; }
            set
            {
                _shouldHideActionBar = value;
                RaisePropertyChanged(() => ShouldHideActionBar);
            }
        }

        public BookmarkedActionResult LastBookmarkedActionResult
        {
            get { return _lastBookmarkedActionResult; }
            set
            {
                _lastBookmarkedActionResult = value;
                RaisePropertyChanged(() => LastBookmarkedActionResult);
            }
        }

        /// <summary>
        /// Raises the names "WarmStart" and "AppClosed", which are not real properties, as signals
        /// the view can observe. A warm-start open raises WarmStart, and a message whose Event is
        /// AppClosed raises AppClosed; one message can raise both.
        /// </summary>
        private void OnSystemMessageRecieved(SystemEventMessage systemMessage)
        {
            var msg = systemMessage as SystemOpenEventMessage;
            if (msg != null)
            {
                SystemOpenEventMessage ssystemOpenMessage = msg;
                if (ssystemOpenMessage.StartMode == AppStartMode.WarmStart)
                {
                    RaisePropertyChanged("WarmStart");
                }
            }
            if (systemMessage.Event.Equals(EventNames.AppClosed))
            {
                RaisePropertyChanged("AppClosed");
            }
        }

        private void OnCloseMessageReceived(RestartAppMessage msg)
        {
            // Runs on a thread-pool thread, as the subscription asks.
            Close(this);
        }

        /// <summary>
        /// Navigation entry point. The article list and current article are set up first, because
        /// InitAds targets ads with the current article's channel. The paywall check runs before
        /// the current article is ticked.
        /// </summary>
        public void Init(string articleId, bool isBookmarksReadingPane = false, bool isBreakingNewsReadingPane = false, string origin = "")
        {
            if (_factoryService == null || !_factoryService.IsInit)
            {
                // Without a ready factory nothing is set up, so Items, Banners and CurrentArticle
                // stay null.
                Logger.Error("Reading pane view model - init() - _factoryService is null or not inited.");
                
                if (_crashRepotService != null)
                {
                    var ex = new Exception("Reading pane view model - init() - _factoryService is null or not inited.");
                    _crashRepotService.Send(ex);
                }

                return;
            }

            SetOrigin(origin);

            IsBreakingNewsReadingPane = isBreakingNewsReadingPane;
            IsBookmarksReadingPane = isBookmarksReadingPane;

            // Seeds the connectivity flag. When the device is connected, the setter raises nothing
            // (false to false); when it is disconnected, the setter raises the false-to-true
            // change.
            var isDisconnected = !Services.Connectivity.IsConnected;
            HasConnectivityProblems = isDisconnected;

            ApplicationAttributes = Services.SynolorService.ApplicationAttributes;

            if (IsBookmarksReadingPane)
            {
                InitBookMarkedArticles(articleId);
            }
            else
            {
                InitArticles(articleId);
            }

            // On Android tablets the PressPlussViewWillBlocked setting is reset to false each time
            // the pane is initialised.
            if (_factoryService.Settings != null && _factoryService.DeviceInfo != null &&
                _factoryService.DeviceInfo.DeviceOs == DeviceOS.Android &&
                _factoryService.DeviceInfo.DeviceType == DeviceType.Tablet)
            {
                _factoryService.Settings.AddOrUpdateValue("PressPlussViewWillBlocked", false);
            }

            InitAds();

            // The open-item ad event and the in-app message event fire only while the paywall
            // reports ticks left; the current article is ticked either way, after this check.
            if (Services.Paywall.IsTicksLeft())
            {
                Services.AdsService.HandleEvent(AdsEvent.OpenItem);
                Services.InAppMessagesService.HandleEvent(EventNames.ArticleSelected);
            }
            // CurrentArticle can still be null here, when the starting article was filtered out or
            // not found.
            Services.Paywall.TickContent(CurrentArticle);

            if (_factoryService.AccountInfoService.AccountInfo != null)
            {
                this.ShowLike = _factoryService.AccountInfoService.AccountInfo.FacebookOn;
            }
            else
            {
                // Missing account info leaves ShowLike at false and is reported.
                Logger.Error("Reading pane view model - init() - AccountInfo is null.");
                
                if (_crashRepotService != null)
                {
                    var ex = new Exception("Reading pane view model - init() - AccountInfo is null.");
                    _crashRepotService.Send(ex);
                }
            }

            if (_factoryService.SyndicationService.SyndicationUnits != null)
            {
                // ToList copies the values, so later changes to the service's dictionary do not
                // show up here.
                SyndicationUnits = _factoryService.SyndicationService.SyndicationUnits.Values.ToList();
            }
            else
            {
                Logger.Error("Reading pane view model - init() - SyndicationUnits is null/not inited yet.");
            }
        }

        private void SetOrigin(string origin)
        {
            // Parsing ignores case, so "readingpane" gives ReadingPane, and an empty or unknown
            // name gives Unknown. Enum.TryParse also accepts numeric strings, which parse even
            // when no member has that value.
            if (!Enum.TryParse(origin, true, out _origin))
            {
                _origin = ArticleOrigin.Unknown;
            }
        }

        public List<ActiveArticle> Items
        {
            get { return _articles; }
            set
            {
                _articles = value;
                RaisePropertyChanged(() => Items);
            }
        }

        public ActiveArticle InitialArticle
        {
            get
            {
                // The bounds check turns the -1 sentinel, or an index past the list, into null.
                if (_articles == null || InitialArticleIndex < 0 || InitialArticleIndex >= _articles.Count)
                    return null;
                return _articles[InitialArticleIndex];
            }
        }

        public ActiveArticle PreviousArticle
        {
            get
            {
                // For the first article idx is -1, so the result is null; when the current article
                // is not in the list, IndexOf gives -1 and idx becomes -2, also null.
                int idx = _articles.IndexOf(_currentArticle) - 1;
                var ret = idx >= 0 ? _articles[idx] : null;

                if (ret != null)
                {
                    var details = ret.ArticleDetails;
                }

                return ret;
            }
        }

        public ActiveArticle CurrentArticle
        {
            get { return _currentArticle; }
            set
            {
                // Assigning the same article again does nothing. A different one cancels any
                // pending viewed countdown and raises both neighbours, since they are computed
                // from the current article.
                if (value != _currentArticle)
                {
                    _currentArticle = value;
                    ClearIsViewedTimer();

                    RaisePropertyChanged(() => PreviousArticle);
                    RaisePropertyChanged(() => CurrentArticle);
                    RaisePropertyChanged(() => NextArticle);
                }
            }
        }

        public ActiveArticle NextArticle
        {
            get
            {
                // When the current article is missing, IndexOf gives -1, so idx is 0 and the first
                // article comes back; after the last article idx equals Count and the result is
                // null.
                int idx = _articles.IndexOf(_currentArticle) + 1;
                var ret = idx < _articles.Count ? _articles[idx] : null;

                if (ret != null)
                {
                    var details = ret.ArticleDetails;
                }

                return ret;
            }
        }

        public bool UseComment
        {
            get
            {
                // Comments need account info with Disqus switched on and a non-empty forum URL.
                return _factoryService.AccountInfoService.AccountInfo != null &&
                       _factoryService.AccountInfoService.AccountInfo.DisqusOn &&
                       !String.IsNullOrEmpty(_factoryService.AccountInfoService.AccountInfo.DisqusForumUrl);
            }
        }

        public bool EnableBookmarks
        {
            get
            {
                // Missing account info disables bookmarks and logs a warning.
                if (Services.AccountInfoService == null ||
                    Services.AccountInfoService.AccountInfo == null)
                {
                    Logger.Warn("Could not retrieve account information!");
                    return false;
                }

                return Services.AccountInfoService.AccountInfo.EnableBookmarks;
            }
        }

        public bool IsCurrentArticleBookmarked
        {
            get { return CurrentArticle != null && CurrentArticle.IsBookmarkedArticle; }
            // Writes through to the current article; it stores and raises nothing when there is no
            // current article.
            private set
            {
                if (CurrentArticle != null)
                {
                    CurrentArticle.IsBookmarkedArticle = value;
                    RaisePropertyChanged(() => IsCurrentArticleBookmarked);
                }
            }
        }

        /// <summary>
        /// Wraps each article with a comments command for its own id, stamps every article with the
        /// breaking-news channel on the breaking-news pane, then keeps only those HasAccess
        /// accepts. An exception thrown before the assignment leaves _articles as it was (null on a
        /// first Init); all exceptions are logged and swallowed.
        /// </summary>
        private void InitArticles(string initalArticleId)
        {
            try
            {
                var articles = GetArticleList(initalArticleId);
                
                _articles = articles.Select(article =>
                    { var aa = new ActiveArticle(Services, article, IsBookmarksReadingPane);
                        aa.OpenCommentsCommand = new MvxTrackingCommand(EventNames.CommentsOpened, aa, AppSocialNetworks.Comments, () => ShowViewModel<CommentsViewModel>(new { articleId = article.Id }));
                        if (IsBreakingNewsReadingPane)
                            aa.SetChannel(new Channel()
                            {
                                Name = Services.ChannelManagementService.BreakingNewsDto.title,
                                Id = Services.ChannelManagementService.BreakingNewsDto.CategoryId
                            });
                        return aa;
                    })
                    .Where(art => art.HasAccess()).ToList();

                // Runs after filtering, so the index refers to the filtered list; a starting
                // article without access leaves the index at -1.
                InitArticleIndex(initalArticleId);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "InitArticles");
            }
        }

        /// <summary>
        /// Reuses the user's bookmarked ActiveArticle instances, filtered by access, in a new list,
        /// and gives each one a comments command bound to its item id.
        /// </summary>
        private void InitBookMarkedArticles(string initalArticleId)
        {
            try
            {
                _articles = new List<ActiveArticle>(Services.UserService.BookMarkedArticles.Where(a => a.HasAccess()));

                foreach (var art in _articles)
                {
                    art.OpenCommentsCommand = new MvxTrackingCommand(EventNames.CommentsOpened, art, AppSocialNetworks.Comments, () => ShowViewModel<CommentsViewModel>(new { articleId = art.TheItem.Id }));
                }

                InitArticleIndex(initalArticleId);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "InitBookMarkedArticles");
            }
        }

        /// <summary>
        /// Chooses the raw list behind the pager. An empty visible list defers to
        /// GetReloadedArticleList. A starting article that is not visible switches to its whole
        /// channel. Otherwise the visible list is deduplicated, keeping the starting article in
        /// place of any same-titled duplicates.
        /// </summary>
        private IEnumerable<Article> GetArticleList(string initialArticleId)
        {
            if (!Services.UserService.VisibleArticles.Any())
            {
                return GetReloadedArticleList(initialArticleId);
            }

            var articlesRaw = Services.UserService.VisibleArticles.ToList();
            var initialArticle = articlesRaw.FirstOrDefault(a => a.Id == initialArticleId);
            // If the starting article cannot be fetched, or its channel has no items, this falls
            // through to the visible list, where the starting id is absent and InitArticleIndex
            // finds nothing.
            if (initialArticle == null)
            {
                var art = Services.ContentService.GetArticle(initialArticleId);
                if (art != null)
                {
                    var channelItems = Services.ContentService.GetChannelItems(art.ChannelId);
                    if (channelItems != null)
                    {
                        // OfType drops channel items that are not articles.
                        return channelItems.OfType<Article>();
                    }
                }
            }

            // Duplicates are judged by ArticleComparer; Distinct keeps the first of each group in
            // the original order.
            var articles = articlesRaw.Distinct(new ArticleComparer()).ToList();

            // Example: visible [A1 titled "T", B, A2 titled "T"], starting at A2, with the
            // comparer treating A1 and A2 as equal. Distinct gives [A1, B], so A2 is missing. A1
            // sits at index 0, every "T" article is removed, leaving [B], and A2 is inserted at 0,
            // giving [A2, B].
            if (initialArticle != null && articles.All(a => a.Id != initialArticleId))
            {
                var articleWithSameTitle = articles.FirstOrDefault(a => a.Title == initialArticle.Title);
                if (articleWithSameTitle != null)
                {
                    var index = articles.IndexOf(articleWithSameTitle);
                    articles.RemoveAll(a => a.Title == initialArticle.Title);
                    articles.Insert(index, initialArticle);
                }
            }
            

            return articles;
        }

        /// <summary>
        /// Returns the matching bookmarked articles, or else a list holding the fetched article, or
        /// an empty list when the fetch fails.
        /// </summary>
        private IEnumerable<Article> GetReloadedArticleList(string initialArticleId)
        {
            //first maybe we are in the bookmarks channel and trying to reload a bookmarked article
            if (Services.UserService.CurrentChannel.IsBookmarksChannel)
            {
                var articles = Services.DataService.LoadBookmarksChannel();

                if (articles != null)
                {
                    // Keeps only the entries whose id equals the starting id; if none match, the
                    // content-service lookup below is used instead.
                    articles = articles.Where(a => a.Id.Equals(initialArticleId)).ToList();
                }

                if (articles != null && articles.Any())
                {
                    return articles;
                }
            }

            var articlesRaw = new List<Article>();
            var article = Services.ContentService.GetArticle(initialArticleId);
            if (article != null)
            {
                articlesRaw.Add(article);
            }

            return articlesRaw;
        }

        /// <summary>
        /// Targeting is updated first, from the current article the list setup has chosen. _banners
        /// is assigned directly, so no change is raised for Banners or TopBanner. On failure the
        /// error is logged and reported with an AdInit tag, and the banners stay as they were.
        /// </summary>
        private void InitAds()
        {
            try
            {
                UpdateAdsServiceTargetingParams();

                _banners = new Dictionary<AdsInventory, Banner>
                {
                    {AdsInventory.reading_pane_top, new Banner(Services.AdsService, AdsInventory.reading_pane_top)},
                    {
                        AdsInventory.reading_pane_bottom,
                        new Banner(Services.AdsService, AdsInventory.reading_pane_bottom)
                    },
                    {AdsInventory.longform, new Banner(Services.AdsService, AdsInventory.longform)},
                    {AdsInventory.reading_pane_middle, new Banner(Services.AdsService, AdsInventory.reading_pane_middle)},
                    {
                        AdsInventory.push_plus_episode_break,
                        new Banner(Services.AdsService, AdsInventory.push_plus_episode_break)
                    }
                };
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Reading pane view model - could not init ads: {0}", ex);

                if (_crashRepotService != null)
                {
                    var e = new Exception("Reading pane view model - could not init ads.");
                    _crashRepotService.Send(e, new List<string> { "AdInit" });
                }
            }
        }

        private void InitArticleIndex(string articleId)
        {
            // Resets to -1 first, so a missing id leaves the index at -1 and the current article
            // unchanged.
            InitialArticleIndex = -1;
            foreach (var activeArticle in _articles.Where(activeArticle => activeArticle.TheItem.Id.Equals(articleId)))
            {
                InitialArticleIndex = _articles.IndexOf(activeArticle);
                // Writes the field directly, bypassing the CurrentArticle setter, so nothing is
                // raised and no timer is cleared.
                _currentArticle = activeArticle;
                break;
            }
        }

        public IMvxCommand ToggleBookmarkedArticleCommand
        {
            // A new command is built on every read and tracks the article that is current at that
            // moment.
            get { return new MvxTrackingCommand(EventNames.ArticleBookmark, CurrentArticle, null, ToggleLocalDbArticle); }
        }


        private void ReportAdsServiceAndGoBack()
        {
            // Reports the swipe to ads, then goes back through the tracked command.
            Services.AdsService.HandleEvent(AdsEvent.SwipeHorizontalReadingPane);
            GoBackCommand.Execute();
        }

        public IMvxCommand ReportAdsServiceAndGoBackCommand
        {
            get { return new MvxCommand(ReportAdsServiceAndGoBack); }
        }

        public IMvxCommand GoBackCommand
        {
            get
            {
                                // Read when the command is built; the channel name, or an empty
                                // string when the article, channel or name is missing, is passed
                                // as the tracking value.
                                var channelId = CurrentArticle != null && CurrentArticle.Channel != null && CurrentArticle.Channel.Name != null ? CurrentArticle.Channel.Name : string.Empty;
                return new MvxTrackingCommand(EventNames.ReadingPaneClosed, CurrentArticle, channelId, DoGoBack); 
            }
        }

        public IMvxCommand ArticleChangedCommand
        {
            // Cached so bindings always get the same instance; the argument is the pager position.
            get { return _articleChanged ?? (_articleChanged = new MvxCommand<int>(ArticleChanged)); }
        }

        public IMvxCommand FontSizeChangedCommand
        {
            get
            {
                return _fontSizeChangedCommand ??
                       (_fontSizeChangedCommand = new MvxTrackingCommand<FontSizeChangedArgs>(EventNames.FontSizeChanged, args => { }));
            }
        }

        public IMvxCommand OpenLinkCommand
        {
            get { return _openLinkCommand ?? (_openLinkCommand = new MvxTrackingCommand<ISynolorItem>(EventNames.LinkClicked, OpenLink)); }
        }

        public IMvxCommand OpenSyndicationLinkCommand
        {
            // Builds the same tracked-command wrapper as OpenLinkCommand, but for syndication link
            // sources; both end in OpenLink(string).
            get { return _openSyndicationLinkCommand ?? (_openSyndicationLinkCommand = new MvxTrackingCommand<UrlSource>(EventNames.SyndicationLinkClicked, OpenLink)); }
        }

        public void ToggleLocalDbArticle()
        {
            // Without a current article there is nothing to toggle and nothing is published.
            if (CurrentArticle == null)
            {
                return;
            }

            if (CurrentArticle.IsBookmarkedArticle)
            {
                UnBookmarkArticle();
            }
            else
            {
                BookmarkArticle();
            }

            // Publishes the state after the toggle, so a failed bookmark publishes false.
            Services.Messenger.Publish(new BookmarksMessage(this, CurrentArticle.TheItem.Id, CurrentArticle.IsBookmarkedArticle));
        }

        public void ReportVideoStarted(string articelID, string videoUrl)
        {
            Services.EventsService.LogVideosEvent(EventNames.VideoStarted, articelID, videoUrl);
        }

        private void BookmarkArticle()
        {
            // The stored bookmark is a deep copy with IsViewed cleared, so the live item's viewed
            // flag is left untouched.
            var copyArticle = ReflectionUtils.DeepCopyObject(CurrentArticle.TheItem);
            copyArticle.IsViewed = false;

            var copyActiveArticle = new ActiveArticle(Services, copyArticle, true);

            // On the breaking-news pane the articles got their channel from SetChannel, so the
            // copy is given the same channel.
            if (IsBreakingNewsReadingPane)
            {
                copyActiveArticle.SetChannel(CurrentArticle.Channel);
            }

            // On failure the live article stays unbookmarked and the result reports AddedFailed.
            if (!Services.DataService.BookmarkArticle(copyActiveArticle))
            {
                Logger.ErrorFormat("Failed bookmarking aid {0} in local db", CurrentArticle.TheItem.Id);
                LastBookmarkedActionResult = BookmarkedActionResult.AddedFailed;
            }
            else
            {
                CurrentArticle.IsBookmarkedArticle = true;
                copyActiveArticle.IsBookmarkedArticle = true;
                Services.UserService.AddArticleToBookMarkedArticles(copyActiveArticle);
                Logger.InfoFormat("Bookmarked aid {0} in local db", CurrentArticle.TheItem.Id);
                LastBookmarkedActionResult = BookmarkedActionResult.AddedSuccess;
            }

            // Raises the change so bindings see the outcome of either branch.
            IsCurrentArticleBookmarked = CurrentArticle.IsBookmarkedArticle;
        }

        private void UnBookmarkArticle()
        {
            BookmarksHelper.Instance.UnBookmarkArticle(CurrentArticle, Services);
            // The flag is read back from the current article after the helper runs, and Removed is
            // reported in every case.
            IsCurrentArticleBookmarked = CurrentArticle.IsBookmarkedArticle;
            LastBookmarkedActionResult = BookmarkedActionResult.Removed;
        }

        private void DoGoBack()
        {
            // Records the article being left with the user service, then logs reading time and
            // cancels any countdown before closing.
            if (Services != null && Services.UserService != null && _currentArticle != null && _currentArticle.TheItem != null)
            {
                Services.UserService.CurrentArticleId = _currentArticle.TheItem.Id;
            }

            LogReadingTime();

            ClearIsViewedTimer();

            Close(this);
        }

        private void UpdateAdsServiceTargetingParams()
        {
            // Ads are targeted by channel name, or by an empty string when there is no current
            // article or channel.
            var channelId = _currentArticle != null && _currentArticle.Channel != null
                ? _currentArticle.Channel.Name
                : String.Empty;

            Services.AdsService.UpdateTargetingParams(channelId, _currentArticle != null ? _currentArticle.TheItem : null);
        }

        /// <summary>
        /// Handles a page change reported by the view.
        /// </summary>
        private void ArticleChanged(int position)
        {
            // Positions at or past Count are logged and ignored.
            if (Items.Count <= position)
            {
                Logger.ErrorFormat("Article position is higher than current items: Items.Count={0} ,position={1}", Items.Count.ToString(), position.ToString());
                return;
            }

            ActiveArticle CurrenetArticle = this.Items[position];

            // The same page reported again changes nothing and logs nothing.
            if (this.CurrentArticle == CurrenetArticle)
            {
                return;
            }

            // The origin becomes ReadingPane before the time is logged, so the outgoing article's
            // reading time is already reported with that origin, and so is every later swipe.
            this._origin = ArticleOrigin.ReadingPane;
            LogReadingTime();
            // Going through the setter clears the viewed timer; _readingTime keeps running until
            // the view starts the timer for the new page.
            this.CurrentArticle = CurrenetArticle;

            Services.UserService.CurrentArticleId = CurrenetArticle.TheItem.Id;
            Services.EventsService.LogArticleEvent(EventNames.ArticleChanged, CurrenetArticle);

            // As in Init, the ad event depends on the paywall check, which runs before the new
            // article is ticked.
            if (Services.Paywall.IsTicksLeft())
            {
                Services.AdsService.HandleEvent(AdsEvent.SwipeHorizontalReadingPane);
            }
            Services.Paywall.TickContent(CurrenetArticle);

            UpdateAdsServiceTargetingParams();
            Services.InAppMessagesService.HandleEvent(EventNames.ArticleChanged);

            if (_currentArticle != null && _currentArticle.Channel != null)
            {
                // Placeholders 2 and 3 are the channel id and name; 0 and 1 are the article id and
                // URL.
                Logger.InfoFormat("Current channel is {2}, {3}; article is {0}, {1}", _currentArticle.TheItem.Id,
                    _currentArticle.TheItem.ArticleUrl, _currentArticle.Channel.Id, _currentArticle.Channel.Name);
            }
        }

        public void GetToolTip()
        {
            this.ToolTip = this.Services.ToolTipService.RequestTipFor(ScreenTypes.ReadingPane);

        }

        public IMvxCommand GetToolTipCommand
        {
            get
            {
                // Created on first read and reused afterwards.
                this._getToolTip = this._getToolTip ?? new MvxCommand(() => 
                {
                    this.GetToolTip(); 
                });

                return this._getToolTip;

            }
        }

        public IMvxCommand ClickToolTipCommand
        {
            get
            {
                this._clickToolTip = this._clickToolTip ?? new MvxCommand(() => 
                {
                    this._factoryService.ToolTipService.ToolTipClick(); 
                });

                return this._clickToolTip;

            }
        }

        public IMvxCommand StartViewedTimerCommand
        {
            get
            {
                // Created on first read; the view runs it to start the viewed countdown and the
                // reading stopwatch.
                this._startViewedTimer = this._startViewedTimer ?? new MvxCommand(() =>
                {
                    SetIsViewedTimer();
                });

                return this._startViewedTimer;
            }
        }

        public IMvxCommand ClearViewedTimerCommand
        {
            get
            {
                // Created on first read; the view runs it to cancel a pending viewed countdown.
                this._clearViewedTimer = this._clearViewedTimer ?? new MvxCommand(() =>
                {
                    ClearIsViewedTimer();
                });

                return this._clearViewedTimer;
            }
        }

        private void OpenLink(UrlSource urlSource)
        {
            OpenLink(urlSource.Url);
        }

        private void OpenLink(ISynolorItem item)
        {
            // Items that are not hyperlinks are ignored.
            var link = item as SynolorHyperlink;
            if (link != null)
            {
                OpenLink(link.Uri);
            }
        }

        /// <summary>
        /// Mail links go to the composer. A link to an article already in the pager opens a new
        /// reading pane on it with ReadingPane origin. Otherwise the content service's articles are
        /// searched by URL, and if nothing matches, the browser opens.
        /// </summary>
        private void OpenLink(string uri)
        {
            if (uri.StartsWith("mailto:"))
            {
                string mailTo = uri.Remove(0, 7);
                SendMailTo(mailTo);
                return;
            }
            // A bare address, or one inside an anchor tag, is passed to the composer unchanged.
            if (IsUrlMail(uri))
            {
                SendMailTo(uri);
                return;
            }

            var articles =
                Items.Select(a => a.TheItem).Where(a => a.ArticleUrl == uri).ToList();

            if (articles.Any())
            {
                ShowViewModel<ReadingPaneViewModel>(
                    new { articleId = articles.First().Id, origin = ArticleOrigin.ReadingPane });
            }
            else
            {
                var items =
                    Services.ContentService.Articles.Where(a => a.ArticleUrl == uri).ToList();

                if (items.Any())
                {
                    ShowViewModel<ReadingPaneViewModel>(
                        new { articleId = items.First().Id, origin = ArticleOrigin.ReadingPane });
                }
                else
                {
                    // Without a current article or its channel, the browser gets no section name,
                    // as in GoBackCommand.
                    ShowViewModel<BrowserViewModel>(
                        new { url = uri, senderEvent = EventNames.BrowserOpened, currentSection = _currentArticle != null && _currentArticle.Channel != null ? _currentArticle.Channel.Name : string.Empty });
                }
            }
        }

        /// <summary>
        /// The composer is resolved on each call; when none is registered, the call returns
        /// silently.
        /// </summary>
        private static void SendMailTo(string mailTo)
        {
            IMvxComposeEmailTask task;
            Mvx.TryResolve(out task);

            if (task == null)
            {
                return;    
            }

            try
            {
                mailTo = Uri.UnescapeDataString(mailTo);
                // Only the recipient is filled; cc, subject and body are empty, and the HTML flag
                // is set. Unescaping or composing errors are logged and swallowed.
                task.ComposeEmail(mailTo, String.Empty, String.Empty, String.Empty, true);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "SendMailTo");
            }
        }

        private bool IsUrlMail(string url)
        {
            // A new Regex is built on each call.
            var reg = new Regex(MAIL_REGEX);
            return reg.IsMatch(url);
        }

        private void OnConnectivityChanged(ConnectivityMessage obj)
        {
            HasConnectivityProblems = !obj.IsConnected;
        }

        private void OnPressPlusCanceled(PressPlusCanceledMessage obj)
        {
            // Takes the same exit path as the back command, but without its tracking event.
            DoGoBack();
        }

        /// <summary>
        /// Called when connectivity returns; it reads the current article's ArticleDetails and
        /// discards the value, so it expects a current article.
        /// </summary>
        private void CheckServices()
        {
            var articleDetail = _currentArticle.ArticleDetails;
        }

        /// <summary>
        /// The countdown starts only when grey-out is enabled, the article is not already viewed
        /// and it differs from the last article timed. The stopwatch restarts on every call with a
        /// current item.
        /// </summary>
        private void SetIsViewedTimer()
        {
            if (CurrentArticle != null && CurrentArticle.TheItem != null)
            {
                if (_factoryService.AccountInfoService.EnableGreyOut &&
                    CurrentArticle != _timerSetArticle && !CurrentArticle.TheItem.IsViewed)
                {
                    ClearIsViewedTimer();
                    _timerSetArticle = CurrentArticle;
                    // A due time of 3000 ms with period Timeout.Infinite makes the timer fire
                    // once.
                    _isViewedTimer = new PCLTimer(() => SaveArticleAfterBeingViewed(null), null, ISVIEWEDTIMER,
                        Timeout.Infinite);
                }

                _readingTime = Stopwatch.StartNew();
            }
        }

        /// <summary>
        /// Marks the article that is current when the timer fires, in memory and in the data
        /// service; because the CurrentArticle setter clears the timer, this is normally the
        /// article it was started for.
        /// </summary>
        private void SaveArticleAfterBeingViewed(Object o)
        {
            ClearIsViewedTimer();

            if (_currentArticle != null && _currentArticle.TheItem != null)
            {
                _currentArticle.TheItem.IsViewed = true;
            }

            if (Services != null && Services.DataService != null && _currentArticle != null)
            {
                Services.DataService.UpdateArticleIsViewed(_currentArticle.TheItem, this.IsBookmarksReadingPane);
            }
        }

        private void ClearIsViewedTimer()
        {
            if (_isViewedTimer != null)
            {
                _isViewedTimer.Dispose();
            }
            _isViewedTimer = null;
        }

        private void LogReadingTime()
        {
            // Example: 2500 ms elapsed logs nothing, while 4200 ms logs an ArticleRead event with
            // 4200 and the current origin. The stopwatch is not reset here, so a later call
            // without a new start reports the total time since the last start.
            if (_currentArticle == null || _readingTime == null || _readingTime != null && _readingTime.ElapsedMilliseconds < ISVIEWEDTIMER)
            {
                return;
            }

            Services.EventsService.LogArticleEngagementEvent(EventNames.ArticleRead, _currentArticle, _readingTime.ElapsedMilliseconds, _origin);
        }

        public bool HasConnectivityProblems
        {
            get { return _hasConnectivityProblems; }
            // Going from problems to none stores the value, calls CheckServices and raises once;
            // the opposite change is stored and raised below; a value that does not change raises
            // nothing.
            set
            {
                if (_hasConnectivityProblems && !value)
                {
                    _hasConnectivityProblems = value;
                    CheckServices();
                    RaisePropertyChanged(() => HasConnectivityProblems);
                }
                // When connectivity comes back, the block above has already stored and raised the
                // change, so only the false-to-true change is raised here.
                if (value != _hasConnectivityProblems)
                {
                    _hasConnectivityProblems = value;
                    RaisePropertyChanged(() => HasConnectivityProblems);
                }
            }
        }
    }
}
