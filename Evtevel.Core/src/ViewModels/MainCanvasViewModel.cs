/*
 * Drives the app's main content screen: it listens for app-wide messages, loads the selected
 * channel's items and publishes them to the view as a flat Items list and as page templates
 * (TemplateItems). The constructor subscribes to the messenger. Init does nothing until the
 * Synolor, article, content and channel-management services report IsInit, so each
 * LoadingChangedMessage calls it again until it gets through. Content flows from ContentService
 * through UpdateInternalItemsListCore into _itemsList, is filtered by ChannelItems and is laid out
 * by InitItemsTemplate. The _itemsChanged flag is set by several handlers and cleared by the
 * TemplateItems setter, which lets an unchanged list still be republished. Breaking news, banners,
 * push notifications and deep links feed into the same article-opening path, OpenArticle(string,
 * ArticleOrigin).
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.ViewModels;
using Newtonsoft.Json;
using PCL.Net4;
using Evtevel.Ads.Core;
using Evtevel.Ads.Core.WebProtocol;
using Evtevel.Core.Dtos;
using Evtevel.Core.Events;
using Evtevel.Core.Helper;
using Evtevel.Core.Infratsructure;
using Evtevel.Core.Messages;
using Evtevel.Core.Models;
using Evtevel.Core.Services;
using Evtevel.Plugin;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.Logger;
using Synolor.Core.Attributes;
using Synolor.Core.Templates;
using Xamarin;
using Banner = Evtevel.Core.Models.Banner;

#endregion

namespace Evtevel.Core.ViewModels
{
    /// <summary>
    /// Inherits MvxViewModel, so navigation (ShowViewModel, Close) and property notification come
    /// from the MvvmCross base, and the bundle overrides below take part in its state save and
    /// restore.
    /// </summary>
    public class MainCanvasViewModel : MvxViewModel
    {
        #region Constants and fields

        /// <summary>
        /// Type name used as the logger's tag, so every log entry from this class is grouped under
        /// one name.
        /// </summary>
        private static readonly string ClassTagName = typeof (MainCanvasViewModel).Name;

        /// <summary>
        /// initialized indicator time limit in miliseconds
        /// </summary>
        private const int BUSY_INDICATOR_TIME_LIMIT = 5000;

        /// <summary>
        /// Static logger shared by all instances; the nested push and deep-link code also writes
        /// through it.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(ClassTagName);

        /// <summary>
        /// Cap on how many of the selected channel's items go into Items before ads are applied;
        /// TemplateItems still gets the full list. Example: a channel with 120 items yields 50 in
        /// Items and 120 in the template supplier.
        /// </summary>
        private const int MAX_ITEMS = 50;
        /// <summary>
        /// Page limit passed to the template service when the items are laid out into pages.
        /// </summary>
        private const int MAX_PAGES = 10;

        /// <summary>
        /// The factory service.
        /// </summary>
        private readonly IFactoryService _factoryService;

        /// <summary>  
        /// Ads Date modified
        /// </summary>
        private static DateTime _adsConfigurationChangeTime;

        /// <summary>
        /// List of message tokens.
        /// </summary>
        private readonly List<MvxSubscriptionToken> _messageTokens;

        /// <summary>
        /// The _active marketplace items.
        /// </summary>
        private List<ActiveMarketplaceItem> _activeMarketplaceItems;

        /// <summary>
        /// Collection of the attributes of the app.
        /// </summary>
        private SynolorApplication _appAttributes;

        /// <summary>
        /// The banners.
        /// </summary>
        private Dictionary<AdsInventory, Banner> _banners;

        /// <summary>
        /// Gate read by CanOpenArticle; every ActiveArticle built here gets CanOpenArticle as its
        /// can-execute predicate, so setting this false through EnableOpenArticleCommand blocks
        /// article taps. The constructor sets it to true.
        /// </summary>
        private bool _canOpenArticle;

        /// <summary>
        /// Command to change the application layout to landscape.
        /// </summary>
        private MvxTrackingCommand _changeOrientationCommand;

        /// <summary>
        /// Command used to click the tooltip.
        /// </summary>
        private MvxCommand _clickToolTip;

        /// <summary>
        /// The _current items.
        /// </summary>
        private List<ITemplateItem> _currItems;

        /// <summary>
        /// Lazily created command whose bool argument is written straight into _canOpenArticle.
        /// </summary>
        private MvxCommand<bool> _enableOpenArticleCommand;


        /// <summary>
        /// Command used to get the toolTip.
        /// </summary>
        private MvxCommand _getToolTip;

        /// <summary>
        /// Command used to get an interstitial on app return.
        /// </summary>
        private MvxCommand _requestInterstitialOnAppReturn;

        /// <summary>
        /// Command used to signal the view is ready.
        /// </summary>
        private MvxCommand _setViewReadyState;

        /// <summary>
        /// Set to true through SetViewFlagToReadyStateCommand; GetToolTip will not request a tip
        /// until it is true.
        /// </summary>
        private bool _viewIsReady;

        /// <summary>
        /// The _is first articles loading.
        /// </summary>
        private bool _isFirstArticlesLoading;

        /// <summary>
        /// Is This the first time the application is running.
        /// </summary>
        private bool _isFirstTime;

        /// <summary>
        /// The _is init complete.
        /// </summary>
        private bool _isInitComplete;

        /// <summary>
        /// The _items changed.
        /// </summary>
        private bool _itemsChanged;

        /// <summary>
        /// The _refreshed at.
        /// </summary>
        private DateTime _refreshedAt;

        /// <summary>
        /// All the items in the application.
        /// </summary>
        private List<IContentItem> _itemsList;

        /// <summary>
        /// Command used to log in.
        /// </summary>
        private MvxTrackingCommand _loginCommand;

        /// <summary>
        /// Command used to open an article by a specific URL.
        /// </summary>
        private MvxTrackingCommand<Link> _openArticleByUrlCommand;

        /// <summary>
        /// Command used to open an article.
        /// </summary>
        private MvxTrackingCommand<ActiveArticle> _openArticleCommand;

        /// <summary>
        /// Command used to open the browser.
        /// </summary>
        private MvxTrackingCommand<string> _openBrowserCommand;

        /// <summary>
        /// Command for the page change.
        /// </summary>
        private MvxCommand<int> _pageChangeCommand;

        /// <summary>
        /// Backing field for HasBreakingNewsChannel, which holds whether the breaking-news title
        /// matches a channel in the menu.
        /// </summary>
        private bool _hasBreakingNewsChannel;

        /// <summary>
        /// Command used to swipe a page.
        /// </summary>
        private MvxTrackingCommand<int> _pageSwipeCommand;

        /// <summary>
        /// Command used to refresh.
        /// </summary>
        private MvxTrackingCommand _refreshCommand;

        /// <summary>
        /// Command used to rotate to a specific orientation.
        /// </summary>
        private MvxTrackingCommand<bool> _rotateToCommand;

        /// <summary>
        /// Command used to search.
        /// </summary>
        private MvxTrackingCommand<string> _searchCommand;

        /// <summary>
        /// The _selected market place.
        /// </summary>
        private ActiveMarketplaceItem _selectedMarketPlace;

        private ActiveChannel _breakingNewsChannel;

        /// <summary>
        /// The _selected widget.
        /// </summary>
        private Widget _selectedWidget;

        /// <summary>
        /// The _show app failed message.
        /// </summary>
        private bool _showAppFailedMessage;

        /// <summary>
        /// Command used to sign up.
        /// </summary>
        private MvxTrackingCommand _signupCommand;

        /// <summary>
        /// The _templated items provider.
        /// </summary>
        private ItemsTemplateProvider _templatedItemsProvider;

        /// <summary>
        /// Command used to update articles.
        /// </summary>
        private MvxCommand _updateArticlesCommand;

        /// <summary>
        /// The _widgets.
        /// </summary>
        private List<ActiveWidget> _widgets;

        /// <summary>
        /// The _busy indicator message string.
        /// </summary>
        private string _busyIndicatorMessageString;

        /// <summary>
        /// The _busy indicator timer.
        /// </summary>
        private PCLTimer _busyIndicatorTimer;

        /// <summary>
        /// The _has connectivity problems.
        /// </summary>
        private bool _hasConnectivityProblems;

        /// <summary>
        /// The _is busy.
        /// </summary>
        private bool _isBusy;

        /// <summary>
        /// The _new articles string.
        /// </summary>
        private string _newArticlesString;

        /// <summary>
        /// The _ooyala video link.
        /// </summary>
        private string _ooyalaVideoLink;

        /// <summary>
        /// The _show new articles message.
        /// </summary>
        private bool _showNewArticlesMessage;

        /// <summary>
        /// The _shown migration message.
        /// </summary>
        private bool _shownMigrationMessage;

        /// <summary>
        /// The _tool tip.
        /// </summary>
        private ToolTip _toolTip;

        /// <summary>
        /// The _should show breaking news.
        /// </summary>
        private bool _shouldShowBreakingNewsFromDto;

        /// <summary>
        /// The _should show breaking news.
        /// </summary>
        private bool _shouldShowBreakingNews;

        /// <summary>
        /// The _breaking news articles list.
        /// </summary>
        private List<ActiveArticle> _breakingNewsArticlesList;

        /// <summary>
        /// Created once in the constructor with the same factory service; it owns channel, widget
        /// and bookmark selection, and this view model reacts to its PropertyChanged events.
        /// </summary>
        private readonly MenuViewModel _menuViewModel;

        /// <summary>
        /// Counter that only Signup uses: positive values are reset to 0, each call subtracts one,
        /// and once it drops below -2 the Synolor target is set. Starting from 0, the calls give
        /// -1, -2, then -3, and the third call sets it.
        /// </summary>
        private int _fakedTarget;

        /// <summary>
        /// Set when CheckItemsChanged finds new content and shows the banner instead of applying
        /// it; a warm start uses it to show the banner again after a delay, and
        /// ExecuteUpdateArticlesCommand clears it.
        /// </summary>
        private bool _hasNewContentForChosenChannel;

        /// <summary>
        /// The _show articles message timer that will bring no less than 'show articles'.
        /// </summary>
        private PCLTimer _showArticlesMessageTimer;

        /// <summary>
        /// Caption for the bookmarks edit button; it is computed on first read and then kept up to
        /// date by the IsBookmarksChannelEditMode setter.
        /// </summary>
        private string _bookmarksChannelMessage;

        /// <summary>
        /// While true, OpenArticle ignores taps and bookmark messages do not rebuild the bookmarks
        /// channel; it is reset when the bookmarks channel is chosen or left.
        /// </summary>
        private bool _isBookmarksChannelEditMode;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MainCanvasViewModel"/> class.
        /// </summary>
        /// <param name="factoryService">
        /// The factory service.
        /// </param>
        public MainCanvasViewModel(IFactoryService factoryService)
        {          
            // Every service lookup in this class goes through this instance, via the Services
            // property.
            _factoryService = factoryService;
            // Must be assigned before the subscription below, because the MenuViewModel property
            // only returns this field.
            _menuViewModel = new MenuViewModel(_factoryService);
            // Starts empty, not null, so the handlers that enumerate it before Init have a list to
            // work with; Init later sets it to null to force a fresh load.
            _itemsList = new List<IContentItem>();
            // Events from the menu are ignored until IsInitComplete is true, so subscribing this
            // early has no effect during startup.
            MenuViewModel.PropertyChanged += MenuViewModelOnPropertyChanged;

            // _messageTokens is only created inside this block, so without a messenger no handler
            // of this class ever receives a message.
            if (Services.Messenger != null)
            {
                // The MvvmCross messenger holds subscribers weakly by default, so these tokens
                // keep the subscriptions alive; OnCloseMessageReceived disposes them all to end
                // them.
                _messageTokens = new List<MvxSubscriptionToken>();

                // Main-thread subscriptions serve handlers that change bound properties; the async
                // lambda awaits the handler so its continuation also runs inside the delivery
                // callback.
                var connectivityToken =
                    Services.Messenger.SubscribeOnMainThread<ConnectivityMessage>(
                        async m => await OnConnectivityChanged(m));
                _messageTokens.Add(connectivityToken);

                var widgetManagementToken =
                    Services.Messenger.SubscribeOnMainThread<WidgetManagementMessage>(OnWidgetManagementMessageRecieved);
                _messageTokens.Add(widgetManagementToken);

                var synolorManagementToken =
                    Services.Messenger.SubscribeOnMainThread<SynolorManagementMessage>(OnSynolorManagementMessageRecieved);
                _messageTokens.Add(synolorManagementToken);

                // Channel status changes may fetch new content for the chosen channel and the
                // breaking-news channel; the handler ignores them until init is complete.
                var channelStatusToken =
                    Services.Messenger.SubscribeOnMainThread<ChannelsStatusManagementMessage>(
                        async m => await OnChannelsStatusManagementMessageReceived(m));
                _messageTokens.Add(channelStatusToken);

                // The base system event and each subtype below go to the same handler, which tells
                // them apart by their runtime type and event name.
                var systemMessageToken =
                    Services.Messenger.SubscribeOnMainThread<SystemEventMessage>(OnSystemMessageRecieved);
                _messageTokens.Add(systemMessageToken);

                var systemMessageOpenToken =
                    Services.Messenger.SubscribeOnMainThread<SystemOpenEventMessage>(OnSystemMessageRecieved);
                _messageTokens.Add(systemMessageOpenToken);

                var systemMessageResumeToken =
                    Services.Messenger.SubscribeOnMainThread<SystemResumeEventMessage>(OnSystemMessageRecieved);
                _messageTokens.Add(systemMessageResumeToken);

                var systemMessagePauseToken =
                    Services.Messenger.SubscribeOnMainThread<SystemPauseEventMessage>(OnSystemMessageRecieved);
                _messageTokens.Add(systemMessagePauseToken);

                var systemMessageDeepLinkToken =
                    Services.Messenger.SubscribeOnMainThread<DeepLinkMessage>(OnSystemMessageRecieved);
                _messageTokens.Add(systemMessageDeepLinkToken);

                var systemMessageOpenPushToken =
                    Services.Messenger.SubscribeOnMainThread<SystemOpenPushMessage>(OnSystemMessageRecieved);
                _messageTokens.Add(systemMessageOpenPushToken);

                // Ads configuration changes reload the banners and rebuild the templates, but only
                // when the configuration's change time differs from the last one handled.
                var adsMessageToken = Services.Messenger.SubscribeOnMainThread<AdsManagementMessage>(OnAdsMessageReceived);
                _messageTokens.Add(adsMessageToken);


                var inappMessageToken = Services.Messenger.SubscribeOnMainThread<InAppMessage>(OnInAppMessageReceived);
                _messageTokens.Add(inappMessageToken);

                var subscriptionChangedToken =
                    Services.Messenger.SubscribeOnMainThread<SubscriptionStateChangedMessage>(OnSubscriptionChanged);
                _messageTokens.Add(subscriptionChangedToken);

                // Each loading-changed message retries Init, which is how the screen finishes
                // initializing once the factory's services become ready.
                var factoryReadyToken =
                    Services.Messenger.SubscribeOnMainThread<LoadingChangedMessage>(OnFactoryReady);
                _messageTokens.Add(factoryReadyToken);

                // Thread-pool subscriptions: these handlers run off the main thread, and the
                // bookmarks handler reads _itemsList and Items from there.
                var bookmarksMessageToken = Services.Messenger.SubscribeOnThreadPoolThread<BookmarksMessage>(OnBookmarksMessageRecieved);
                _messageTokens.Add(bookmarksMessageToken);

                var myAppsManagementToken =
                    Services.Messenger.SubscribeOnThreadPoolThread<GetMyAppsManagementMessage>(OnMyAppsManagementMessageReceived);
                _messageTokens.Add(myAppsManagementToken);

                // On platforms other than iOS, a restart message disposes every token in this list
                // and closes the view model.
                var restartAppMessageToken =
                    Services.Messenger.SubscribeOnThreadPoolThread<RestartAppMessage>(OnCloseMessageReceived);
                _messageTokens.Add(restartAppMessageToken);

                var toolTipMessageToken =
                    Services.Messenger.SubscribeOnThreadPoolThread<ToolTipMessage>(OnToolTipMessageReceived);
                _messageTokens.Add(toolTipMessageToken);

                // InitBreakingNewsFeed is started from this handler without being awaited, so the
                // message thread does not wait for the breaking-news fetch.
                var breakingNewsToken =
                    Services.Messenger.SubscribeOnThreadPoolThread<BreakingNewsManagementMessage>(
                        OnBreakingNewsMessageReceived);
                _messageTokens.Add(breakingNewsToken);

                // Changed-article ids lead to the stored article details being deleted for each
                // id.
                var articlesChangedToken =
                    Services.Messenger.SubscribeOnThreadPoolThread<ArticlesChangedMessage>(OnArticlesChangedsMessageReceived);
                _messageTokens.Add(articlesChangedToken);
            }

            // Articles can be opened by default until the view turns this off through
            // EnableOpenArticleCommand.
            _canOpenArticle = true;
        }



        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the collection of the attributes of the app.
        /// </summary>
        public SynolorApplication ApplicationAttributes
        {
            // Holds the attributes last taken from the Synolor service; Init and the Synolor
            // management message set it.
            get
            {
                return _appAttributes;
            }

            // Has no equality check: every assignment raises the change and calls SaveMockUI,
            // which persists the mock UI whenever the value is not null.
            set
            {
                _appAttributes = value;
                RaisePropertyChanged(() => ApplicationAttributes);
                SaveMockUI();
            }
        }

        /// <summary>
        /// Gets the banners.
        /// </summary>
        public Dictionary<AdsInventory, Banner> Banners
        {
            get
            {
                return _banners;
            }

            set
            {
                // Reference comparison only: a new dictionary with the same contents still raises
                // all three notifications.
                if (_banners == value)
                {
                    return;
                }

                _banners = value;
                // TopBanner and BottomBanner are read from the dictionary, so they are raised
                // together with it.
                RaisePropertyChanged(() => TopBanner);
                RaisePropertyChanged(() => BottomBanner);
                RaisePropertyChanged(() => Banners);
            }
        }

        /// <summary>
        /// Gets the Bottom banner bulletin.
        /// </summary>
        public Banner BottomBanner
        {
            get
            {
                // Null only while no dictionary is set; the lookup uses the indexer, so the
                // dictionary from GetMainCanvasBanners needs an entry for the bottom bulletin
                // inventory.
                return _banners == null ? null : _banners[AdsInventory.BottomBulletinBanner];
            }
        }

        /// <summary>
        /// Gets the busy indicator message string.
        /// </summary>
        public string BusyIndicatorMessageString
        {
            get
            {
                return _busyIndicatorMessageString;
            }

            // Only this class and subclasses set the message; it is changed as loading moves on,
            // such as when items or Synolor management data arrive.
            protected set
            {
                _busyIndicatorMessageString = value;
                RaisePropertyChanged(() => BusyIndicatorMessageString);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether has connectivity problems.
        /// </summary>
        public bool HasConnectivityProblems
        {
            get
            {
                return _hasConnectivityProblems;
            }

            set
            {
                // A change from true to false marks the connection as restored and calls
                // CheckServices, which re-inits the factory when it was not inited with
                // connectivity. Any other assignment, even of the same value, clears
                // IsConnectionRestored.
                if (_hasConnectivityProblems && !value)
                {
                    IsConnectionRestored = true;
                    CheckServices();
                }
                else
                {
                    IsConnectionRestored = false;
                }

                // Notifies only on a real change, and refreshes UpdateArticlesCommand, whose
                // can-execute is simply "no connectivity problems".
                if (value != _hasConnectivityProblems)
                {
                    _hasConnectivityProblems = value;
                    UpdateArticlesCommand.RaiseCanExecuteChanged();
                    RaisePropertyChanged(() => HasConnectivityProblems);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is busy.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }

            set
            {
                // Setting the current value again: a repeated true disposes any running timer and
                // starts a new five-second one, so the timeout counts from the latest call; a
                // repeated false does nothing.
                if (_isBusy == value)
                {
                    if (value && _busyIndicatorTimer != null)
                    {
                        _busyIndicatorTimer.Dispose();
                        _busyIndicatorTimer = null;
                    }

                    if (value)
                    {
                        // One-shot timer (Timeout.Infinite period) that calls
                        // OnBusyIndicatorTimerTick after BUSY_INDICATOR_TIME_LIMIT, clearing
                        // IsBusy so the indicator never stays on longer than that after the last
                        // set.
                        _busyIndicatorTimer = new PCLTimer(() => OnBusyIndicatorTimerTick(null), null,
                            BUSY_INDICATOR_TIME_LIMIT, Timeout.Infinite);
                    }

                    return;
                }

                // Only a real change reaches this point, so the notification below fires once per
                // transition.
                _isBusy = value;

                // A change to true starts the five-second timeout; a change to false disposes the
                // pending timer so it cannot clear a later busy period.
                if (value)
                {
                    _busyIndicatorTimer = new PCLTimer(() => OnBusyIndicatorTimerTick(null), null,
                        BUSY_INDICATOR_TIME_LIMIT, Timeout.Infinite);
                }
                else
                {
                    if (_busyIndicatorTimer != null)
                    {
                        _busyIndicatorTimer.Dispose();
                        _busyIndicatorTimer = null;
                    }
                }

                RaisePropertyChanged(() => IsBusy);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is connection restored.
        /// </summary>
        public bool IsConnectionRestored { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is init complete.
        /// </summary>
        public bool IsInitComplete
        {
            get
            {
                return _isInitComplete;
            }

            set
            {
                // Guard so the notification fires only on a transition; CompleteInit is the only
                // caller in this class that sets it.
                if (_isInitComplete == value)
                {
                    return;
                }

                _isInitComplete = value;
                RaisePropertyChanged(() => IsInitComplete);
            }
        }

        /// <summary>
        /// Gets a value indicating whether is portrait.
        /// </summary>
        public bool IsPortrait
        {
            get
            {
                // Read live from the device info service, which RotateTo writes when the
                // orientation changes.
                return Services.DeviceInfo.IsPortrait;
            }
        }

        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        public List<ITemplateItem> Items
        {
            get
            {
                return _currItems;
            }

            set
            {
                // Assigns when there is no current list, when the new list differs item by item
                // under TemplateItemComparer, or when _itemsChanged is set. This setter leaves
                // _itemsChanged as it is, so InitItemsTemplate sets Items before TemplateItems and
                // both see the flag.
                if (_currItems == null || !_currItems.SequenceEqual(value, new TemplateItemComparer()) ||
                    _itemsChanged)
                {
                    _currItems = value;
                    // The root menu state is updated before views are told of the new items.
                    MenuViewModel.UpdateRootMenuStateCommand.Execute();
                    RaisePropertyChanged(() => Items);
                }
            }
        }

        /// <summary>
        /// Gets or sets the mock ui.
        /// </summary>
        public MainCanvasMockUI MockUI { get; set; }

        /// <summary>
        /// Gets or sets the new articles string.
        /// </summary>
        public string NewArticlesString
        {
            get
            {
                return _newArticlesString;
            }

            set
            {
                _newArticlesString = value;
                RaisePropertyChanged(() => NewArticlesString);
            }
        }

        /// <summary>
        /// Gets or sets the ooyala video link.
        /// </summary>
        public string OoyalaVideoLink
        {
            get
            {
                return _ooyalaVideoLink;
            }

            set
            {
                _ooyalaVideoLink = value;
                RaisePropertyChanged(() => OoyalaVideoLink);
            }
        }



        /// <summary>
        /// Exposes the factory's profiler; Init and CompleteInit wrap their work in its Profile
        /// scopes for timing logs.
        /// </summary>
        public IProfiler Profiler
        {
            get
            {
                return Services.Profiler;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether should animate article cells.
        /// </summary>
        public bool ShouldAnimateArticleCells { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether show new articles message.
        /// </summary>
        public bool ShowNewArticlesMessage
        {
            get
            {
                return _showNewArticlesMessage;
            }

            set
            {
                _showNewArticlesMessage = value;
                RaisePropertyChanged(() => ShowNewArticlesMessage);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether shown migration message.
        /// </summary>
        public bool ShownMigrationMessage
        {
            get
            {
                return _shownMigrationMessage;
            }

            set
            {
                // Stores only real changes and notifies only when the value becomes true, so
                // resetting it to false is never announced to bindings.
                if (_shownMigrationMessage != value)
                {
                    _shownMigrationMessage = value;

                    if (_shownMigrationMessage)
                    {
                        RaisePropertyChanged(() => ShownMigrationMessage);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the templated items provider.
        /// </summary>
        public ItemsTemplateProvider TemplateItems
        {
            get
            {
                return _templatedItemsProvider;
            }

            set
            {
                // Same rules as the Items setter, but this is where _itemsChanged is consumed: it
                // is cleared before the new provider is stored and announced.
                if (_templatedItemsProvider == null ||
                    !_templatedItemsProvider.SequenceEqual(value, new ItemTemplateComparer()) ||
                    _itemsChanged)
                {
                    _itemsChanged = false;
                    _templatedItemsProvider = value;
                    RaisePropertyChanged(() => TemplateItems);
                }
            }
        }

        /// <summary>
        /// Gets or sets the tool tip.
        /// </summary>
        public ToolTip ToolTip
        {
            get
            {
                return _toolTip;
            }

            set
            {
                // Clearing the tooltip is not announced; GetToolTip relies on a null value here to
                // know it may request a new tip.
                _toolTip = value;
                if (_toolTip != null)
                {
                    RaisePropertyChanged(() => ToolTip);
                }
            }
        }

        /// <summary>
        /// Gets the Top banner bulletin.
        /// </summary>
        public Banner TopBanner
        {
            get
            {
                // Same lookup as BottomBanner, for the top bulletin inventory; it needs that key
                // when the dictionary is set.
                return _banners == null ? null : _banners[AdsInventory.TopBulletinBanner];
            }
        }

        /// <summary>
        /// Gets the version number.
        /// </summary>
        public string VersionNumber
        {
            get
            {
                // Read from the static BaseEvtevelApp.Version on each access.
                return BaseEvtevelApp.Version;
            }
        }

        /// <summary>
        /// Gets or sets the widgets.
        /// </summary>
        public List<ActiveWidget> Widgets
        {
            get
            {
                return _widgets;
            }

            set
            {
                // Every assignment rebuilds the menu, with no equality check;
                // OnWidgetManagementMessageRecieved compares the lists first. InitItemsTemplate
                // does nothing while this list is null.
                _widgets = value;
                MenuViewModel.RebuildMenuCommand.Execute();
            }
        }

        public string BookmarkIconColor
        {
            get
            {
                // Falls back to the default color whenever the account service, its account info
                // or the color string is missing or blank, and logs a warning each time.
                if (Services.AccountInfoService == null || Services.AccountInfoService.AccountInfo == null ||
                    string.IsNullOrWhiteSpace(Services.AccountInfoService.AccountInfo.BookmarksIconColor))
                {
                    Logger.Warn("Could not retrieve bookmarks icon color information!");
                    return AttributesStrings.DEFAULT_BOOKMARK_ICON_COLOR;
                }

                return Services.AccountInfoService.AccountInfo.BookmarksIconColor;
            }
        }

        private IEnumerable<ITemplateItem> ChannelItems
        {
            get
            {
                // Computed again on every read; InitItemsTemplate reads it twice, and it returns
                // an empty list rather than null when there is no item list or no selected
                // channel.
                var chosenChannel = MenuViewModel.SelectedChannel;
                if (_itemsList == null || chosenChannel == null)
                {
                    return new List<ITemplateItem>();
                }

                // The bookmarks view is used only when the selected channel has id -2, is marked
                // Chosen, and bookmarks are enabled in the menu; otherwise that channel is
                // filtered like any other.
                bool showBookmarkItems = chosenChannel.Id == -2 && chosenChannel.Chosen &&
                      MenuViewModel.EnableBookmarks;

                if (showBookmarkItems)
                {
                    return SetBookMarkedArticleList();
                }

                // Filters the merged item list by the selected channel's id; OfType drops any item
                // that does not implement ITemplateItem, and ToList takes a snapshot.
                return _itemsList.Where(i => i.ChannelId == chosenChannel.Id).OfType<ITemplateItem>().ToList();
            }
        }

        private IFactoryService Services
        {
            get
            {
                // Single access point for the injected factory service.
                return _factoryService;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Returns the bookmarked articles in db
        /// </summary>
        /// <returns></returns>
        private List<ActiveArticle> BookmarkedArticles()
        {
            // The result is built from the stored bookmarks channel, with links and channels
            // loaded alongside it from the data service.
            var activeArticles = new List<ActiveArticle>();
            List<Article> articles = Services.DataService.LoadBookmarksChannel();
            List<Link> links = Services.DataService.LoadBookmarkedArticleLinks();
            // Missing links give an empty list, but missing articles (checked after the channels
            // load) give null, and InitBookMarkedArticle passes either on to UserService.
            if (links == null)
            {
                return new List<ActiveArticle>();
            }

            List<Channel> channels = Services.DataService.LoadChannels();

            if (articles == null)
            {
                return null;
            }

            foreach (Article article in articles)
            {
              
                // Each article gets only its own links, matched on ForeignId and sorted by Order.
                article.Links = links.Where(l => l.ForeignId == article.Id).OrderBy(l => l.Order).ToList();
                // Wraps the article with the shared open callback, the CanOpenArticle gate and the
                // current subscription state, so bookmarked items open through the same path as
                // channel items.
                var activeArticle = new ActiveArticle(Services, article, OpenArticle, CanOpenArticle,
                    _factoryService.InAppBillingService.IsSubscribed, true);
                // useful when the bookmark channel is chosen before init() has been run => previous items not initilized yet

                if (activeArticle.Channel == null)
                {
                    // Falls back to the stored channel list to fill in a missing channel; an
                    // article whose channel is not found is still added, with no channel set.
                    var articleChannel = channels.FirstOrDefault(ch => ch.Id == article.ChannelId);
                    if (articleChannel != null)
                    {
                        activeArticle.SetChannel(articleChannel);
                    }
                }

                activeArticles.Add(activeArticle);
            }

            // Duplicates under ActiveArticleComparer are removed, so an article stored twice in
            // the bookmarks channel appears once.
            List<ActiveArticle> ret = activeArticles.Distinct(new ActiveArticleComparer()).ToList();

            return ret;
        }

        /// <summary>
        /// The init complete.
        /// </summary>
        private void CheckServices()
        {
            // Re-inits the factory only when it was not inited with connectivity and no load is
            // running, so a connection coming back during a load does not start a second one.
            if (!_factoryService.IsInitWithConnectivity && !_factoryService.IsLoading
             )
            {
                _factoryService.Init();
            }
        }

        #endregion

        #region Private mehtods and properties

        /// <summary>
        ///     indicates if breaking news feed can be shown according to the DTO
        /// </summary>
        private bool ShouldShowBreakingNewsFromDto
        {
            get
            {
                return _shouldShowBreakingNewsFromDto;
            }

            set
            {
                // Each assignment recomputes ShouldShowBreakingNews from this flag, the article
                // count and the bookmarks-channel state.
                _shouldShowBreakingNewsFromDto = value;

                ShouldShowBreakingNews = UpdateShouldShowBreakingNews();
            }
        }

        /// <summary>
        /// Indicates whether breaking news should be shown in main canvas (when the breaking news channel is chosen)
        /// </summary>
        public bool ShouldShowBreakingNews
        {
            get
            {
                return _shouldShowBreakingNews;
            }

            set
            {
                // Notifies only on change; UpdateShouldShowBreakingNews is called from several
                // places and often gives the same value.
                if (_shouldShowBreakingNews != value)
                {
                    _shouldShowBreakingNews = value;
                    RaisePropertyChanged(() => ShouldShowBreakingNews);
                }
            }
        }

        /// <summary>
        /// Only compared in InitBreakingNewsFeed to detect a change in the settings; it is true
        /// only when the feed is also shown in the app.
        /// </summary>
        private bool ShouldShowBreakingNewsInMenu { get; set; }
        /// <summary>
        /// Zero means no breaking-news channel: the settings object turns the feed off for category
        /// 0, and the push check tests for a non-zero id.
        /// </summary>
        private int BreakingNewsChannelId { get; set; }
        /// <summary>
        /// BreakingNewsChannel finds the menu channel by this title, not by BreakingNewsChannelId.
        /// </summary>
        public string BreakingNewsChannelTitle { get; private set; }

        public List<ActiveArticle> BreakingNewsArticleList
        {
            get
            {
                // Created empty on first read, so UpdateShouldShowBreakingNews can always read
                // Count.
                return _breakingNewsArticlesList ?? (_breakingNewsArticlesList = new List<ActiveArticle>());
            }

            set
            {
                // The new list is compared with the current one through each article's underlying
                // item, in order. Example: current [A, B] and new [A, B] store the new list and
                // recompute visibility but raise no notification; new [B, A] raises one.
                var valList = value.Select(item => item.TheItem).ToList();
                var isNewArticlesList = false;
                if (_breakingNewsArticlesList != null)
                {
                    var curList = _breakingNewsArticlesList.Select(item => item.TheItem).ToList();
                    isNewArticlesList = !curList.SequenceEqual(valList);
                }
                else
                {
                    // With no earlier list, only a non-empty new list counts as new.
                    if (value != null && value.Count > 0)
                    {
                        isNewArticlesList = true;
                    }
                }

                _breakingNewsArticlesList = value;
                // Visibility is recomputed before the notification, so a view that reacts to the
                // list sees the updated flag.
                ShouldShowBreakingNews = UpdateShouldShowBreakingNews();
                if (isNewArticlesList)
                {
                    RaisePropertyChanged(() => BreakingNewsArticleList);
                }
            }
        }

        private IEnumerable<ITemplateItem> SetBookMarkedArticleList()
        {
            // Section name captured once and used for tracking every rebuilt click command.
            string sectionName = MenuViewModel.SelectedSectionName;
            if (Services.UserService.BookMarkedArticles == null)
            {
                return new List<ITemplateItem>();
            }

            // Works on UserService's own list: each article gets a new click command bound to the
            // current section, and that same list is returned.
            foreach (var activeArticle in Services.UserService.BookMarkedArticles)
            {
                Article article = activeArticle.TheItem;
                if (article != null)
                {
                    // The command opens the wrapped Article through OpenArticle(Article) and is
                    // gated by CanOpenArticle like every other article tap.
                    activeArticle.ClickCommand = new MvxTrackingCommand(EventNames.ArticleSelected, this, sectionName,
                        () => OpenArticle(article), CanOpenArticle);
                }
            }
            return Services.UserService.BookMarkedArticles;
        }


        private void OnArticlesChangedsMessageReceived(ArticlesChangedMessage message)
        {
            // A missing or empty id list leaves the stored details untouched.
            if (message.ChangedArticleIds == null || message.ChangedArticleIds.Count == 0)
            {
                return;
            }

            // Iterates a copy of the ids, so changes to the message's own list do not affect the
            // loop.
            var changedArticleIds = new List<string>(message.ChangedArticleIds);
            foreach (var changedArticleId in changedArticleIds)
            {
                // Removes the stored details for each changed article id through the article
                // service.
                _factoryService.ArticleService.DeleteArticleDetails(changedArticleId);
               
            }
        }

        /// <summary>
        /// Gets a value indicating whether view is ready.
        /// </summary>
        public bool ViewIsReady
        {
            // Plain flag with no change notification; it is read only by GetToolTip.
            get
            {
                return _viewIsReady;
            }

            set
            {
                _viewIsReady = value;
            }
        }

        /// <summary>
        /// The get tool tip.
        /// </summary>
        public void GetToolTip()
        {
            // Requests a tip only after init is complete, the tooltip service is inited, no tip is
            // showing and the view is ready; any false condition makes the call do nothing.
            if (IsInitComplete && Services.ToolTipService.IsInit && ToolTip == null && ViewIsReady)
            {
                ToolTip = Services.ToolTipService.RequestTipFor(ScreenTypes.MainCanvas);
            }
        }

        /// <summary>
        /// The init.
        /// </summary>
        public void Init()
        {
            // Once CompleteInit has set the flag, later loading messages cannot rebuild the
            // screen.
            if (IsInitComplete)
            {
                // Preventing multiple inits
                return;
            }

            // Attributes are taken before the service checks below, so the mock UI is saved even
            // when init stops early.
            if (Services.SynolorService.ApplicationAttributes != null)
            {
                ApplicationAttributes = Services.SynolorService.ApplicationAttributes;
            }

            // Loads the saved mock UI colors from settings so the view can style itself before
            // content exists.
            InitMockUI();

            // Returning here leaves IsInitComplete false, so the next LoadingChangedMessage calls
            // Init again.
            if (!Services.SynolorService.IsInit)
            {
                return;
            }

            // All three content services must be inited too; the same retry through
            // LoadingChangedMessage applies.
            if (!Services.ArticleService.IsInit || !Services.ContentService.IsInit ||
                !Services.ChannelManagementService.IsInit)
            {
                return;
            }
            using (Profiler.Profile(Logger, null, "Init"))
            {
                // Makes the first CheckItemsChanged rebuild the items directly instead of
                // comparing them and showing the new-articles banner.
                _isFirstArticlesLoading = true;
                // Also starts the five-second timeout, so the indicator clears even if loading
                // never finishes.
                IsBusy = true;
                BusyIndicatorMessageString = AttributesStrings.LOADING_CONTENT;

                // The menu must be inited before widgets are set, because the Widgets setter
                // rebuilds the menu.
                MenuViewModel.Init();
                InitWidgets();

                // Loaded synchronously so a bookmarks channel chosen at startup has its articles
                // when SelectCurrentChannel runs.
                InitBookMarkedArticle();
                #pragma warning disable 4014 //Since this method is async, the call to this method is expected to be awaited, unless we want the method to be called asynchronously 
                // The warning is suppressed because the task is meant to run on its own; its
                // result is never observed.
                InitBreakingNewsFeed();
                #pragma warning restore 4014

                // Seeds the connectivity state; a change from true to false here would also call
                // CheckServices.
                HasConnectivityProblems = !Services.Connectivity.IsConnected;
                // Setting the list to null makes the next UpdateInternalItemsListCore replace it
                // instead of merging, and ChannelItems returns an empty list until then.
                _itemsList = null;

                using (Profiler.Profile(Logger, "SelectCurrentChannel", "Init"))
                {

                    // The continuation runs PostInit once channel selection has finished, whether
                    // it succeeded or failed; Init returns without waiting for either.
                    SelectCurrentChannel(true).ContinueWith((result)=>{
                        _factoryService.PostInit();
                    });
                }

                // Banners are loaded while channel selection is still running.
                InitAds();
            }
        }

        /// <summary>
        /// The start.
        /// </summary>
        public override void Start()
        {
            // The base Start runs first so MvvmCross lifecycle handling comes before any alert.
            base.Start();

            if (_showAppFailedMessage)
            {
                // Shows a blocking error alert with a no-op callback; nothing else happens when
                // the flag is set.
                Services.UserInteraction.Alert(
                    "Cannot start the application", 
                    () =>
                        {
                        }, 
                    "Error", 
                    "OK");
            }
        }

        /// <summary>
        /// The complete init.
        /// </summary>
        private void CompleteInit()
        {
            using (Profiler.Profile(Logger, null, "CompleteInit"))
            {
              
                // Setting this opens the gates in MenuViewModelOnPropertyChanged, GetToolTip, the
                // in-app message handler and the channel-status handler.
                IsInitComplete = true;

                // Lets the ads service treat the screen as ready, starts engagement counting, then
                // reports the time taken to start.
                Services.AdsService.IsConsumerReady = true;
                Services.AdsService.StartCountEngagements();
                LogSystemInitEvent();
            }
        }

        /// <summary>
        /// The init from bundle.
        /// </summary>
        /// <param name="bundle">
        /// The bundle.
        /// </param>
        protected override void InitFromBundle(IMvxBundle bundle)
        {
            base.InitFromBundle(bundle);

            // Launch parameters from the platform; the presence of a "method" key marks them as a
            // deep link.
            var deepLinkDict = bundle.Data;

            if (deepLinkDict != null && deepLinkDict.ContainsKey("method"))
            {
                // The parameters are copied into a new dictionary before being passed;
                // HandleDeepLink is started and not awaited.
                HandleDeepLink(deepLinkDict["method"],
                    deepLinkDict.ToDictionary(pair => pair.Key, pair => pair.Value));
            }

            // Push details stored in settings by a push received while the app was closed; empty
            // strings mean none.
            var closedPushDict = new Dictionary<string, string>
            {
                {"file", Services.Settings.GetValue("pushFile", string.Empty)},
                {"aid", Services.Settings.GetValue("pushArticleId", string.Empty)}
            };

            // Either value is enough to replay the push as an open-push message;
            // OpenArticleFromPush clears both settings first, so it is handled once.
            if (!string.IsNullOrEmpty(closedPushDict["file"]) || !string.IsNullOrEmpty(closedPushDict["aid"]))
            {
                OnSystemMessageRecieved(new SystemOpenPushMessage(this, closedPushDict));
            }
        }

        /// <summary>
        /// The reload from bundle.
        /// </summary>
        /// <param name="state">
        /// The state.
        /// </param>
        protected override void ReloadFromBundle(IMvxBundle state)
        {
            base.ReloadFromBundle(state);
            // The "Paused" key is written by SaveStateToBundle, so its presence means this is a
            // restore after the app was paused.
            if (state.Data.ContainsKey("Paused"))
            {
                _showAppFailedMessage = false; // System event will reassure this, so should initilised from there.
            }
        }

        /// <summary>
        /// The save state to bundle.
        /// </summary>
        /// <param name="bundle">
        /// The bundle.
        /// </param>
        protected override void SaveStateToBundle(IMvxBundle bundle)
        {
            // Only the key's presence matters to ReloadFromBundle, so an empty value is enough.
            bundle.Data["Paused"] = string.Empty;
            base.SaveStateToBundle(bundle);
        }

        /// <summary>
        ///     Checks the chosen breakingNews, according to Dto.
        /// </summary>
        /// <param name="msg">
        ///     breakingNews management message sent by the system
        /// </param>
        private async Task InitBreakingNewsFeed(BreakingNewsManagementMessage msg = null)
        {
            // Settings carried by a message take priority over the ones cached in the channel
            // management service.
            var dto = msg != null ? msg.BreakingNewsDto : Services.ChannelManagementService.BreakingNewsDto;
            if (dto != null)
            {
                // Category 0 turns the feed off whatever ShowInApp says, and the menu entry needs
                // the in-app flag too. Example: category 5 with ShowInApp true and ShowInMenu
                // false gives showInApp true and showInMenu false.
                var showInApp = dto.CategoryId != 0 && dto.ShowInApp;
                var showInMenu = showInApp && dto.ShowInMenu;

                // Nothing is reloaded unless the category or either flag differs from the current
                // state, so repeated identical messages cost nothing.
                if (BreakingNewsChannelId != dto.CategoryId ||
                    showInApp != ShouldShowBreakingNewsFromDto ||
                    showInMenu != ShouldShowBreakingNewsInMenu)
                {
                    BreakingNewsChannelId = dto.CategoryId;
                    BreakingNewsChannelTitle = dto.title ?? string.Empty;
                    // Its setter recomputes ShouldShowBreakingNews with the list from before,
                    // until the fetch below replaces it.
                    ShouldShowBreakingNewsFromDto = showInApp;
                    ShouldShowBreakingNewsInMenu = showInMenu;

                    if (ShouldShowBreakingNewsFromDto)
                    {
                        // Fetches the latest items for the breaking-news category only when the
                        // feed is shown; when it is turned off, the old list is kept but hidden by
                        // the flag.
                        IEnumerable<IContentItem> items =
                            await
                                Services.ContentService.GetLatestChannelItems(BreakingNewsChannelId);
                        UpdateBreakingNewsList(items);
                    }

                    // Checks the menu by title, so the flag follows whether a menu channel has the
                    // new title.
                    HasBreakingNewsChannel = BreakingNewsChannel != null;
                }
            }
        }

        /// <summary>
        ///     Indicates whether breaking news channel is available via menu
        /// </summary>
        public bool HasBreakingNewsChannel
        {
            get
            {
                return _hasBreakingNewsChannel;
            }

            set
            {
                // Every assignment is logged, including ones that change nothing, before the
                // equality check.
                Logger
                    .InfoFormat("HasBreakingNewsChannel old val : {0} new val : {1}", _hasBreakingNewsChannel, value);
                if (value == _hasBreakingNewsChannel)
                {
                    return;
                }

                _hasBreakingNewsChannel = value;
                RaisePropertyChanged(() => HasBreakingNewsChannel);
            }
        }

        private ActiveChannel BreakingNewsChannel
        {
            get
            {
                // Matches on Name against the breaking-news title; returns null while the menu has
                // no channel list or no channel has that name.
                if (MenuViewModel.Channels != null)
                {
                    ActiveChannel channel =
                        MenuViewModel.Channels.FirstOrDefault(ch => ch.Name == BreakingNewsChannelTitle);
                    return channel;
                }

                return null;
            }
        }

        private void UpdateBreakingNewsList(IEnumerable<IContentItem> items)
        {
            // A null fetch result leaves the current breaking-news list as it is.
            if (items == null)
            {
                return;
            }

            var inAppBillingService = _factoryService.InAppBillingService;
            // A missing billing service counts as not subscribed.
            var isSubscribed = inAppBillingService != null && inAppBillingService.IsSubscribed;
            // Keeps only Article items from the breaking-news channel, skipping galleries, videos
            // and items of other channels.
            IEnumerable<Article> articles = items.OfType<Article>();
            BreakingNewsArticleList = articles.Where(article => article.ChannelId == BreakingNewsChannelId)
                .Select(art =>
                {
                    // Each article is flagged as breaking news and given a Channel built from the
                    // breaking-news id and title.
                    var activeArt = new ActiveArticle(Services, art, OpenArticle, CanOpenArticle, isSubscribed)
                    {
                        IsBreakingNews = true
                    };
                    activeArt.SetChannel(new Channel
                    {
                        Name = BreakingNewsChannelTitle,
                        Id = BreakingNewsChannelId
                    });
                    return activeArt;
                })
                .ToList();
        }

        private bool UpdateShouldShowBreakingNews()
        {
            // Shown only when the settings allow it, there is at least one article, and the
            // bookmarks channel is not chosen; all three must hold.
            return ShouldShowBreakingNewsFromDto && BreakingNewsArticleList.Count > 0 && !MenuViewModel.IsBookmarksChannelChosen;
        }

        /// <summary>
        /// The init book marked articles.
        /// </summary>
        private void InitBookMarkedArticle()
        {
            // Stores whatever BookmarkedArticles returns, including null when the bookmarks
            // channel has no stored articles.
            Services.UserService.BookMarkedArticles = BookmarkedArticles();
        }


        /// <summary>
        /// The on channel status initialized.
        /// </summary>
        private void LogSystemInitEvent()
        {
            // Stays 0 when there is no settings store, so the event then reports a zero start
            // time.
            long startTime = 0;

            if (Services.Settings != null)
            {
                // Reads the startup time stored under START_TIME; a value that does not parse is
                // replaced by the current time, giving an elapsed time near zero.
                string initStartDateStr = Services.Settings.GetValue(AttributesStrings.START_TIME, new DateTime().ToString());
                DateTime initStartTime;

                if (!DateTime.TryParse(initStartDateStr, out initStartTime))
                {
                    Logger.Error("Could not report correct init time");
                    initStartTime = DateTime.Now;
                }

                TimeSpan initTime = DateTime.Now.Subtract(initStartTime);
                // Elapsed milliseconds from the stored start to now. Example: a start of
                // 10:00:00.000 and now 10:00:03.250 give 3250.
                startTime = (long)initTime.TotalMilliseconds;
            }

            // An empty section name is reported when the menu has no selected section.
            string sectionName = MenuViewModel.SelectedSectionItem != null ? MenuViewModel.SelectedSectionItem.Name : string.Empty;
            Services.EventsService.LogSystemInitEvent(EventNames.AppInited, true, sectionName, _factoryService.IsFirstLoad, startTime);
        }

        /// <summary>
        /// The menu view model property changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="property">
        /// The property.
        /// </param>
        private void MenuViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs property)
        {
            // Menu changes during startup are ignored, so SelectCurrentChannel(true) in Init is
            // the only channel load before CompleteInit.
            if (!IsInitComplete)
            {
                return;
            }

            // A new channel list may add or remove the channel whose name matches the
            // breaking-news title.
            if (property.PropertyName == "Channels")
            {
                HasBreakingNewsChannel = BreakingNewsChannel != null;
            }

            if (property.PropertyName == "SelectedChannel")
            {
                // The returned task is not awaited, so the menu's notification returns while the
                // channel loads.
                OnChannelSelected();
            }

            if (property.PropertyName == "SelectedWidget")
            {
                // Forces the next Items and TemplateItems assignments through even when the item
                // lists compare equal.
                _itemsChanged = true;
            }

            if (property.PropertyName == "SelectedMarketPlace")
            {
                _itemsChanged = true;
            }

            // Choosing or leaving the bookmarks channel ends edit mode, tells the tooltip service,
            // asks for a new tip and re-evaluates breaking-news visibility, which is hidden while
            // bookmarks are chosen.
            if (property.PropertyName == "IsBookmarksChannelChosen")
            {
                IsBookmarksChannelEditMode = false;
                Services.ToolTipService.OnBookmarkChannelMessageRecieved();
                GetToolTip();
                ShouldShowBreakingNews = UpdateShouldShowBreakingNews();
            }
        }

        private void OnBookmarksMessageRecieved(BookmarksMessage bookmarksMessageEventArgs)
        {
            // Runs on a thread-pool thread; every matching article in the merged list gets the new
            // bookmark state.
            foreach (var activeArticle in _itemsList.OfType<ActiveArticle>().Where(article => article.TheItem.Id == bookmarksMessageEventArgs.ArticleId))
            {
                activeArticle.IsBookmarkedArticle = bookmarksMessageEventArgs.IsBookmarked;
            }

            // The displayed items are updated too, covering bookmarks-view items that come from
            // UserService rather than from _itemsList.
            foreach (var activeArticle in Items.OfType<ActiveArticle>().Where(activeArticle => activeArticle.TheItem.Id == bookmarksMessageEventArgs.ArticleId))
            {
                activeArticle.IsBookmarkedArticle = bookmarksMessageEventArgs.IsBookmarked;
            }

            // In the bookmarks channel outside edit mode, the view is rebuilt at once; in edit
            // mode the rebuild waits for BookmarksChannelEditCompleteCommand.
            if (MenuViewModel.IsBookmarksChannelChosen && !IsBookmarksChannelEditMode)
            {
                RemoveBookmarks();
            }
        }

        /// <summary>
        /// The on busy indicator timer tick.
        /// </summary>
        /// <param name="o">
        /// The o.
        /// </param>
        private void OnBusyIndicatorTimerTick(object o)
        {
            // Runs on the timer's callback; clearing IsBusy also disposes this timer.
            IsBusy = false;
        }

        /// <summary>
        /// The on channel selected.
        /// </summary>
        private async Task OnChannelSelected()
        {
            // Not the first load, so no CompleteInit and a pending new-articles banner is applied
            // instead.
            await SelectCurrentChannel(false);
        }

        /// <summary>
        /// select current channel
        /// </summary>
        /// <param name="completeInit">
        /// indicating if check services at the end is needed
        /// </param>
        /// <returns>
        /// The <see cref="Task"/>.
        /// </returns>
        private async Task SelectCurrentChannel(bool completeInit)
        {
            // Always read from the menu at call time, so a quick second selection replaces the
            // first one's target.
            ActiveChannel selectedChannel = MenuViewModel.SelectedChannel;

            if (selectedChannel == null)
            {
                // CompleteInit still runs during startup when no channel is selected, so init can
                // finish on an empty menu.
                if (completeInit)
                {
                    CompleteInit();
                }

                return;
            }

            // On a user channel change with the new-articles banner up, the pending update is
            // applied for the newly selected channel and the cache lookups below are skipped.
            if (!completeInit && ShowNewArticlesMessage)
            {
                ExecuteUpdateArticlesCommand();
                return;
            }

            // The bookmarks channel is built from UserService's bookmarks, not from the content
            // cache, and returns before the steps below.
            if (MenuViewModel.BookmarksChannel.Chosen)
            {
                InitItemsTemplate();
                return;
            }

            // Null means the content service has nothing cached for this channel yet.
            var selectedChannelItems = Services.ContentService.GetChannelItems(selectedChannel.Id);
            if (selectedChannelItems == null)
            {
                // Writes the backing field to bypass the Items setter's comparison, then notifies
                // so the view clears while the channel loads.
                _currItems = null;
                RaisePropertyChanged(() => Items);
                var items = await Services.ContentService.LoadChannelItems(selectedChannel.Id);

                // The loaded items are applied directly, so the first-load shortcut in
                // CheckItemsChanged is no longer needed.
                _isFirstArticlesLoading = false;
                AddContentItems(items, selectedChannel.Id);
            }
            else
            {
                // Cached items are shown at once; when the service says the cache is not the
                // latest, newer items are fetched and compared, which may show the new-articles
                // banner instead of changing the list.
                AddContentItems(selectedChannelItems, selectedChannel.Id);
                if (!Services.ContentService.IsLatestContentInChannel(selectedChannel.Id))
                {
                    IEnumerable<IContentItem> newItems =
                        await
                            Services.ContentService.GetLatestChannelItems(selectedChannel.Id);
                    if (newItems != null)
                    {
                        CheckItemsChanged(newItems, selectedChannel.Id);
                    }
                }
            }

            // Init finishes only after the selected channel's content has been applied.
            if (completeInit)
            {
                CompleteInit();
            }

            // Started without awaiting, to warm the cache for the next channel in menu order.
            CheckNextChannelItems(selectedChannel);
        }

        /// <summary>
        /// verifing the next channel has latest items
        /// </summary>
        /// <param name="selectedChannel">
        /// selected Channel
        /// </param>
        /// <returns>
        /// The <see cref="Task"/>.
        /// </returns>
        private async Task CheckNextChannelItems(ActiveChannel selectedChannel)
        {
            // Uses the menu's flat channel order to find the channel after the selected one.
            List<ActiveChannel> flatChannelList = MenuViewModel.FlatChannelList;
            if (flatChannelList != null)
            {
                // Finds the selected channel by id; a missing channel gives -1 and nothing is
                // prefetched. Example: ids [3, 7, 9] with 7 selected give index 1 and prefetch 9;
                // with 9 selected the index is the last one and nothing is fetched.
                int i = flatChannelList.IndexOf(flatChannelList.FirstOrDefault(ch => ch.Id == selectedChannel.Id));
                if (i >= 0 && i < flatChannelList.Count - 1)
                {
                    ActiveChannel nextChanel = flatChannelList[i + 1];
                    if (nextChanel != null)
                    {
                        // The fetched items are discarded; only the content service's cache is
                        // updated. ConfigureAwait(false) is used because no work follows the
                        // await.
                        await
                            Services.ContentService.GetLatestChannelItems(nextChanel.Id)
                                .ConfigureAwait(false);
                    }
                }
            }
        }

        /// <summary>
        /// indicates if breaking news is chosen refresh it
        /// also handles breaking news if chosen
        /// </summary>
        /// <param name="obj">  
        /// breaking news message
        /// </param>
        private void OnBreakingNewsMessageReceived(BreakingNewsManagementMessage obj)
        {
            // Started without awaiting; the task and any exception in it are never observed here.
            InitBreakingNewsFeed(obj);
        }

        /// <summary>
        /// The on tool tip message received.
        /// </summary>
        /// <param name="msg">
        /// The msg.
        /// </param>
        private void OnToolTipMessageReceived(ToolTipMessage msg)
        {
            // Init completion requests a tip (still gated by GetToolTip's checks); a click clears
            // the current tip without notifying the view.
            switch (msg.ToolTipType)
            {
                case ToolTipMesssageType.InitComplete:
                    GetToolTip();
                    break;
                case ToolTipMesssageType.ToolTipClicked:
                    ToolTip = null;
                    break;
            }
        }

        /// <summary>
        /// The on close message recieved.
        /// </summary>
        /// <param name="msg">
        /// The msg.
        /// </param>
        private void OnCloseMessageReceived(RestartAppMessage msg)
        {
            // Restart messages are ignored on iOS.
            if (Services.DeviceInfo.DeviceOs == DeviceOS.iOS)
            {
                return;
            }

            // Disposing each token ends every subscription made in the constructor, so this
            // instance gets no further messages before it closes.
            foreach (MvxSubscriptionToken token in _messageTokens)
            {
                token.Dispose();
            }

            Logger.Debug("Closing MainCanvasViewModel");
            Close(this);
        }

        /// <summary>
        /// The on connectivity changed.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        private async Task OnConnectivityChanged(ConnectivityMessage obj)
        {
            // Read before the update: true only for a change from disconnected to connected.
            bool connectionStateChanged = HasConnectivityProblems && obj.IsConnected;

            // The setter also marks the connection as restored and may re-init the factory.
            HasConnectivityProblems = !obj.IsConnected;
            if (connectionStateChanged)
            {
                // After reconnecting, item statuses are refreshed, then the selected channel's
                // latest items are fetched and merged into the displayed list.
                await Services.ContentService.RefreshItemsStatus();

                int channelId = MenuViewModel.SelectedChannel.Id;

                IEnumerable<IContentItem> newContentItems =
                    await Services.ContentService.GetLatestChannelItems(channelId);
                AddContentItems(newContentItems, channelId);
            }

            // Every connectivity message is logged with its new state, even if the state did not
            // change.
            string state = HasConnectivityProblems ? "Disconnected" : "Connected";
            var newStat = new Dictionary<string, string> { { "NewStatus", state } };

            Services.EventsService.LogSystemEvent(EventNames.ConnectivityStatusChanged, newStat);
        }

        /// <summary>
        ///     update UI when server replied to GetMyApps
        /// </summary>
        /// <param name="obj"></param>
        private void OnMyAppsManagementMessageReceived(GetMyAppsManagementMessage obj)
        {
            // Any non-zero migration option from the server's GetMyApps reply shows the migration
            // message; the flag is never set back to false here.
            if (_factoryService.ServerService.GetMyApps != null && _factoryService.ServerService.GetMyApps.UserMigration != null &&  _factoryService.ServerService.GetMyApps.UserMigration.Option != 0)
            {
                ShownMigrationMessage = true;
            }
        }

        /// <summary>
        /// The on subscription changed.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        private void OnSubscriptionChanged(SubscriptionStateChangedMessage obj)
        {
            // A null message is ignored.
            if (obj != null)
            {
                UpdateSubscriptionState(obj.Subscribed);
            }
        }

        /// <summary>
        /// The update subscription state.
        /// </summary>
        /// <param name="subscribed">
        /// The subscribed.
        /// </param>
        private void UpdateSubscriptionState(bool subscribed)
        {
            if (_itemsList != null && _itemsList.Count > 0)
            {
                // All is used as a loop: the predicate always returns true, so every premium
                // article in the merged list gets the new subscription state.
                _itemsList.OfType<ActiveArticle>().Where(art => art.TheItem.IsPremium).All(
                    a =>
                    {
                        a.Subscribed = subscribed;
                        return true;
                    });
            }
        }

        #endregion

        /// <summary>
        /// Gets the advertise units.
        /// </summary>
        public List<AdUnitDto> AdUnits { get { return Services.AdsService.AdUnits; } }

        /// <summary>
        /// Gets the choose breaking news command.
        /// </summary>
        public IMvxCommand ChooseBreakingNewsCommand
        {
            // A new command is built on every read, so its tracking data reflects the
            // breaking-news channel found by title at the moment the binding reads it.
            get
            {
                // Without the breaking news channel in the menu, nothing is tracked and the command
                // does nothing.
                return new MvxTrackingCommand(EventNames.ChannelChosen, BreakingNewsChannel != null ? BreakingNewsChannel.TheItem : null,
                BreakingNewsChannel != null ? new ChannelChosenEventArgs(null, BreakingNewsChannel.Id, BreakingNewsChannel.Name, true) : null, ChooseBreakingNewsChannel);
            }
        }

        /// <summary>
        /// Gets the change orientation command.
        /// </summary>
        public IMvxCommand ChangeOrientationCommand
        {
            get
            {
                // Created once and cached; rotation commands and this one both lead to
                // InitItemsTemplate.
                return _changeOrientationCommand ?? (_changeOrientationCommand = new MvxTrackingCommand(EventNames
                    .OrientationChanged, ChangeOrientation));
            }
        }

        /// <summary>
        /// Gets the click tool tip command.
        /// </summary>
        public IMvxCommand ClickToolTipCommand
        {
            get
            {
                // Forwards the click to the tooltip service, whose click message leads
                // OnToolTipMessageReceived to clear the tip.
                _clickToolTip = _clickToolTip ?? (new MvxCommand(() => { _factoryService.ToolTipService.ToolTipClick(); }));
                return _clickToolTip;
            }
        }

        /// <summary>
        /// Gets the enable open article command.
        /// </summary>
        public IMvxCommand EnableOpenArticleCommand
        {
            get
            {
                // The command's argument sets the gate read by CanOpenArticle, enabling or
                // disabling every article click command built here.
                _enableOpenArticleCommand = _enableOpenArticleCommand ?? (new MvxCommand<bool>(o =>
                {
                    _canOpenArticle = o;
                }));
                return _enableOpenArticleCommand;
            }
        }

        /// <summary>
        /// Gets the set view flag to ready state command.
        /// </summary>
        public IMvxCommand SetViewFlagToReadyStateCommand
        {
            get
            {
                // Once set, the view is never marked not ready again by this class.
                _setViewReadyState = _setViewReadyState ?? (new MvxCommand(() => { ViewIsReady = true; }));
                return _setViewReadyState;
            }
        }

        /// <summary>
        /// Gets the get tool tip command.
        /// </summary>
        public IMvxCommand GetToolTipCommand
        {
            get
            {
                _getToolTip = _getToolTip ?? (new MvxCommand(GetToolTip));
                return _getToolTip;
            }
        }

        /// <summary>
        /// Gets the login command.
        /// </summary>
        public IMvxCommand LoginCommand
        {
            get
            {
                // Tracked as a login-selected event before navigating to authentication.
                return _loginCommand ?? (_loginCommand = new MvxTrackingCommand(EventNames.UserLoginSelected, Login));
            }
        }

        /// <summary>
        /// Gets the menu view model.
        /// </summary>
        public MenuViewModel MenuViewModel
        {
            get
            {
                // Same instance for the whole lifetime of this view model; bindings to it never
                // need to be refreshed.
                return _menuViewModel;
            }
        }

        /// <summary>
        /// Gets the open article by url command.
        /// </summary>
        public IMvxCommand OpenArticleByUrlCommand
        {
            get
            {
                // Built again on every read so the tracked section name is current; the field is
                // overwritten each time.
                string sectionName = MenuViewModel.SelectedSectionName;
                return _openArticleByUrlCommand =
                    new MvxTrackingCommand<Link>(EventNames.LinkClicked, null, sectionName, OpenArticleByUrl);
            }
        }

        /// <summary>
        /// Gets the open article command.
        /// </summary>
        public IMvxCommand OpenArticleCommand
        {
            get
            {
                string sectionName = MenuViewModel.SelectedSectionName;
                // Also rebuilt on every read for the current section; the argument must be a
                // non-null ActiveArticle, since its TheItem is read before OpenArticle's null
                // check.
                return _openArticleCommand = new MvxTrackingCommand<ActiveArticle>(EventNames.ArticleSelected, null, sectionName, o => OpenArticle(o.TheItem));
            }
        }

        /// <summary>
        /// Gets the open browser command.
        /// </summary>
        public IMvxCommand OpenBrowserCommand
        {
            get
            {
                return _openBrowserCommand ??
                    (_openBrowserCommand = new MvxTrackingCommand<string>(EventNames.BrowserOpened, OpenBrowser));
            }
        }

        /// <summary>
        /// Gets the refresh command.
        /// </summary>
        public IMvxCommand RefreshCommand
        {
            get
            {
                // The async lambda calls RefreshItems, whose IsBusy check makes a second pull
                // while one is running do nothing.
                return _refreshCommand = _refreshCommand ?? (new MvxTrackingCommand(EventNames.PulledToRefresh, async () => await RefreshItems()));
            }
        }

        /// <summary>
        /// Gets the request inter sttitial on app return command.
        /// </summary>
        public IMvxCommand RequestInterStttialOnAppReturnCommand
        {
            get
            {
                return _requestInterstitialOnAppReturn ?? (_requestInterstitialOnAppReturn = new MvxCommand(() =>
                {
                    // Reports a cold app open to the ads service, which decides whether to show an
                    // interstitial.
                    Services.AdsService.HandleEvent(AdsEvent.OpenAppCold, null);
                }));
            }
        }

        /// <summary>
        /// Gets the rotate to command.
        /// </summary>
        public IMvxCommand RotateToCommand
        {
            get
            {
                return _rotateToCommand ??
                    (_rotateToCommand = new MvxTrackingCommand<bool>(EventNames.OrientationChanged, RotateTo));
            }
        }

        /// <summary>
        /// Gets the search command.
        /// </summary>
        public IMvxCommand SearchCommand
        {
            get
            {
                return _searchCommand ?? (_searchCommand = new MvxTrackingCommand<string>(EventNames.SearchQueried, Search));
            }
        }

        /// <summary>
        /// Gets the signup command.
        /// </summary>
        public IMvxCommand SignupCommand
        {
            get
            {
                return _signupCommand ?? (_signupCommand = new MvxTrackingCommand(EventNames.UserSignUp, Signup));
            }
        }

        /// <summary>
        /// Gets the swiped page command.
        /// </summary>
        public IMvxCommand SwipedPageCommand
        {
            get
            {
                return _pageSwipeCommand ?? (_pageSwipeCommand = new MvxTrackingCommand<int>(EventNames.SwipeInMainCanvas, PageSwiped));
            }
        }

        /// <summary>
        /// Gets the update articles command.
        /// </summary>
        public IMvxCommand UpdateArticlesCommand
        {
            get
            {
                // Disabled while HasConnectivityProblems is true; that setter raises
                // CanExecuteChanged on each change.
                return _updateArticlesCommand = _updateArticlesCommand ??
                    (new MvxCommand(ExecuteUpdateArticlesCommand, CanExecuteUpdateArticlesCommand));
            }
        }

        public IMvxCommand BookmarksChannelEditCompleteCommand
        {
            get
            {
                // New command on each read; finishing bookmark editing rebuilds the bookmarks
                // channel through RemoveBookmarks.
                return new MvxCommand(RemoveBookmarks);
            }
        }

        public bool EnableSearch
        {
            get
            {
                // Search is enabled only when account info is present and its search flag is on.
                return Services.AccountInfoService != null && Services.AccountInfoService.AccountInfo != null && Services.AccountInfoService.AccountInfo.ZoomDSearchOn;
            }
        }

        public IMvxCommand OpenSearchCommand
        {
            get
            {
                // The link is read when the binding fetches the command, so a later change in
                // account info needs the command to be read again.
                string link = Services.AccountInfoService.AccountInfo.ZoomDSearchLink;
                return new MvxCommand(() => OpenBrowserCommand.Execute(link));
            }
        }

        public string BookmarksChannelMessage
        {
            get
            {
                // Computed from the edit mode on first read; after that, the
                // IsBookmarksChannelEditMode setter keeps it in step.
                return _bookmarksChannelMessage ?? (_bookmarksChannelMessage = IsBookmarksChannelEditMode ? AttributesStrings.DONE : AttributesStrings.EDIT_MODE);
            }
            private set
            {
                // Equal values are ignored, so switching edit mode to its current value does not
                // notify the caption.
                if (value == _bookmarksChannelMessage)
                {
                    return;
                }

                _bookmarksChannelMessage = value; 
                RaisePropertyChanged(() => BookmarksChannelMessage);
            }
        }

        public bool IsBookmarksChannelEditMode
        {
            get
            {
                return _isBookmarksChannelEditMode;
            }

            set
            {
                // Always notifies, even for an unchanged value, and updates the button caption to
                // match.
                _isBookmarksChannelEditMode = value;
                BookmarksChannelMessage = value ? AttributesStrings.DONE : AttributesStrings.EDIT_MODE;
                RaisePropertyChanged(() => IsBookmarksChannelEditMode);
            }
        }

        /// <summary>
        /// Reloads the bookmarks channel with the left bookmarks, when the chosen channel is the bookmarks channel.
        /// </summary>
        private void RemoveBookmarks()
        {
            // Refreshes the menu's empty-channel message first, so an emptied bookmarks channel
            // shows it.
            MenuViewModel.UpdateEmptyChannelMessageCommand.Execute();

            // Cell animation is switched off around the rebuild, so removed bookmarks do not
            // animate.
            ShouldAnimateArticleCells = false;
            Logger.Info("Updating bookmarks channel Items");
            InitItemsTemplate();
            ShouldAnimateArticleCells = false;
        }

        /// <summary>
        /// The can execute update articles command.
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        private bool CanExecuteUpdateArticlesCommand()
        {
            // Updates are allowed only while connected.
            return !HasConnectivityProblems;
        }

        /// <summary>
        /// The can open article.
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        private bool CanOpenArticle()
        {
            // Predicate handed to every ActiveArticle and bookmark click command; it reads the
            // gate at each CanExecute check.
            return _canOpenArticle;
        }

        /// <summary>
        /// The change orientation.
        /// </summary>
        private void ChangeOrientation()
        {
            // The page layout depends on IsPortrait, which is passed to the template service, so
            // the templates are rebuilt.
            InitItemsTemplate();
        }

        /// <summary>
        /// The choose breaking news channel.
        /// </summary>
        private void ChooseBreakingNewsChannel()
        {
            // Does nothing unless a menu channel matches the breaking-news title; otherwise the
            // menu toggles that channel by id.
            if (HasBreakingNewsChannel)
            {
                MenuViewModel.ChooseToggleChannelCommand.Execute(BreakingNewsChannel.Id);
            }
        }

        /// <summary>
        /// The log in.
        /// </summary>
        private void Login()
        {
            // Navigates to the authentication screen.
            ShowViewModel<AuthenticationViewModel>();
        }

        private void OpenArticle(string id, ArticleOrigin articleOrigin)
        {
            // Taps are ignored while the bookmarks channel is being edited.
            if (IsBookmarksChannelEditMode)
            {
                return;
            }

            // Snapshot of the current channel's articles; it also becomes the reading pane's
            // browsing list when the article is found in it.
            var channelItems = ChannelItems.OfType<ActiveArticle>().ToList();

            // The id is read through IContentItem, the same interface the item list is filtered
            // by.
            ActiveArticle foundArticle = channelItems.FirstOrDefault(a => ((IContentItem)a).Id == id);
            
            if (foundArticle == null)
            {
                // Falls back to the breaking-news list, which then becomes the reading pane's
                // list, and passes the caller's origin through.
                foundArticle = BreakingNewsArticleList.FirstOrDefault(a => a.TheItem.Id == id);
                if (foundArticle != null)
                {
                    Services.UserService.FilteredArticles = BreakingNewsArticleList;
                    ShowViewModel<ReadingPaneViewModel>(new
                    {
                        articleId = id,
                        isBookmarksReadingPane = MenuViewModel.BookmarksChannel.Chosen,
                        isBreakingNewsReadingPane = true,
                        origin = articleOrigin
                    });
                    return;
                }

                // Known to the content service but not in the current channel: opened with a
                // MainCanvas origin and without changing FilteredArticles.
                if (_factoryService.ContentService.GetArticle(id) != null)
                {
                    ShowViewModel<ReadingPaneViewModel>(new { articleId = id, isBookmarksReadingPane = MenuViewModel.BookmarksChannel.Chosen, origin = ArticleOrigin.MainCanvas });
                }
                else
                {
                    // Unknown article: the banner is hidden and the current channel is rebuilt, so
                    // items that no longer exist drop off the screen.
                    ShowNewArticlesMessage = false;
                    InitItemsTemplate();
                }

                return;
            }

            // The reading pane browses the articles of the current channel.
            Services.UserService.FilteredArticles = channelItems;

            // Articles the user has no access to go to the billing screen, with the same id as the
            // item to buy.
            if (foundArticle.HasAccess())
            {
                ShowViewModel<ReadingPaneViewModel>(new { articleId = id, isBookmarksReadingPane = MenuViewModel.BookmarksChannel.Chosen, origin = ArticleOrigin.MainCanvas });
            }
            else
            {
                ShowViewModel<InAppBillingViewModel>(new { itemId = id });
            }
        }

        /// <summary>
        /// The open article.
        /// </summary>
        /// <param name="article">
        /// The article.
        /// </param>
        private void OpenArticle(Article article)
        {
            // Null articles are ignored; others open with a MainCanvas origin.
            if (article == null)
            {
                return;
            }

            OpenArticle(article.Id, ArticleOrigin.MainCanvas);
        }

        /// <summary>
        /// The open article by url.
        /// </summary>
        /// <param name="link">
        /// The link.
        /// </param>
        private void OpenArticleByUrl(Link link)
        {
            if (link == null)
            {
                return;
            }

            // Finds a loaded article whose ArticleUrl equals the link's URL exactly; when none
            // matches, the link's external URL is opened in the browser instead.
            var article =
                _factoryService.ContentService.Articles.FirstOrDefault(
                    art => art.ArticleUrl.Equals(link.Url));

            if (article == null)
            {
                OpenBrowser(link.ExternalUrl);
                return;
            }

            OpenArticle(article.Id, ArticleOrigin.MainCanvas);
        }

        /// <summary>
        /// The open banner.
        /// </summary>
        /// <param name="banner">
        /// The banner.
        /// </param>
        private void OpenBanner(Banner banner)
        {
        }

        /// <summary>
        /// The open browser.
        /// </summary>
        /// <param name="param">
        /// The param.
        /// </param>
        private void OpenBrowser(string param)
        {
            // The anonymous object's properties become the navigation parameters of the browser
            // screen.
            ShowViewModel<BrowserViewModel>(new { url = param });
        }

        /// <summary>
        /// The open gallery.
        /// </summary>
        /// <param name="gallery">
        /// The gallery.
        /// </param>
        private void OpenGallery(Gallery gallery)
        {
            if (gallery == null)
            {
                return;
            }

            // The gallery is opened by its id as a string.
            ShowViewModel<PhotoGalleryViewModel>(new { galleryId = gallery.Info.Id.ToString() });
        }

        /// <summary>
        /// The open video.
        /// </summary>
        /// <param name="video">
        /// The video.
        /// </param>
        private void OpenVideo(VideoItem video)
        {
            if (video == null)
            {
                return;
            }

            // On Android Ooyala videos are handed to the view through OoyalaVideoLink (the full-screen
            // Ooyala player) instead of the video screen.
            if (Services.DeviceInfo.DeviceOs == DeviceOS.Android && video.Info.VideoUrl.Contains("ooyala.com"))
            {
                OoyalaVideoLink = video.Info.VideoUrl;
                return;
            }

            // Other videos open the video screen by id.
            ShowViewModel<VideoViewModel>(new { videoId = video.Info.Id.ToString() });
        }

        /// <summary>
        /// The open widget.
        /// </summary>
        /// <param name="widget">
        /// The widget.
        /// </param>
        private void OpenWidget(Widget widget)
        {
            if (widget == null)
            {
                return;
            }

            // The flag is set before the menu selection changes, so the SelectedWidget
            // notification finds it set.
            _itemsChanged = true;
            MenuViewModel.SelectedWidget = widget;

            // On Android only the menu selection changes; other platforms also open the widget
            // screen, keyed by the widget title.
            if (Services.DeviceInfo.DeviceOs != DeviceOS.Android)
            {
                ShowViewModel<WidgetViewModel>(new { widgetId = widget.Title });
            }
        }

        /// <summary>
        /// The page swiped.
        /// </summary>
        /// <param name="currentPage">
        /// The current page.
        /// </param>
        private void PageSwiped(int currentPage)
        {
            // Each swipe is reported to the ads service as a main-canvas swipe.
            Services.AdsService.HandleEvent(AdsEvent.SwipeMainCanvas, null);
        }

        /// <summary>
        /// The refresh items.
        /// </summary>
        private async Task RefreshItems()
        {
            // Pulls that arrive while busy are dropped.
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;
            await Services.ContentService.RefreshItemsStatus();
            IsBusy = false;
            // Lets CheckItemsChanged apply changes that arrive within two seconds of this refresh
            // directly instead of showing the banner.
            _refreshedAt = DateTime.Now;

            // A refresh with the banner up applies the pending update at once.
            if (ShowNewArticlesMessage)
            {
                ExecuteUpdateArticlesCommand();
            }
        }

        /// <summary>
        /// The rotate to.
        /// </summary>
        /// <param name="isPortrait">
        /// The is portrait.
        /// </param>
        private void RotateTo(bool isPortrait)
        {
            // Only a real orientation change updates the device info and rebuilds the templates.
            if (isPortrait != Services.DeviceInfo.IsPortrait)
            {
                Services.DeviceInfo.IsPortrait = isPortrait;
                ChangeOrientation();
            }
        }

        /// <summary>
        /// The search.
        /// </summary>
        /// <param name="searchString">
        /// The search string.
        /// </param>
        private void Search(string searchString)
        {
            // The query is put into a fixed search URL, and the whole URL is escaped before it
            // opens in the in-app browser.
            string textToSearch = Uri.EscapeUriString(string.Format("http://www.google.com/search?hl=en&q={0}", searchString));
            OpenBrowser(textToSearch);
        }

        /// <summary>
        /// The sign up.
        /// </summary>
        private void Signup()
        {
            // Positive counts are reset, then each call subtracts one; the target is set on the
            // call that takes the count from -2 to -3.
            if (_fakedTarget > 0)
            {
                _fakedTarget = 0;
            }

            _fakedTarget--;

            if (_fakedTarget < -2)
            {
                Services.SynolorService.Target = "2";
            }
        }

        /// <summary>
        /// The did items change in chosen channel.
        /// </summary>
        /// <param name="messageData">
        /// The message data.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        private DidItemsChangeResult DidItemsChangeInChosenChannel(IEnumerable<IContentItem> messageData)
        {
            // A null input, no channel list, no chosen channel or no item list all give
            // "unchanged" with a count of 0.
            if (messageData == null || MenuViewModel.Channels == null)
            {
                return new DidItemsChangeResult(false, 0);
            }

            // The chosen channel is found through the menu channels' Chosen flag, not through
            // SelectedChannel.
            var chosenChannel = MenuViewModel.Channels.FirstOrDefault(ch => ch.Chosen);
            if (chosenChannel == null || _itemsList == null)
            {
                return new DidItemsChangeResult(false, 0);
            }

            int chosenChannelId = chosenChannel.Id;
            // Materialized once, since it is filtered twice below.
            IList<IContentItem> iMessageData = messageData as IList<IContentItem> ?? messageData.ToList();

            // Ordered ids for the chosen channel in the new data and in the current list. Example:
            // old [a, b] and new [c, a, b] differ, giving changed with a count of 1.
            List<string> newArticlesIds =
                iMessageData.Where(item => item.ChannelId == chosenChannelId)
                    .Select(art => art.Id).ToList();
            List<string> oldArticles =
                _itemsList.Where(item => item.ChannelId == chosenChannelId)
                    .Select(ar => ar.Id).ToList();

            bool didItemsChange = !newArticlesIds.SequenceEqual(oldArticles);

            if (!didItemsChange)
            {
                // With equal id lists, the underlying Articles are compared with the new items in
                // order, so an article whose content changed still counts; the count is 0 in that
                // case.
                List<Article> oldActiveArticles =
                _itemsList.Where(item => item.ChannelId == chosenChannelId && item is ActiveArticle)
                    .Select(a => ((ActiveArticle)a).TheItem).ToList();
                IEnumerable<IContentItem> newActiveArticles =
                    iMessageData.Where(item => item.ChannelId == chosenChannelId && item is Article);
                didItemsChange = !oldActiveArticles.SequenceEqual(newActiveArticles);
                return new DidItemsChangeResult(didItemsChange, 0);
            }
            
            // The count is the difference in length, so a reordered or swapped list gives 0 and a
            // shorter one gives a negative number.
            return new DidItemsChangeResult(true, newArticlesIds.Count - oldArticles.Count);
        }

        private void HandlePushFileIsNull(ref StringBuilder failReason)
        {
            // Appends the reason, then reports it both as a push-open failure event and as a
            // warning.
            failReason.Append("PushFile is Null");
            Services.EventsService.LogPushLoadFailed(EventNames.PushNotificationOpenFailed, failReason.ToString());
            Logger.Warn(failReason.ToString());
        }

        private void OnAdsMessageReceived(AdsManagementMessage adsMessage)
        {
            // Skips messages when the ads configuration's change time equals the last one handled;
            // the stamp is static, so it is shared by all instances.
            if ((Services.AdsService.AdsConfiguration != null) && (_adsConfigurationChangeTime == Services.AdsService.AdsConfiguration.TimeChanged))
            {
                return;
            }

            Logger.Info("Starting init ads sequence in MC"); 
            // Reloads banners, rebuilds the items so ads are placed again, and clears the busy
            // indicator.
            InitAds();
            InitItemsTemplate();
            IsBusy = false;

            // The stamp is recorded only when a configuration exists, so with no configuration
            // every message runs the full update.
            if (Services.AdsService.AdsConfiguration != null) { 
                _adsConfigurationChangeTime = Services.AdsService.AdsConfiguration.TimeChanged; 
            }
        }

        private async Task OnChannelsStatusManagementMessageReceived(ChannelsStatusManagementMessage channelsStatusMessage)
        {
            // Channel status messages are ignored until init is complete.
            if (IsInitComplete)
            {
                // The breaking-news list is refetched only when it is shown, its channel is among
                // the changed ones and the cache is not already the latest.
                if (ShouldShowBreakingNewsFromDto &&
                channelsStatusMessage.ChannelsChanged.Contains(BreakingNewsChannelId) &&
                !Services.ContentService.IsLatestContentInChannel(BreakingNewsChannelId))
                {
                    IEnumerable<IContentItem> items =
                        await Services.ContentService.GetLatestChannelItems(BreakingNewsChannelId);
                    UpdateBreakingNewsList(items);
                }

                if (MenuViewModel.Channels != null)
                {
                    List<ActiveChannel> channels = MenuViewModel.Channels;
                    ActiveChannel activeChannel = channels.FirstOrDefault(ch => ch.Chosen);
                    // A change in the chosen channel fetches its latest items and compares them,
                    // which may apply them or show the banner.
                    if (activeChannel != null && channelsStatusMessage.ChannelsChanged.Contains(activeChannel.Id))
                    {
                        IEnumerable<IContentItem> newItems =
                            await
                                Services.ContentService.GetLatestChannelItems(activeChannel.Id);
                        CheckItemsChanged(newItems, activeChannel.Id);
                    }
                }
            }
        }

        private void CheckItemsChanged(IEnumerable<IContentItem> items, int channelId)
        {
            // The busy message is updated even when nothing else changes.
            BusyIndicatorMessageString = AttributesStrings.ITEMS_LOADED;
            // The first load, and every load on Windows 8, rebuild the items directly without
            // comparing them.
            bool initItems = _isFirstArticlesLoading || Services.DeviceInfo.DeviceOs == DeviceOS.Windows8;

            if (initItems)
            {
                _isFirstArticlesLoading = false;
                InitItemsAsync(items, channelId);
                return;
            }

            DidItemsChangeResult didChangeRes = DidItemsChangeInChosenChannel(items);
            if (didChangeRes.DidItemsChange)
            {
                // Lets the item setters accept the rebuilt lists even when their comparers find
                // them equal.
                _itemsChanged = true;

                // Changes arriving within two seconds of a pull-to-refresh are applied at once.
                // Example: 1.5 seconds after the refresh they are applied; 3 seconds after it the
                // banner is shown instead.
                if ((DateTime.Now - _refreshedAt) < TimeSpan.FromSeconds(2))
                {
                    InitItemsAsync(items, channelId);
                }
                else
                {
                    // The new items are not merged here; ExecuteUpdateArticlesCommand later reads
                    // them from the content service.
                    NewArticlesString = AttributesStrings.NEW_CONTANT_AVAILABLE_MESSAGE;
                    _hasNewContentForChosenChannel = true;
                    ShowNewArticlesMessage = true;
                }
            }
        }

        private void OnDeepLinkMessageRecieved(DeepLinkMessage deepLinkMessage)
        {
            // Started without awaiting; errors are logged inside HandleDeepLink.
            HandleDeepLink(deepLinkMessage.Method, deepLinkMessage.Params);
        }
      

        /// <summary>
        /// The on factory ready.
        /// </summary>
        /// <param name="msg">
        /// The msg.
        /// </param>
        private void OnFactoryReady(LoadingChangedMessage msg)
        {
            // Init keeps the IsInitComplete guard and the service checks, so repeated messages are
            // harmless once init is done.
            Init();
        }

        /// <summary>
        /// The on in app message received.
        /// </summary>
        /// <param name="inappMessage">
        /// The inapp message.
        /// </param>
        private void OnInAppMessageReceived(InAppMessage inappMessage)
        {
            // Before init completes, the in-app message is reported to its service as failed
            // instead of being shown.
            if (IsInitComplete)
            {
                ShowViewModel<InAppMessageViewModel>(new {message = inappMessage.Name});
            }
            else
            {
                Services.InAppMessagesService.OpenSurveyFailed();
            }
        }

        /// <summary>
        /// The on rumle management message received.
        /// </summary>
        /// <param name="synolorManagementMessage">
        /// The rumle management message.
        /// </param>
        private void OnSynolorManagementMessageRecieved(SynolorManagementMessage synolorManagementMessage)
        {
            // Assigning the attributes also saves the mock UI; the templates are then rebuilt with
            // the new attributes.
            BusyIndicatorMessageString = AttributesStrings.SYNOLOR_MANAGEMENT_LOADED;
            ApplicationAttributes = Services.SynolorService.ApplicationAttributes;
            InitItemsTemplate();
        }

        /// <summary>
        /// The on show new articles timer.
        /// </summary>
        /// <param name="state">
        /// The state.
        /// </param>
        private void OnShowNewArticlesTimer(object state)
        {
            // The timer field is cleared here, so one timer shows the banner once; a tick after
            // the field was cleared does nothing.
            if (_showArticlesMessageTimer != null)
            {
                _showArticlesMessageTimer.Dispose();
                _showArticlesMessageTimer = null;
                ShowNewArticlesMessage = true;
            }
        }

        /// <summary>
        /// The on system message recieved.
        /// </summary>
        /// <param name="systemMessage">
        /// The system message.
        /// </param>
        private void OnSystemMessageRecieved(SystemEventMessage systemMessage)
        {
            var systemOpenMessage = systemMessage as SystemOpenEventMessage;

            // A warm start with no load running re-inits the factory when any of the four services
            // is not inited and the device is connected.
            if (systemOpenMessage != null && systemOpenMessage.StartMode == AppStartMode.WarmStart &&
                !_factoryService.IsLoading)
            {
                if (!Services.SynolorService.IsInit || !Services.ArticleService.IsInit ||
                    !Services.ContentService.IsInit || !Services.ChannelManagementService.IsInit)
                {
                    if (Services.Connectivity.IsConnected)
                    {
                        _factoryService.Init();
                    }
                }
            }

            if (systemOpenMessage != null && systemOpenMessage.StartMode == AppStartMode.WarmStart)
            {
                // Every warm start rebuilds the items and banners and raises a "WarmStart"
                // notification that bound views can react to.
                InitItemsTemplate();
                InitAds();
                RaisePropertyChanged("WarmStart");
                RaisePropertyChanged("A");
                if (_hasNewContentForChosenChannel)
                {
                    // Pending new content brings the banner back after the same five-second delay
                    // used by the busy indicator.
                    _showArticlesMessageTimer = new PCLTimer(() => OnShowNewArticlesTimer(null), null, BUSY_INDICATOR_TIME_LIMIT, Timeout.Infinite);
                }
            }

            // On Android, an app-closed event is passed to the view as an "AppClosed" property
            // notification.
            if (systemMessage.Event.Equals(EventNames.AppClosed) && Services.DeviceInfo.DeviceOs == DeviceOS.Android)
            {
                RaisePropertyChanged("AppClosed");
            }

            // Only one log call runs: opens by start mode, gallery swipes with their gallery,
            // sidebar and settings menu events as engagement, and anything else as a plain system
            // event. Push opens are left out here because OpenArticleFromPush logs them.
            if (systemOpenMessage != null)
            {
                Services.EventsService.LogSystemOpenEvent(systemOpenMessage.StartMode);
            }
            else if (systemMessage.Event.Equals(EventNames.UserSwipeInGallery))
            {
                Services.EventsService.LogGalleriesEvent(systemMessage.Event, systemMessage.Sender as ActiveGallery);
            }
            else if (systemMessage.Event.Equals(EventNames.OpenSideBar) ||
                     systemMessage.Event.Equals(EventNames.CloseSideBar) ||
                     systemMessage.Event.Equals(EventNames.SettingsMenuClose) ||
                     systemMessage.Event.Equals(EventNames.SettingsMenuOpen))
            {
                Services.EventsService.LogEngagementEvent(systemMessage.Event);
            }
            else if (!systemMessage.Event.Equals(EventNames.OpenPushNotification))
            {
                Services.EventsService.LogSystemEvent(systemMessage.Event);
            }

            // Every system event is passed to the ads service, whatever branch was logged.
            Services.AdsService.HandleEvent(systemMessage.Event, null);

            if (systemMessage is SystemOpenPushMessage)
            {
                Logger.Debug("Openning article from push");
                // Started without awaiting; exceptions inside it are caught and logged there.
                OpenArticleFromPush((systemMessage as SystemOpenPushMessage).Parameters);
            }

            if (systemMessage is DeepLinkMessage)
            {
                // Deep links arrive as system messages too and go through the same logging and ads
                // steps first.
                OnDeepLinkMessageRecieved(systemMessage as DeepLinkMessage);
            }
        }

        /// <summary>
        /// The on widget management message received.
        /// </summary>
        /// <param name="widgetManagementMessage">
        /// The widget management message.
        /// </param>
        private void OnWidgetManagementMessageRecieved(WidgetManagementMessage widgetManagementMessage)
        {
            // Each widget is wrapped with the open handler and the menu's state-update callback.
            var willChangeWidgets = new List<ActiveWidget>();
            foreach (Widget widget in widgetManagementMessage.Widgets)
            {
                willChangeWidgets.Add(new ActiveWidget(widget, OpenWidget, MenuViewModel.UpdateStateMenuData));
            }

            // Assigns only when the list differs under ActiveWidgetComparer, because each
            // assignment rebuilds the menu.
            if (Widgets == null || !Widgets.SequenceEqual(willChangeWidgets, new ActiveWidgetComparer()))
            {
                Widgets = willChangeWidgets;
            }
        }

        /// <summary>
        /// The open article from push.
        /// </summary>
        /// <param name="parameters">
        /// The parameters.
        /// </param>
        private async Task OpenArticleFromPush(Dictionary<string, string> parameters)
        {
            // The stored push details are cleared before anything else, so a push from a closed
            // app is replayed once even if opening fails.
            Logger.Debug("Resetting push file params on settings");
          
            // Cleaning up push file specifications
            Services.Settings.AddOrUpdateValue("pushFile", string.Empty);
            Services.Settings.AddOrUpdateValue("pushArticleId", string.Empty);

            try
            {
                // Without a "file" entry there is nothing to fetch.
                if (parameters == null || !parameters.ContainsKey("file"))
                {
                    return;
                }

                // Fetches the push file that describes the article, its URL and channel.
                PushFile pushFile = await Services.ServerService.GetPushFile(parameters["file"]);

                var logDictioary = new StringBuilder();
                // The "file" value is logged under "CampaignId" and copied onto the push file.
                // Example: parameters {file: F, aid: A} are logged as {aid: A, CampaignId: F}.
                var dict = new Dictionary<string, string>(parameters);
                if (dict.ContainsKey("file"))
                {
                    string campaignId = dict["file"];
                    dict.Remove("file");
                    dict.Add("CampaignId", campaignId);

                    if (pushFile != null)
                    {
                        pushFile.campaignId = campaignId;
                    }
                }

                // Every push open with a file entry is logged here, before the result is checked.
                Services.EventsService.LogPushEvent(EventNames.OpenPushNotification, dict);

                // A missing push file is reported as a failure with its reason.
                if (pushFile == null)
                {
                    HandlePushFileIsNull(ref logDictioary);
                    return;
                }

                MainCanvasViewModel.Logger.DebugFormat("Push file URL : {0} Push file ID : {1}", pushFile.url,
                    pushFile.articleID);
                // A push file without a URL ends handling silently.
                if (string.IsNullOrEmpty(pushFile.url))
                {
                    return;
                }

                // Without an article id, the URL is opened in the browser.
                if (string.IsNullOrEmpty(pushFile.articleID))
                {
                    TryLoadArticleInBrowser(ref logDictioary, pushFile);
                    return;
                }

                // load content for push file
                Article article = null;
                Channel articleChannel = null;
                IEnumerable<Article> orderedArticles;
                // Loads the push's channel first; when it is the channel on screen, the displayed
                // items are refreshed too.
                if (pushFile.channelId != 0)
                {
                    await _factoryService.ContentService.LoadChannelItems(pushFile.channelId);
                    if (pushFile.channelId == MenuViewModel.SelectedChannel.Id)
                    {
                        ExecuteUpdateArticlesCommand();
                    }
                }

                // Candidates match by id or by the push URL containing either of the article's
                // URLs; the query is lazy and runs again for each lookup below.
                orderedArticles = _factoryService.ContentService.Articles.Where(
                    a => a.Id == pushFile.articleID || pushFile.url.Contains(a.ArticleUrl) ||
                         pushFile.url.Contains(a.ArticleRealUrl));
                // An exact id-and-channel match is preferred; otherwise the first candidate is
                // used.
                article = orderedArticles.FirstOrDefault(
                    a => a.Id == pushFile.articleID && a.ChannelId == pushFile.channelId);

                if (article == null)
                {
                    article = orderedArticles.FirstOrDefault();
                }
                else
                {
                    MainCanvasViewModel.Logger.Debug("Article found first try");
                }

                if (article == null)
                {
                    logDictioary.Append(logDictioary.Length == 0
                        ? "Article id not exist"
                        : " and Article id not exist");
                    Logger.Warn(logDictioary.ToString());
                }
                else
                {
                    // The article's channel must be one the channel management service knows.
                    articleChannel =
                        _factoryService.ChannelManagementService.Channels.FirstOrDefault(
                            ch => ch.Id == article.ChannelId);
                    if (articleChannel == null)
                    {
                        // An article from the breaking-news channel is opened from there, which
                        // ends handling.
                        if (CheckPushArticleIsFromBreakingNewsChannel(article, pushFile))
                        {
                            return;
                        }

                        logDictioary.Append(logDictioary.Length == 0
                            ? "Article channel not exist"
                            : " and Article channel not exist");
                        Logger.Warn(logDictioary.ToString());
                    }
                }

                // Both found: the menu switches to the article's channel, the article opens with a
                // push origin and success is logged with the reading pane as target.
                if (article != null && articleChannel != null)
                {
                    MainCanvasViewModel.Logger.DebugFormat("Article found, title : {0} Channel name : {1}",
                        article.Title, articleChannel.Name);

                    MenuViewModel.ChooseToggleChannelCommand.Execute(articleChannel.Id);
                    MenuViewModel.ChangeChannel = true;
                    MainCanvasViewModel.Logger.Debug("Openning article from push - success");

                    OpenArticle(article.Id, ArticleOrigin.PushNotification);

                    Services.EventsService.LogPushLoadSucceeded(EventNames.PushNotificationOpenSucceeded, pushFile, "ReadingPane", article, articleChannel);
                }
                else
                {
                    MainCanvasViewModel.Logger.Debug("Openning article from push last chance... ReloadArticlesAndOpenPush");
                    // Otherwise a reload of the push's new channel tries once more; it is started
                    // without awaiting.
                    ReloadArticlesAndOpenPush(pushFile).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any step above, including the awaited fetches, are logged as a
                // push failure with their message.
                Services.EventsService.LogPushLoadFailed(EventNames.PushNotificationOpenFailed, ex.Message);
                Logger.Error("Faild to open push notification article! " + ex.Message);
            }
        }

        private bool CheckPushArticleIsFromBreakingNewsChannel(Article article, PushFile pushFile)
        {
            // Applies only when a breaking-news channel is configured (non-zero id) and the
            // article belongs to it.
            if (BreakingNewsChannelId != 0 && article.ChannelId == BreakingNewsChannelId)
            {
                OpenArticle(article.Id, ArticleOrigin.PushNotification);
                
                // Logged with a Channel built from the breaking-news id and title.
                Channel articleChannel = new Channel()
                {
                    Id = BreakingNewsChannelId,
                    Name = BreakingNewsChannelTitle

                };
                Services.EventsService.LogPushLoadSucceeded(EventNames.PushNotificationOpenSucceeded, pushFile, "ReadingPane", article, articleChannel);
                // True tells the caller the push was handled.
                return true;
            }

            return false;
        }

        /// <summary>
        /// The reload articles and open push.
        /// </summary>
        /// <param name="pushFile">
        /// The push file.
        /// </param>
        private async Task ReloadArticlesAndOpenPush(PushFile pushFile)
        {
            var logDictioary = new StringBuilder();
            
            try
            {
                Logger.DebugFormat("awaiting ContentService.LoadChannelItems for Channel : {0}", pushFile.channelId);
                // Loads the push file's NewChannelId, then refreshes the displayed items whatever
                // channel is selected.
                await _factoryService.ContentService.LoadChannelItems(pushFile.NewChannelId);

                ExecuteUpdateArticlesCommand();

                Channel articleChannel = null;

                // Same candidate matching as in OpenArticleFromPush, run again on the reloaded
                // content.
                IEnumerable<Article> orderedArticlesReloaded =
                    _factoryService.ContentService.Articles.Where(
                        reloadedArt => reloadedArt.Id == pushFile.articleID ||
                                       pushFile.url.Contains(reloadedArt.ArticleUrl) ||
                                       pushFile.url.Contains(reloadedArt.ArticleRealUrl));

                Article articleReloaded = orderedArticlesReloaded.FirstOrDefault(
                    a => a.Id == pushFile.articleID && a.ChannelId == pushFile.channelId);

                if (articleReloaded == null)
                {
                    // The first candidate is a fallback; both outcomes are logged with the push
                    // file's ids for diagnosis.
                    articleReloaded = orderedArticlesReloaded.FirstOrDefault();
                    if (articleReloaded != null)
                    {
                        Logger.DebugFormat("Failed finding matching article, pushFile aId : {0} pushFile channelId : {1} foundArticle aId : {2} foundArticle channelId : {3}", pushFile.articleID, pushFile.channelId, articleReloaded.ArtId, articleReloaded.ChannelId);
                    }
                    else
                    {
                        Logger.DebugFormat("Failed finding matching article, pushFile aId : {0} pushFile channelId : {1} no matching article was found", pushFile.articleID, pushFile.channelId);
                    }
                }

                if (articleReloaded == null)
                {
                    logDictioary.Append(logDictioary.Length == 0
                        ? "Article reloaded id not exist"
                        : " and Article reloaded id not exist");
                    Logger.Warn(logDictioary.ToString());
                }
                else
                {
                    // The channel lookup and the breaking-news check work as in the first attempt.
                    articleChannel =
                        _factoryService.ChannelManagementService.Channels.FirstOrDefault(
                            ch => ch.Id == articleReloaded.ChannelId);

                    if (articleChannel == null)
                    {
                        if (CheckPushArticleIsFromBreakingNewsChannel(articleReloaded, pushFile))
                        {
                            return;
                        }

                        logDictioary.Append(logDictioary.Length == 0
                            ? "Article channel reloaded not exist"
                            : " and Article channel reloaded not exist");
                        Logger.Warn(logDictioary.ToString());
                    }
                }

                // On success the channel is chosen and the article opens with a push origin, as in
                // the first attempt.
                if (articleReloaded != null && articleChannel != null)
                {
                    MenuViewModel.ChooseToggleChannelCommand.Execute(articleChannel.Id);
                    MenuViewModel.ChangeChannel = true;

                    OpenArticle(articleReloaded.Id, ArticleOrigin.PushNotification);
                    Logger.DebugFormat(
                        "Last chance open push success, aId : {0} title : {1} channelId : {2} channelName : {3}",
                        articleReloaded.ArtId, articleReloaded.Title, articleChannel.Id, articleChannel.Name);

                    Services.EventsService.LogPushLoadSucceeded(EventNames.PushNotificationOpenSucceeded, pushFile, "ReadingPane", articleReloaded, articleChannel);
                }
                else
                {
                    // As a last resort the push URL opens in the browser, logged as a success with
                    // the accumulated reason.
                    if (!string.IsNullOrEmpty(pushFile.url))
                    {
                        OpenBrowser(pushFile.url);

                        Logger.Debug("Openning article from push last chance... open InAppBrowser");
                        Services.EventsService.LogPushLoadSucceeded(EventNames.PushNotificationOpenSucceeded, pushFile, "WebBrowser", null, null, logDictioary.ToString());
                    }
                    else
                    {
                        logDictioary.Append(logDictioary.Length == 0
                            ? "Push file url is null or empty at reloaded and "
                            : " and Push file url is null or empty at reloaded");
                        Logger.Warn(logDictioary.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions end the retry and are logged as a push failure.
                Services.EventsService.LogPushLoadFailed(EventNames.PushNotificationOpenFailed, ex.Message);
                Logger.Error("Faild to reload and open push notification article! " + ex.Message);
            }
        }

        private void TryLoadArticleInBrowser(ref StringBuilder failReason, PushFile pushFile)
        {
            // Opens the push URL in the browser and logs success with any reason collected so far;
            // with no URL, a warning is logged instead.
            if (!string.IsNullOrEmpty(pushFile.url))
            {
                OpenBrowser(pushFile.url);
                Services.EventsService.LogPushLoadSucceeded(EventNames.PushNotificationOpenSucceeded, pushFile, "WebBrowser", null, null, failReason.ToString());
            }
            else
            {
                failReason.Append(failReason.Length == 0
                    ? "Push file url and articleID is null or empty"
                    : " and Push file url and articleID is null or empty");
                Logger.Warn(failReason.ToString());
            }
        }

        private async Task HandleDeepLink(string method, Dictionary<string, string> parameters)
        {
            try
            {
                // Only the "article" method is handled; any other method does nothing.
                if (method.Equals("article"))
                {
                    Services.EventsService.LogSystemEvent(EventNames.DeepLinkArticleSelected);

                    // An "aid" matching a known article opens it; this branch does not return, so
                    // a link with both "aid" and "url" goes on to the URL handling below.
                    if (parameters.ContainsKey("aid"))
                    {
                        string artId = parameters["aid"];
                        var article = _factoryService.ContentService.GetArticle(artId);

                        if (article != null)
                        {
                            OpenArticle(artId, ArticleOrigin.DeepLink);
                        }
                    }

                    if (parameters.ContainsKey("url"))
                    {
                        string articleUrl = parameters["url"];
                        if (string.IsNullOrEmpty(articleUrl))
                        {
                            return;
                        }

                        // Loaded articles are matched on ArticleRealUrl exactly.
                        var foundArticle = _factoryService.ContentService.Articles.FirstOrDefault(a => a.ArticleRealUrl == articleUrl);
                        if (foundArticle == null)
                        {
                            try
                            {
                                // With no local match, the server maps the URL to an article id,
                                // and the article content is fetched from the REST URL built for
                                // that id.
                                var artId = await _factoryService.ServerService.GetArticleIdByUrl(articleUrl);
                                Uri restUrl = Services.ServerService.GetErss3Url(artId);
                                Synolor.Content.DomainElements.Article article = await Services.RestService.GetAsync<Synolor.Content.DomainElements.Article>(restUrl);
                                if (article != null)
                                {
                                    // The details are stored with an update interval of 24 × 60 ×
                                    // 60 × 1000 = 86,400,000 ms, one day.
                                    ArticleDetail articleDetail = new ArticleDetail()
                                    {
                                        ArticleContent = article,
                                        ArticleId = artId,
                                        UpdateInterval = 24 * 60 * 60 * 1000
                                    };

                                    // The fetched content is wrapped in an Article model, saved as
                                    // details, and added to the content service so the reading
                                    // pane can find it by id.
                                    Evtevel.Core.Models.Article articleToShow = new Evtevel.Core.Models.Article(article,-1,-1);
                                    Services.DataService.SaveArticleDetails(articleDetail);
                                    Services.ContentService.AddArticle(articleToShow);
                                    var activeArticle = new ActiveArticle(Services, articleToShow)
                                    {
                                        ArticleDetails = articleDetail

                                    };
                                    // The reading pane list is just this one article.
                                    Services.UserService.FilteredArticles = new List<ActiveArticle>() { activeArticle };

                                    this.ShowViewModel<ReadingPaneViewModel>(new { articleId = artId, origin = ArticleOrigin.DeepLink });
                                    return;
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failed fetch is logged and handling falls through to the
                                // browser below, since foundArticle is still null.
                                Logger.Error(ex, "HandleDeepLink");
                            }
                        }

                        // Otherwise a local match opens in the app, or the URL opens in the
                        // browser.
                        if (foundArticle != null)
                        {
                            OpenArticle(foundArticle.Id, ArticleOrigin.DeepLink);
                        }
                        else
                        {
                            OpenBrowser(articleUrl);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions anywhere in the handler, such as a null method, are logged and
                // swallowed.
                Logger.Error(e, "HandleDeepLink");
            }
        }

        #region Nested Types

        /// <summary>
        /// The active article comparer special channel.
        /// </summary>
        private class ActiveArticleComparerSpecialChannel : IEqualityComparer<ActiveArticle>
        {
            #region Explicit Interface Methods

            /// <summary>
            /// The equals.
            /// </summary>
            /// <param name="i">
            /// The i.
            /// </param>
            /// <param name="j">
            /// The j.
            /// </param>
            /// <returns>
            /// The <see cref="bool"/>.
            /// </returns>
            public bool Equals(ActiveArticle i, ActiveArticle j)
            {
                // Two articles count as equal when their titles are equal, whatever their ids or
                // channels.
                return i.TheItem.Title == j.TheItem.Title;
            }

            /// <summary>
            /// The get hash code.
            /// </summary>
            /// <param name="a">
            /// The a.
            /// </param>
            /// <returns>
            /// The <see cref="int"/>.
            /// </returns>
            public int GetHashCode(ActiveArticle a)
            {
                // The hash comes from the title, so it is consistent with Equals.
                return a.TheItem.Title.GetHashCode();
            }

            #endregion
        }

        /// <summary>
        /// The active items comparer.
        /// </summary>
        private class ActiveItemsComparer : IEqualityComparer<IContentItem>
        {
            #region Explicit Interface Methods

            /// <summary>
            /// The equals.
            /// </summary>
            /// <param name="i">
            /// The i.
            /// </param>
            /// <param name="j">
            /// The j.
            /// </param>
            /// <returns>
            /// The <see cref="bool"/>.
            /// </returns>
            public bool Equals(IContentItem i, IContentItem j)
            {
                // Equal only when both the id and the channel id match.
                return i.Id == j.Id && i.ChannelId == j.ChannelId;
            }

            /// <summary>
            /// The get hash code.
            /// </summary>
            /// <param name="obj">
            /// The obj.
            /// </param>
            /// <returns>
            /// The <see cref="int"/>.
            /// </returns>
            public int GetHashCode(IContentItem obj)
            {
                // Hashes the string made by joining the channel id and the id. Example: channel 12
                // with id "34" and channel 1 with id "234" both hash "1234", but Equals still
                // tells them apart.
                return (obj.ChannelId + obj.Id).GetHashCode();
            }

            #endregion
        }

        #endregion

        private void ExecuteUpdateArticlesCommand()
        {
            // Hides the banner, then queues a rebuild from the content service's items for the
            // selected channel.
            ShowNewArticlesMessage = false;
            ShouldAnimateArticleCells = true;
            InitItemsAsync(Services.ContentService.Items.Where(i=>i.ChannelId == MenuViewModel.SelectedChannel.Id), MenuViewModel.SelectedChannel.Id);
            ShouldAnimateArticleCells = false;
            // The pending-content flag is cleared, so a warm start no longer brings the banner
            // back.
            _hasNewContentForChosenChannel = false;
        }

        private void AddContentItems(IEnumerable<IContentItem> items, int channelId)
        {
            try
            {
                // Merges and rebuilds on the caller's thread; any exception is logged at info
                // level and swallowed.
                UpdateInternalItemsListCore(items, channelId);
                InitItemsTemplate();
            }
            catch (Exception ex)
            {
                Logger.Info("AddContentItems failed", ex);
            }
            
        }


        private void InitItemsAsync(IEnumerable<IContentItem> items, int channelId)
        {
            // There is a problem with inbox when there is an error in the some of the articles In windows 8.1
            try
            {
                 // The merge and rebuild run on a thread-pool task that is not awaited, so the
                 // caller goes on before _itemsList and the templates change.
                 Task.Factory.StartNew((() =>
                {
                    UpdateInternalItemsListCore(items, channelId);
                    InitItemsTemplate();
                }));              
            }
            catch (Exception ex)
            {
                Logger.Info("InitItemsAsync failed", ex);
            }
        }

        private void UpdateInternalItemsListCore(IEnumerable<IContentItem> items, int channelId)
        {
            try
            {
                // Null input leaves the current list untouched.
                if (items == null)
                {
                    return;
                }

                var inAppBillingService = _factoryService.InAppBillingService;
                var isSubscribed = inAppBillingService != null && inAppBillingService.IsSubscribed;
                var newItemsLst = new List<IContentItem>();
                // Articles, image galleries and videos are wrapped in their active types with the
                // matching open handler; other item types are dropped.
                foreach (IContentItem item in items)
                {
                    if (item is Article)
                    {
                        newItemsLst.Add(
                            new ActiveArticle(Services, item as Article, OpenArticle, CanOpenArticle, isSubscribed));
                    }

                    if (item is ImageGallery)
                    {
                        newItemsLst.Add(new ActiveGallery(Services, item as Gallery, OpenGallery));
                    }

                    if (item is VideoItem)
                    {
                        newItemsLst.Add(new ActiveVideo(item as VideoItem, OpenVideo));
                    }
                }

               
                // Merge: items of other channels are kept, and this channel's items are replaced
                // in the new order.
                if (_itemsList != null)
                {
                  
                    var updatedItems = _itemsList.ToList();
                    updatedItems.RemoveAll(i => i.ChannelId == channelId);
                    foreach (IContentItem newItem in newItemsLst)
                    {
                        IContentItem existingItem =
                            _itemsList.FirstOrDefault(a => a.Id == newItem.Id && a.ChannelId == newItem.ChannelId);
                        if (existingItem == null)
                        {
                            updatedItems.Add(newItem);
                            continue;
                        }

                        if (existingItem is ActiveArticle && newItem is ActiveArticle)
                        {
                            ArticleHelper.CompareAndChangeArticle(existingItem as ActiveArticle, newItem as ActiveArticle);
                        }

                        updatedItems.Add(existingItem);
                    }

                    // A new list is assigned instead of changing the old one in place, so code
                    // already enumerating the old list sees no changes.
                    _itemsList = updatedItems;
                }
                else
                {
                    // After Init set the list to null, the new items replace it outright.
                    _itemsList = newItemsLst;
                }
            }
            catch (Exception ex)
            {
                Logger.Info("UpdateInternalArticleList failed", ex);
            }
            
        }

        private void InitAds()
        {
            // The Banners setter notifies the view only when the service returns a different
            // dictionary instance.
            Banners = Services.AdsService.GetMainCanvasBanners();
        }

        private void InitItemsTemplate()
        {
            // ChannelItems returns an empty list rather than null, so in practice this waits until
            // widgets have been set.
            if (ChannelItems == null || _widgets == null)
            {
                return;
            }

            Logger.Info("About to init items");

            // Materialized once; the same snapshot feeds the reading pane list, Items and the
            // template supplier.
            List<ITemplateItem> chosenChannelItems = ChannelItems.ToList();
            
            // The reading pane browses the full channel list, not only the first MAX_ITEMS.
            Services.UserService.FilteredArticles = chosenChannelItems;

            var topItems = chosenChannelItems.Take(MAX_ITEMS).ToList();
            Logger.Info("Items to show  " + topItems.Count);

            // Ads are inserted into the truncated list, so Items can hold more than MAX_ITEMS
            // entries.
            Services.AdsService.ApplyItemsAds(topItems);
            Logger.Info("After applying the ads, " + topItems.Count);
            // Set before TemplateItems, so _itemsChanged is still set here and is cleared only by
            // the TemplateItems setter.
            Items = topItems;
            
            // The template supplier gets the full channel list, the widgets and the ads service.
            var templateItemsSupplier = new MainCanvasTemplateItemsSupplier(chosenChannelItems.ToList(), _widgets,
                Services.AdsService, OpenBanner);
            // Templates are built for at most MAX_PAGES pages in the current orientation, with the
            // bookmarks item type when that channel is chosen.
            ItemsTemplateProvider templateItems = Services.SynolorService.GetTemplatedItems(templateItemsSupplier, MAX_PAGES, Services.DeviceInfo.IsPortrait, MenuViewModel.IsBookmarksChannelChosen ? ItemsType.BOOKMARKS : ItemsType.OTHER, MenuViewModel.IsBookmarksChannelChosen);
            TemplateItems = templateItems;
        }

        private void DisposeAllBannersInsideTheChannel()
        {
            // Nothing to remove when there are no items.
            if (Items == null || Items.Count == 0)
            {
                return;
            }
            List<Banner> bannersToDispose = Items.OfType<Banner>().ToList();
            Logger.Info("About to remove all banners inside...");
            if (bannersToDispose == null || bannersToDispose.Count == 0)
            {
                return;
            }
            // Banners are taken out of Items through the setter before being disposed, so bindings
            // stop holding them first.
            Items = Items.Where(item => !(item is Banner)).ToList();

            foreach (Banner banner in bannersToDispose)
            {
                banner.Dispose();
            }
        }

        /// <summary>
        /// The init widgets.
        /// </summary>
        private void InitWidgets()
        {
            try
            {
                // Each service widget is wrapped like the ones in widget messages; on an exception
                // the old value (null at first) stays, and InitItemsTemplate keeps returning
                // early.
                Widgets = Services.WidgetService.Widgets.Select(widget => new ActiveWidget(widget, OpenWidget, MenuViewModel.UpdateStateMenuData)).ToList();
            }
            catch (Exception e)
            {
                Logger.Error(e, "InitWidgets");
            }
        }

        /// <summary>
        /// Initializes the mock ui.
        /// </summary>
        private void InitMockUI()
        {
            var mcMockUI = new MainCanvasMockUI(Services.Settings);
            // The saved mock UI is used only if at least one of its two colors is set.
            bool isValid = !string.IsNullOrEmpty(mcMockUI.McBackgroundColor) ||
                           !string.IsNullOrEmpty(mcMockUI.HeaderBackgroundColor);
            if (isValid)
            {
                MockUI = mcMockUI;
            }
        }

        /// <summary>
        /// The save mock ui.
        /// </summary>
        private void SaveMockUI()
        {
            // Nothing is saved until attributes are known.
            SynolorApplication appAttributes = ApplicationAttributes;
            if (appAttributes == null)
            {
                return;
            }

            // Reuses the current mock UI, or creates one from settings, then saves the attributes
            // into it.
            MainCanvasMockUI mcMockUI = MockUI ?? new MainCanvasMockUI(Services.Settings);
            mcMockUI.Save(ApplicationAttributes);
        }

        
    }
}
