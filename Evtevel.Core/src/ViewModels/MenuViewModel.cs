/*
 * Builds and keeps current a side menu of channels, nested sections, marketplace items, widgets
 * and fixed Bookmarks and Settings entries, plus a separate settings menu, and tracks which item
 * is chosen. Init loads every input from the factory's services. Later, messenger messages for
 * channels, marketplace items, widgets and account info replace inputs through property setters
 * that call BuildMenu. BuildMenu groups items under root sections, places the fixed group,
 * recomputes the flat channel list and restores a selection. Choosing goes through
 * SetMenuItemState, which clears other chosen items, updates SelectedSectionItem and
 * SelectedChannel, saves a chosen channel as the last channel, and notifies the ads and in-app
 * message services. All of this shares the ChannelsSections tree, where a SectionParentId of 0
 * marks a root.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.Plugins.Sqlite;
using Cirrious.MvvmCross.ViewModels;
using Evtevel.Core.Dtos;
using Evtevel.Core.Events;
using Evtevel.Core.Infratsructure;
using Evtevel.Core.Messages;
using Evtevel.Core.Models;
using Evtevel.Core.Services;
using Synolor.Core.Attributes;
using Synolor.Core.Helpers;
using Synolor.Core.Templates;
using Evtevel.Plugin.Logger;
using Channel = Evtevel.Core.Models.Channel;

namespace Evtevel.Core.ViewModels
{
	public class MenuViewModel : MvxViewModel
    {
        #region Fields

        /// <summary>
        /// Static logger shared by all instances; Init's profiling scope is given it and the error
        /// paths write to it.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger("MenuViewModel");
		private readonly IFactoryService _factoryService;
		/// <summary>
		/// Enabled subset of Channels. The ActiveChannels setter refills this same list instance
		/// instead of replacing it, and UpdateSubscriptionState walks it.
		/// </summary>
		private List<ActiveChannel> _activeChannels;
        private List<ActiveMarketplaceItem> _activeMarketplaceItems;
        /// <summary>
        /// Created on the first read of BookmarksChannel and then reused, so its State carries the
        /// bookmarks selection across menu rebuilds.
        /// </summary>
        private ActiveChannel _bookmarksChannel;
		private bool _changeChannel;
		private List<ActiveChannel> _channels;
		private SectionGroup _channelsSectionGroup;
		private IMvxCommand _chooseToggleCommand;
		private ActiveSettingsMenuItem _chosenSettingsItemsAction;
		private bool _closeSideBar;
		private SubSection _currentSubSection;
		private string _emptyChannelMessage;
		private bool _enableBookmarks;
		private List<ActiveChannel> _flatChannelList;
		private IMvxCommand _fontSizeChangedCommand;
		private List<SectionGroup> _groupedMenuSections;
		private List<SectionGroup> _groupedSettingsMenuSections;
		/// <summary>
		/// Position of the chosen channel in FlatChannelList, or -1 when no entry there is chosen.
		/// </summary>
		private int _indexOfSelectedChannelInFlatList;
		private bool _isShownMenuInfo;
		/// <summary>
		/// Records where InitFixedMenu last put the fixed group. CheckMenuLayoutUpdate compares the
		/// side-bar attribute against it and rebuilds only when they differ.
		/// </summary>
		private bool _settingsButtonsPositionBottom;
        /// <summary>
        /// Keeping the tokens keeps the subscriptions alive as long as this view model. MvvmCross
        /// messenger subscriptions are held weakly by default, so a discarded token can end
        /// delivery.
        /// </summary>
        private List<MvxSubscriptionToken> _messageTokens;
        private MvxTrackingCommand<string> _openAnalyticsCommand;
        private MvxTrackingCommand<string> _openBrowserCommand;
        private IMvxCommand _rebuildMenuCommand;
        private MvxTrackingCommand<List<ISectionItem>> _sectionsChooseCommand;
		private ActiveChannel _selectedChannel;
		private ActiveMarketplaceItem _selectedMarketPlace;
		private Widget _selectedWidget;
		private SectionGroup _subMenuSectionGroup;
		private List<SectionGroup> _subMenuSectionGroupList;
		private SectionGroup _subSubMenuSectionGroup;
		private List<SectionGroup> _subSubMenuSectionGroupList;
		private IMvxCommand _turnOffPushNotificationsCommand;
		private IMvxCommand _turnOnPushNotificationsCommand;
		private IMvxCommand _reportUserChangedPushNotificationState;
		private IMvxCommand _updateRootMenuStateCommand;
		private IMvxCommand _updateToParentChannelsSectionGroupCommand;
		private List<ActiveWidget> _widgets;
        /// <summary>
        /// Holds the last item chosen through SetMenuItemState or SetChannelChosen. The
        /// SelectedSectionItem getter hides it while bookmarks are chosen.
        /// </summary>
        private ISectionItem _selectedSectionItem;

        #endregion

        #region Constructors

        /// <summary>
        /// Without a messenger no subscription is made and _messageTokens stays null, so the menu
        /// only reflects what Init loads.
        /// </summary>
        public MenuViewModel(IFactoryService factoryService)
        {
            _factoryService = factoryService;

            if (Services.Messenger != null)
            {
                _messageTokens = new List<MvxSubscriptionToken>();

                MvxSubscriptionToken channelsManagementToken = Services.Messenger.SubscribeOnMainThread<ChannelsManagementMessage>(OnChannelsManagementMessageReceieved);
                _messageTokens.Add(channelsManagementToken);

                // Like the others, this subscription runs on the main thread, because its
                // handler can rebuild the menu through EnableBookmarks.
                MvxSubscriptionToken accountInfoManagementToken = Services.Messenger.SubscribeOnMainThread<AccountInfoManagementMessage>(OnAccountInfoMessageReceived);
                _messageTokens.Add(accountInfoManagementToken);

                MvxSubscriptionToken widgetManagementSubscriptionToken = Services.Messenger.SubscribeOnMainThread<WidgetManagementMessage>(OnWidgetManagementMessageRecieved);
                _messageTokens.Add(widgetManagementSubscriptionToken);

                MvxSubscriptionToken marketplaceItemPermissionToken = Services.Messenger.SubscribeOnMainThread<MarketplaceItemPermissionChanged>(OnMarketplaceItemPermissionChanged);
                _messageTokens.Add(marketplaceItemPermissionToken);

                MvxSubscriptionToken marketplaceItemssManagementToken = Services.Messenger.SubscribeOnMainThread<MarketPlaceManagementMessage>(OnMarketplaceItemssManagementMessageReceieved);
                _messageTokens.Add(marketplaceItemssManagementToken);

                MvxSubscriptionToken subscriptionStateChangedToken = Services.Messenger.SubscribeOnMainThread<SubscriptionStateChangedMessage>(OnSubscriptionChanged);
                _messageTokens.Add(subscriptionStateChangedToken);

                MvxSubscriptionToken synolorManagementToken = Services.Messenger.SubscribeOnMainThread<SynolorManagementMessage>(OnSynolorManagementMessageRecieved);
                _messageTokens.Add(synolorManagementToken);
            }
        }

        /// <summary>
        /// Reassigning the attributes runs CheckMenuLayoutUpdate, so a message that moves the
        /// settings buttons between top and bottom rebuilds the menu.
        /// </summary>
        private void OnSynolorManagementMessageRecieved(SynolorManagementMessage obj)
        {
            ApplicationAttributes = Services.SynolorService.ApplicationAttributes;
        }

        #endregion

        #region Properties

        public List<ActiveChannel> ActiveChannels
        {
            get => _activeChannels;
            // Keeps the existing list instance, clears it and copies in only the channels whose
            // Enabled is true. For five channels with two disabled, the list ends with three. A
            // null value throws in Where.
            set
            {
                if (_activeChannels != null)
                {
                    _activeChannels.Clear();
                }
                else
                {
                    _activeChannels = new List<ActiveChannel>();
                }

                foreach (ActiveChannel item in value.Where(activeChannel => activeChannel.Enabled))
                {
                    _activeChannels.Add(item);
                }

                RaisePropertyChanged(() => ActiveChannels);
            }
        }

        private bool _allowPushNotifications;
        public bool AllowPushNotifications
        {
            get => _allowPushNotifications;
            set
            {
                // The equality guard keeps repeated assignments from registering or unregistering
                // again. Because the field starts false, assigning false first does nothing at
                // all.
                if (_allowPushNotifications == value)
                {
                    return;
                }
                _allowPushNotifications = value;

                if (Services.Settings != null)
                {
                    // Persisted under the same key that UpdateAllowPushNotifications reads at
                    // startup.
                    Services.Settings.AddOrUpdateValue("AllowPushNotifications", value);
                }

                // The push service call goes through the cached commands, which call
                // TogglePushNotifications.
                if (!value)
                {
                    TurnOffPushNotificationsCommand.Execute();
                }
                else
                {
                    TurnOnPushNotificationsCommand.Execute();
                }

                RaisePropertyChanged(() => AllowPushNotifications);
            }
        }

        public SynolorApplication ApplicationAttributes
        {
            get => _appAttributes;
            // CheckMenuLayoutUpdate runs before the change notification, so bindings see a menu
            // already rebuilt for a moved settings group.
            set
            {
                _appAttributes = value;
                CheckMenuLayoutUpdate();
                RaisePropertyChanged(() => ApplicationAttributes);
            }
        }

        private SynolorApplication _appAttributes;

        public ActiveChannel BookmarksChannel
        {
            get
            {
                if (_bookmarksChannel != null)
                {
                    return _bookmarksChannel;
                }
                // Synthetic channel with Id and ManagedChannelId -2. It is kept outside Channels,
                // so it is not part of the channel list or the flat list.
                var bookmarksChannel = new Channel
                {
                    Id = -2,
                    ManagedChannelId = -2,
                    Name = AttributesStrings.BOOKMARKS,
                    SelectionChannelColor = -1,
                    Color = "#000000",
                    DefaultChannel = false,
                    IsBookmarksChannel = true,
                    InnerChannelsIds = null,
                    ManageEnabled = true
                };

                // The fourth argument, which SetChannels fills with UpdateStateMenuData, is null
                // here. The toggle callbacks are the same EnableToggleChannel and
                // ChooseToggleChannel used for real channels.
                _bookmarksChannel = new ActiveChannel(bookmarksChannel, EnableToggleChannel, ChooseToggleChannel, null);
                return _bookmarksChannel;
            }
        }

        public bool ChangeChannel
        {
            get { return _changeChannel; }
            // Any assignment, even of the same value, reapplies sub-section states through
            // UpdateRootMenuState before notifying.
            set
            {
                _changeChannel = value;
                UpdateRootMenuState();
                RaisePropertyChanged(() => ChangeChannel);
            }
        }

        public List<ActiveChannel> Channels
        {
            get { return _channels; }
            set
            {
                // Order matters here. The enabled subset is refreshed first, then BuildMenu groups
                // items; it returns early until MarketplaceItems is also loaded. The flat list is
                // recomputed even when BuildMenu returned early, and then it comes from the
                // previous GroupedMenuSections.
                _channels = value;
                ActiveChannels = value;
                BuildMenu(false);
                FlatChannelList = GetFlatChannelsList();
                RaisePropertyChanged(() => Channels);
            }
        }

        public SectionGroup ChannelsSectionGroup
        {
            get { return _channelsSectionGroup; }
            protected set
            {
                _channelsSectionGroup = value;
                RaisePropertyChanged(() => ChannelsSectionGroup);
            }
        }

        /// <summary>
        /// Section tree loaded in InitChannels, or replaced by channel messages or by
        /// SetDefaultSections. Each section with SectionParentId 0 is a root and becomes one menu
        /// group.
        /// </summary>
        public List<SubSection> ChannelsSections { get; set; }

        public IMvxCommand ChooseSectionsCommand {
			get {
				_sectionsChooseCommand = _sectionsChooseCommand ?? new MvxTrackingCommand<List<ISectionItem>>(EventNames.ChannelsChoosen, ChooseSections);
				return _sectionsChooseCommand;
			}
		}

		/// <summary>
		/// The integer is matched against TheItem.Id, not ManagedChannelId.
		/// </summary>
		public IMvxCommand ChooseToggleChannelCommand {
			get {
				return _chooseToggleCommand = _chooseToggleCommand ?? new MvxCommand<int>(ChooseToggleChannel);
			}
		}

        public ActiveSettingsMenuItem ChosenSettingsItemsAction
        {
            get { return _chosenSettingsItemsAction; }
            set
            {
                _chosenSettingsItemsAction = value;
                RaisePropertyChanged(() => ChosenSettingsItemsAction);
            }
        }

        private bool _isFirstTimeAllowPush = false;
        public bool IsFirstTimeAllowPush
        {
            get => _isFirstTimeAllowPush;
            set
            {
                _isFirstTimeAllowPush = value;
                RaisePropertyChanged(() => IsFirstTimeAllowPush);
            }
        }

		public bool CloseSideBar {
			get { return _closeSideBar; }
			set {
				_closeSideBar = value;
				RaisePropertyChanged (() => CloseSideBar);
			}
		}

		public SubSection CurrentSubSection {
			get { return _currentSubSection; }
			protected set {
				_currentSubSection = value;
			    CurrentSubSectionLevel = GetCurrentSubSectionLevel(value);
			    UpdateSubMenus();
				RaisePropertyChanged (() => CurrentSubSection);
			}
		}

		public int CurrentSubSectionLevel { get; set; }

        public List<ActiveChannel> EditChannels
        {
            get
            {
                // Computed on each read from Channels, leaving out every channel flagged
                // DefaultChannel.
                List<ActiveChannel> channels = Channels.Where(ch => !ch.TheItem.DefaultChannel).ToList();
                return channels;
            }
        }

        public string EmptyChannelMessage
        {
            // The getter derives the text from the bookmarks state and never reads the field. The
            // private setter exists to raise a notification only when the text changes, through
            // UpdateEmptyChannelMessage.
            get => BookmarksChannel.Chosen ? AttributesStrings.NO_ITEMS_IN_BOOKMARKS : AttributesStrings.NO_ITEMS_IN_CHANNEL;
            private set
            {
                if (value == _emptyChannelMessage)
                {
                    return;
                }
                _emptyChannelMessage = value;
                RaisePropertyChanged(() => EmptyChannelMessage);
            }
        }

        public bool EnableBookmarks {
			get { return _enableBookmarks; }
			set {
				// The guard skips the rebuild when the value is unchanged. buildFixedMenu adds the
				// Bookmarks entry only while this is true.
				if (value == _enableBookmarks) {
					return;
				}

				_enableBookmarks = value;
				BuildMenu (false);
				RaisePropertyChanged (() => EnableBookmarks);
			}
		}

		public List<ActiveChannel> FlatChannelList {
			get { return _flatChannelList; }
			set {
				_flatChannelList = value;
				RaisePropertyChanged (() => FlatChannelList);
			}
		}

		public IMvxCommand FontSizeChangedCommand {
			get {
				// The action passed is empty, so executing this runs only what the tracking
				// command itself does with its event name.
				return _fontSizeChangedCommand = _fontSizeChangedCommand ?? new MvxTrackingCommand<FontSizeChangedArgs>(EventNames.FontSizeChanged, args => { });
			}
		}

        public List<SectionGroup> GroupedMenuSections
        {
            get { return _groupedMenuSections; }
            protected set
            {
                _groupedMenuSections = value;
                RaisePropertyChanged(() => GroupedMenuSections);
            }
        }

        public List<SectionGroup> GroupedSettingsMenuSections
        {
            get { return _groupedSettingsMenuSections; }
            set
            {
                _groupedSettingsMenuSections = value;
                RaisePropertyChanged(() => GroupedSettingsMenuSections);
            }
        }

        public int IndexOfSelectedChannelInFlatList
        {
            get => _indexOfSelectedChannelInFlatList;
            set
            {
                if (_indexOfSelectedChannelInFlatList == value)
                {
                    return;
                }

                _indexOfSelectedChannelInFlatList = value;
                RaisePropertyChanged(() => IndexOfSelectedChannelInFlatList);
            }
        }

        public bool IsBookmarksChannelChosen
        {
            // Reads the state of the lazily created bookmarks channel, so the first read creates
            // it.
            get { return BookmarksChannel.Chosen; }
        }

        public bool IsShownMenuInfo
		{
			get { return _isShownMenuInfo; }
			set {
				_isShownMenuInfo = value;
				RaisePropertyChanged (() => IsShownMenuInfo);
			}
		}

        public List<ActiveMarketplaceItem> MarketplaceItems {
			get { return _activeMarketplaceItems; }
			set {
				_activeMarketplaceItems = value;
				// Rebuilds the menu; BuildMenu returns early while Channels is still null.
				BuildMenu (false);
				RaisePropertyChanged (() => MarketplaceItems);
			}
		}

		/// <summary>
		/// Holds info-menu names and URLs. BuildMenu creates it as an empty dictionary on its first
		/// full run, and LoadMenuInfoFromServer calls Clear on it, so a build must come before that
		/// load, as Init arranges.
		/// </summary>
		public Dictionary<string, string> MenuInfoNameAndUrl { get; set; }

		public IMvxCommand OpenAnalyticsCommand {
			get { return _openAnalyticsCommand = _openAnalyticsCommand ?? new MvxTrackingCommand<string>(EventNames.AnalyticsOpened, OpenAnalytics); }
		}

		public IMvxCommand OpenBrowserCommand {
			get { return _openBrowserCommand = _openBrowserCommand ?? new MvxTrackingCommand<string>(EventNames.BrowserOpened, OpenBrowser); }
		}

		public IMvxCommand RebuildMenuCommand {
			// A non-forced build, so it does nothing until channels and marketplace items are both
			// loaded.
			get { return _rebuildMenuCommand = _rebuildMenuCommand ?? new MvxCommand(() => BuildMenu()); }
		}

        public ActiveChannel SelectedChannel
        {
            get => _selectedChannel;
            set
            {
                // Reference comparison. After storing, the flat-list index is recomputed, and the
                // first section whose ChannelIds holds the channel's ManagedChannelId becomes the
                // current section group. For example, a channel with ManagedChannelId 12 that is
                // listed in sections 3 and 5 switches to section 3's group when section 3 comes
                // first in ChannelsSections.
                if (_selectedChannel != value)
                {
                    _selectedChannel = value;
                    IndexOfSelectedChannelInFlatList = GetIndexOfSelectedChannelInFlatList();

                    SubSection section = ChannelsSections.FirstOrDefault(cs => cs.ChannelIds.Contains(value.TheItem.ManagedChannelId));
                    if (section != null)
                    {
                        UpdateChannelsSectionGroup(section.SectionId);
                    }

                    RaisePropertyChanged(() => SelectedChannel);

                    // Notified only while bookmarks are chosen. SetBookmarksChannelChosen sets the
                    // bookmarks state before assigning, so this fires on that path.
                    if (IsBookmarksChannelChosen)
                    {
                        RaisePropertyChanged(() => IsBookmarksChannelChosen);
                    }
                }
            }
        }

        public bool IsSelectedChannelDefault {
			get {
			    // Compares TheItem.Id with the first entry of FlatChannelList, which is the first
			    // channel in menu order, not necessarily one flagged DefaultChannel.
			    if (SelectedChannel != null) {
			        var defaultChannel = FlatChannelList.FirstOrDefault();
			        if (defaultChannel != null)
			        {
			            return defaultChannel.TheItem.Id == SelectedChannel.TheItem.Id;
			        }
			    }
			    return false;
			}
		}

		public ISectionItem SelectedGroupSectionItem {
			get {
                if (GroupedMenuSections == null)
                {
                    return null;
                }

				var subSectionsPath = new List<string> ();
				if (SelectedChannel != null && SelectedChannel.ChannelChosenEventArgs != null) {
					subSectionsPath = SelectedChannel.ChannelChosenEventArgs.SubSectionsPath;
				}

                // With a path of three or four entries, the top-level item whose Name equals the
                // path's second entry is returned; for a path A, B, C that is the item named B.
                // Other path lengths, or no match, fall through to the first item in Chosen state.
                if (subSectionsPath.Count == 3 || subSectionsPath.Count == 4) {
                    foreach (SectionGroup sectionGroup in GroupedMenuSections) {
                        foreach (var item in sectionGroup.Items) {
                            if (item.Name == subSectionsPath[1]) {
                                return item;
                            }
                        }
                    }
                }

				foreach (SectionGroup sectionGroup in GroupedMenuSections) {
					foreach (var item in sectionGroup.Items) {
						if (item.State == MenuItemState.Chosen) {
							return item;
						}
					}
				}
				return null;
			}
		}

		public ActiveMarketplaceItem SelectedMarketPlace {
			get { return _selectedMarketPlace; }
			set {
				_selectedMarketPlace = value;
				RaisePropertyChanged (() => SelectedMarketPlace);
			}
		}

        public ISectionItem SelectedSectionItem
        {
            // While bookmarks are chosen, the bookmarks channel is reported whatever the field
            // holds.
            get => IsBookmarksChannelChosen ? BookmarksChannel : _selectedSectionItem;
            private set => _selectedSectionItem = value;
        }

        public string SelectedSectionName =>
            SelectedSectionItem != null
                ? SelectedSectionItem.Name
                : string.Empty;

        public Widget SelectedWidget {
			get { return _selectedWidget; }
			set {
				_selectedWidget = value;
				RaisePropertyChanged (() => SelectedWidget);
			}
		}

		public SectionGroup SubMenuSectionGroup {
			get { return _subMenuSectionGroup; }
			protected set {
				_subMenuSectionGroup = value;
				// Also publishes the group as a one-element list; a null value gives a list
				// holding one null.
				SubMenuSectionGroupedList = new List<SectionGroup> {value};
				RaisePropertyChanged (() => SubMenuSectionGroup);
			}
		}

		public List<SectionGroup> SubMenuSectionGroupedList {
			get { return _subMenuSectionGroupList; }
			protected set {
				_subMenuSectionGroupList = value;
				RaisePropertyChanged (() => SubMenuSectionGroupedList);
			}
		}

		public SectionGroup SubSubMenuSectionGroup {
			get { return _subSubMenuSectionGroup; }
			protected set {
				_subSubMenuSectionGroup = value;
				SubSubMenuSectionGroupedList = new List<SectionGroup> {value};
				RaisePropertyChanged (() => SubSubMenuSectionGroup);
			}
		}

		public List<SectionGroup> SubSubMenuSectionGroupedList {
			get { return _subSubMenuSectionGroupList; }
			protected set {
				_subSubMenuSectionGroupList = value;
				RaisePropertyChanged (() => SubSubMenuSectionGroupedList);
			}
		}

		public IMvxCommand OpenBookmarksChannelCommand {
			// Unlike the cached commands, this one and UpdateEmptyChannelMessageCommand are
			// created anew on each read.
			get { return new MvxTrackingCommand(EventNames.BookmarksSectionOpened, OpenBookmarksChannel); }
		}

		public IMvxCommand TurnOffPushNotificationsCommand {
			get {
				return _turnOffPushNotificationsCommand = _turnOffPushNotificationsCommand ?? new MvxCommand(() => TogglePushNotifications(false));
			}
		}

		public IMvxCommand TurnOnPushNotificationsCommand {
			get {
				return _turnOnPushNotificationsCommand = _turnOnPushNotificationsCommand ?? new MvxCommand(() => TogglePushNotifications(true));
			}
		}

		public IMvxCommand ReportUserChangedPushNotificationState
		{
			get { return _reportUserChangedPushNotificationState = _reportUserChangedPushNotificationState ?? new MvxCommand(() =>
            {
                // Logs from the property's current value, so it must run after
                // AllowPushNotifications has been set, as OnPressingPushNotificationCheckBox does.
                if (AllowPushNotifications)
                {
                    Services.EventsService.LogEvent(EventNames.PushNotificationsTurnedOn);
                }
                else
                {
                    Services.EventsService.LogEvent(EventNames.PushNotificationsTurnedOff);
                }
			});
			}
		}

        public IMvxCommand UpdateRootMenuStateCommand {
			get {
				return _updateRootMenuStateCommand = _updateRootMenuStateCommand ?? new MvxCommand(UpdateRootMenuState);
			}
		}

		public IMvxCommand UpdateToParentChannelsSectionGroupCommand {
			get {
				return _updateToParentChannelsSectionGroupCommand = _updateToParentChannelsSectionGroupCommand ?? new MvxCommand(UpdateToParentChannelsSectionGroup);
			}
		}

		public List<ActiveWidget> Widgets {
			get { return _widgets; }
			set {
				_widgets = value;
				// Rebuilds the menu, which returns early until channels and marketplace items are
				// loaded. No change notification is raised for this property itself.
				BuildMenu (false);
			}
		}

		private IFactoryService Services {
			get { return _factoryService; }
		}

		public IMvxCommand UpdateEmptyChannelMessageCommand {
			get { return new MvxCommand(UpdateEmptyChannelMessage); }
		}

		#endregion

		#region Methods

		/// <summary>
		/// The order matters. Bookmarks and attributes are set first, because the menu layout
		/// depends on them. Marketplace items and widgets are loaded before channels, so the Channels setter is
		/// able to build the menu. The forced build covers the case where either list is still
		/// null.
		/// </summary>
		public void Init()
		{
			// The whole start-up sequence runs inside one profiling scope that is given this
			// class's logger.
			using (Services.Profiler.Profile(Logger))
			{
				EnableBookmarks = Services.AccountInfoService.AccountInfo.EnableBookmarks;
				ApplicationAttributes = Services.SynolorService.ApplicationAttributes;
				InitMarketplaceItems();
				InitWidgets();
				InitChannels();
				BuildMenu(true);
                // Subscription flags are applied after channels and marketplace items exist, since
                // UpdateSubscriptionState only touches premium items already in those lists.
                UpdateSubscriptionState(_factoryService.InAppBillingService.IsSubscribed);
                LoadMenuInfoFromServer();
				BuildSettingsMenu();
				// Runs last. When no preference is stored it turns notifications on, which
				// registers with the push service.
				UpdateAllowPushNotifications();
			}
		}

		public void WriteLastChannel(ISectionItem activeItem)
		{
			ISettings settings = Services.Settings;
			// Without a settings store nothing is saved. SetChannelChosen then finds no parsable
			// date and falls back to the default channel.
			if (settings == null)
			{
				return;
			}

			// SetChannelChosen reads channelId and lastOpenDate back to restore this item when a
			// later build runs within 24 hours. The date is written with DateTime.ToString and
			// read back with DateTime.TryParse, both using the current culture.
			settings.AddOrUpdateValue("channelName", activeItem.Name);
			settings.AddOrUpdateValue("lastOpenDate", DateTime.Now.ToString());
			settings.AddOrUpdateValue("channelId", activeItem.Id);
		}

		internal string UpdateStateMenuData(ISectionItem sectionItem, MenuAttributes menuAttributes)
		{
			// Color callback handed to menu items. Chosen items get the selected colors and other
			// states get the normal ones; for IconColor, an item that is not chosen takes the
			// settings icon color. ApplicationAttributes must be set before an item asks, and
			// unknown attributes get the fixed string at the end.
			switch (menuAttributes)
			{
				case MenuAttributes.BackgroundColor:
					return sectionItem.State == MenuItemState.Chosen ? ApplicationAttributes.SideBar.Attributes.SelectedItemBackgroundColor : ApplicationAttributes.SideBar.Attributes.ItemBackgroundColor;
				case MenuAttributes.TextColor:
					return sectionItem.State == MenuItemState.Chosen ? new FontAttributes(ApplicationAttributes.SideBar.Attributes.SelectedItemFontAttributes).Color : new FontAttributes(ApplicationAttributes.SideBar.Attributes.ItemFontAttributes).Color;
				case MenuAttributes.IconColor:
					return sectionItem.State == MenuItemState.Chosen ? new FontAttributes(ApplicationAttributes.SideBar.Attributes.SelectedItemFontAttributes).Color : new IconAttributes(ApplicationAttributes.SideBar.Attributes.SettingsIconAttributes).Color;
				default:
					return "#ffffff";
			}
		}

		private static void SetSubSectionState(ActiveSubSection subSection, List<string> subSectionPath)
		{
			string sectionName = subSection.TheItem.SectionName;
			// Sub-sections on the selected channel's path are marked SubSectionChosen and all
			// others are reset to Enabled, so earlier highlights clear.
			if (subSectionPath.Contains(sectionName))
			{
				subSection.State = MenuItemState.SubSectionChosen;
			}
			else
			{
				subSection.State = MenuItemState.Enabled;
			}
		}

		private void AddChannelsAndSubSectionsToItems(List<ISectionItem> items, List<ISectionItem> sectionItems, List<ActiveSubSection> subSectionsInThisSection)
		{
			// Channels go in first, in their given order. Each sub-section is then inserted at its
			// SectionOrder, counting entries already placed, or appended when the order passes the
			// end. For example, channels c1 and c2 with sub-sections of order 0 and 2 give S0, c1,
			// S2, c2, and an order of 9 would append. The sub-section is looked up by Name in
			// ChannelsSections.
			items.AddRange(sectionItems);
			foreach (ActiveSubSection subSection in subSectionsInThisSection)
			{
				SubSection section = ChannelsSections.FirstOrDefault(cs => cs.SectionName == subSection.Name);
				int sectionOrder = section.SectionOrder;
				if (sectionOrder > items.Count)
				{
					items.Add(subSection);
				}
				else
				{
					items.Insert(sectionOrder, subSection);
				}
			}
		}

        private void AddChannelsAndSubSectionsToItems(List<ISectionItem> items, List<ActiveChannel> channelsInThisSection, List<ActiveSubSection> subSectionsInThisSection)
        {
            // Same placement as the overload above, for a list typed as channels.
            items.AddRange(channelsInThisSection);
            foreach (ActiveSubSection subSection in subSectionsInThisSection)
            {
                SubSection section = ChannelsSections.FirstOrDefault(cs => cs.SectionName == subSection.Name);
                int sectionOrder = section.SectionOrder;
                if (sectionOrder > items.Count)
                {
                    items.Add(subSection);
                }
                else
                {
                    items.Insert(sectionOrder, subSection);
                }
            }
        }

        private SectionGroup buildFixedMenu()
		{
            // Fresh items are made on every build. Bookmarks appears only while EnableBookmarks is
            // true and Settings always appears, in that order.
            FixedMenuItem bookmarks = new FixedMenuItem("Bookmarks");
            FixedMenuItem settings = new FixedMenuItem("Settings");

			var items = new List<ISectionItem>();
			if (EnableBookmarks)
			{
                items.Add(bookmarks);
			}
            items.Add(settings);
		    var group = new SectionGroup(MenuSection.FixedMenu, string.Empty, items);
		    return group;
		}

		private void BuildMenu(bool forceBuild = false)
		{
			// A non-forced build waits until both Channels and MarketplaceItems are loaded.
			if (!forceBuild)
            {
				if (Channels == null || MarketplaceItems == null)
	                return;
            }

		    var groupedMenu = new List<SectionGroup>();

			// This filtered list only feeds SetDefaultSections.
			var channels = Channels != null ? Channels.Where(activeChannel => activeChannel.Enabled || activeChannel.TheItem.DefaultChannel).ToList() : new List<ActiveChannel>();

			// With no sections, one root section holding every enabled or default channel is made,
			// so a root exists unless sections arrived without one.
			if (ChannelsSections == null || ChannelsSections.Count == 0)
			{
				SetDefaultSections(channels.Select(ac => ac.TheItem).ToList());
			}

			var rootSections = ChannelsSections != null && ChannelsSections.Count > 0 ? ChannelsSections.Where(cs => cs != null && cs.SectionParentId == 0) : new List<SubSection>();
			// Sections supplied without any root make the build throw.
			if (rootSections == null || rootSections.Count() == 0)
			{
				throw new Exception("Root channels section not found!");
			}

			foreach (SubSection rootSection in rootSections)
			{
				if (rootSection == null)
				{
					continue;
				}

				// Roots whose Id resolves to no section are skipped; each other root becomes one
				// group, in ChannelsSections order.
				SectionGroup group = GetSectionGroupBySectionId(rootSection.SectionId);
				if (group != null)
				{
					groupedMenu.Add(group);
				}
			}

			InitFixedMenu(groupedMenu);

			GroupedMenuSections = groupedMenu;

			if (MenuInfoNameAndUrl == null)
			{
				MenuInfoNameAndUrl = LoadMenuInfoURLsFromFile();
			}
			// Recomputed after GroupedMenuSections is assigned, because GetFlatChannelsList reads
			// it.
			FlatChannelList = GetFlatChannelsList();

			// SetChannelChosen reapplies or restores the selection on the rebuilt groups before
			// the chosen index is computed.
			SetChannelChosen();
		    IndexOfSelectedChannelInFlatList = GetIndexOfSelectedChannelInFlatList();
		}

		private void InitFixedMenu(List<SectionGroup> groupedMenu)
		{
			SectionGroup fixedMenu = buildFixedMenu();
			// Null attributes place the fixed group at the top. The chosen side is recorded for
			// CheckMenuLayoutUpdate.
			if (ApplicationAttributes != null && ApplicationAttributes.SideBar.Attributes.SettingsButtonsBottom)
			{
				groupedMenu.Add(fixedMenu);
				_settingsButtonsPositionBottom = true;
			}
			else
			{
				groupedMenu.Insert(0, fixedMenu);
				_settingsButtonsPositionBottom = false;
			}
		}

		private void BuildSettingsMenu()
		{
			var settingsMenu = new List<SectionGroup>();

			var settingsItems = new List<ActiveSettingsMenuItem>();
			// The preferences section is built every time, with text size, data collection and
			// notification rows.
			var textItem = new ActiveSettingsMenuItem(AttributesStrings.SETTINGS_MENU_TEXT_SIZE, null, UpdateStateMenuData, ChoosenSettingsItem, SettingsType.TextSise, SettingsRowType.Standart );
            var googleAnalitycs = new ActiveSettingsMenuItem(AttributesStrings.INFO_MENU_GOOGLE_ANALITYCS, null, UpdateStateMenuData, ChoosenSettingsItem, SettingsType.DataCollection, SettingsRowType.Standart );
            // The notification row is checkable and reads its checked state through a delegate, so
            // it follows AllowPushNotifications without a rebuild. Pressing it goes to
            // OnPressingPushNotificationCheckBox.
            var pushNotifications = new ActiveSettingsMenuItem(AttributesStrings.SETTINGS_MENU_ALLOW_NOTIFICATIONS, null, UpdateStateMenuData, OnPressingPushNotificationCheckBox, SettingsType.Notification, SettingsRowType.Checkable, () => AllowPushNotifications);
			settingsItems.Add(textItem);
            settingsItems.Add(googleAnalitycs);
			settingsItems.Add(pushNotifications);
            var settingsSection = new SectionGroup(MenuSection.Perferences, AttributesStrings.SETTINGS_MENU_PREFERENCES_SECTION, settingsItems);
			settingsMenu.Add(settingsSection);

			GetMyApps myApps = Services.ServerService.GetMyApps;

			// Without app details, only the preferences section is published.
			if (myApps == null)
			{
				Logger.Error("Server service could not load Apps!", "BuildSettingsMenu");
                GroupedSettingsMenuSections = settingsMenu;
				return;
			}

			var appInfoItems = new List<ActiveSettingsMenuItem>();
			// Each link row appears only when its URL is not blank, and the URL is percent-decoded
			// with Uri.UnescapeDataString. The version row is always added.
			if (!string.IsNullOrWhiteSpace(myApps.AppDetails.AboutUrl))
			{
				var aboutItem = new ActiveSettingsMenuItem(AttributesStrings.SETTINGS_MENU_CONTACT, Uri.UnescapeDataString(myApps.AppDetails.AboutUrl), UpdateStateMenuData, ChoosenSettingsItem, SettingsType.ContactUs, SettingsRowType.Standart);
				appInfoItems.Add(aboutItem);
			}
			if (!string.IsNullOrWhiteSpace(myApps.AppDetails.PpUrl))
			{
				var privacyItem = new ActiveSettingsMenuItem(AttributesStrings.SETTINGS_MENU_PRIVACY, Uri.UnescapeDataString(myApps.AppDetails.PpUrl), UpdateStateMenuData, ChoosenSettingsItem, SettingsType.Privacy, SettingsRowType.Standart);
				appInfoItems.Add(privacyItem);
			}
			if (!string.IsNullOrWhiteSpace(myApps.AppDetails.EulaUrl))
			{
				var eulaItem = new ActiveSettingsMenuItem(AttributesStrings.SETTINGS_MENU_EULA, Uri.UnescapeDataString(myApps.AppDetails.EulaUrl), UpdateStateMenuData, ChoosenSettingsItem, SettingsType.Terms, SettingsRowType.Standart);
				appInfoItems.Add(eulaItem);
			}
            var versionItem = new ActiveSettingsMenuItem(AttributesStrings.SETTINGS_MENU_VERSION, null, UpdateStateMenuData, ChoosenSettingsItem, SettingsType.Version, SettingsRowType.Standart);
            appInfoItems.Add(versionItem);

            var appInfoSection = new SectionGroup(MenuSection.Info, AttributesStrings.SETTINGS_MENU_INFO_SECTION, appInfoItems);
            settingsMenu.Add(appInfoSection);

            GroupedSettingsMenuSections = settingsMenu;
        }

        private void ChannelStateChange(int id)
		{
			// Selects every top-level group item carrying this Id; items nested in sub-sections
			// are not searched. With duplicate Ids, each call clears the previous one, so the last
			// match stays chosen.
			foreach (SectionGroup sectionGroup in GroupedMenuSections)
			{
				foreach (ISectionItem sectionItem in sectionGroup.Items)
				{
					if (id == sectionItem.Id)
					{
						SetMenuItemState(sectionItem);
                    }
                }
			}
	    }

	    private void ChooseMarketplaceItem(ActiveMarketplaceItem activeMarketplaceItem)
	    {
            if (activeMarketplaceItem == null)
            {
                return;
            }

            // Without access, the billing view opens for this item and nothing is selected.
            if (!activeMarketplaceItem.HasAccess())
            {
                ShowViewModel<InAppBillingViewModel>(new InAppBillingViewModel.InAppBillingHelper(activeMarketplaceItem.TheItem.Id, true));
                return;
            }
            // Items that open in an external browser are not marked chosen in the menu.
            if (!activeMarketplaceItem.TheItem.IsExternelBrowser)
            {
                SetMenuItemState(activeMarketplaceItem);
            }

            SelectedMarketPlace = activeMarketplaceItem;
			// For in-app browsing on a device OS other than None_or_OS_X_, the menu selection
			// returns to the stored channel (Id 0 when nothing is stored), the browser view opens,
			// and the item is left Disabled. Other cases end after recording SelectedMarketPlace.
			if (Services.DeviceInfo.DeviceOs != Plugin.Device.DeviceOS.None_or_OS_X_ && !activeMarketplaceItem.TheItem.IsExternelBrowser)
			{
				int channedId = Services.Settings != null ? Services.Settings.GetValue("channelId", 0) : 0;
				ChannelStateChange(channedId);
				ShowViewModel<BrowserViewModel>(new BrowserViewModel.BrowserParams(activeMarketplaceItem.TheItem.WebLinkUrl, activeMarketplaceItem.TheItem.Name, EventNames.MarketplaceItemChoosen));
				activeMarketplaceItem.State = MenuItemState.Disabled;
			}
	    }

        private void OnPressingPushNotificationCheckBox(ActiveSettingsMenuItem item)
        {
            // The preference is stored and applied before the report runs.
            AllowPushNotifications = item.CheckByUser;
            ReportUserChangedPushNotificationState.Execute();
        }

        private void ChoosenSettingsItem(ActiveSettingsMenuItem item)
        {
            // Only publishes the item through ChosenSettingsItemsAction; no navigation happens
            // here.
            ChosenSettingsItemsAction = item;
        }

		private void ChooseSections(List<ISectionItem> sectionItems)
		{
			// An empty or null list selects the default channel: the one whose Id the content
			// service names, or index 0 when none matches.
			if (sectionItems == null || !sectionItems.Any())
			{
				List<ActiveChannel> defaultList = _channels;
				if (defaultList == null)
				{
					return;
				}

				int defaultIndex = GetDefaultChannelIndex(defaultList);
				ActiveChannel defaultChannel = defaultList[defaultIndex];

				ChooseToggleChannel(defaultChannel);

				return;
			}

			// Channels are chosen one after another, and each choice clears the previous one. The
			// last enabled channel that is not yet chosen ends up selected, and other item kinds
			// are ignored.
			foreach (ISectionItem currentItem in sectionItems)
			{
				if (currentItem is ActiveChannel)
				{
					ChooseToggleChannel(currentItem as ActiveChannel);
				}
			}
		}

		private void ChooseToggleChannel(int channelId)
		{
			// No match passes null, which the overload ignores.
			ChooseToggleChannel(Channels.FirstOrDefault(ch => ch.TheItem.Id == channelId));
		}

		private void ChooseToggleChannel(ActiveChannel ch)
		{
			// Already chosen or disabled channels are ignored, so repeating a choice does not log
			// or notify again.
			if (ch == null || ch.Chosen || !ch.Enabled)
			{
				return;
			}

			SetMenuItemState(ch);
			UpdateEmptyChannelMessage();
		}

		private void EnableToggleChannel(ActiveChannel ch)
		{
			// Cycles Disabled to Enabled, and Enabled or Chosen to Disabled; other states stay as
			// they are.
			switch (ch.State)
			{
				case MenuItemState.Disabled:
					ch.State = MenuItemState.Enabled;
					break;
				case MenuItemState.Enabled:
					ch.State = MenuItemState.Disabled;
					break;
				case MenuItemState.Chosen:
					ch.State = MenuItemState.Disabled;
					break;
			}

			// If the toggle removed the only chosen channel, a fallback is chosen. It starts as
			// the channel with Id -1 and is replaced by the first other channel flagged
			// DefaultChannel when one exists.
			bool isChosenChannldFound = false;
			foreach (ActiveChannel channel in Channels)
			{
				if (channel.Chosen)
				{
					isChosenChannldFound = true;
					break;
				}
			}
			if (!isChosenChannldFound)
			{
				ActiveChannel defaultChannel = _channels.Where(c => c.TheItem.Id == -1).FirstOrDefault();

				foreach (ActiveChannel channel in Channels)
				{
					if (channel.TheItem.DefaultChannel && defaultChannel != channel)
					{
						defaultChannel = channel;
						break;
					}
				}

				if (defaultChannel != null)
				{
					defaultChannel.State = MenuItemState.Chosen;
				}
			}

			// The enabled subset is refreshed and the menu rebuilt with a non-forced build, which
			// restores a selection through SetChannelChosen.
			ActiveChannels = Channels;

			BuildMenu();
		}

        private int GetCurrentSubSectionLevel(SubSection currentSubSection)
        {
            // Counts parent steps up to a root: a root gives 0, its child 1 and a grandchild 2. A
            // null section or a missing parent ends the walk.
            int subSectionLevel = 0;
            while (currentSubSection != null && currentSubSection.SectionParentId != 0)
            {
                subSectionLevel += 1;
                currentSubSection = ChannelsSections.FirstOrDefault(cs => cs.SectionId == currentSubSection.SectionParentId);
            }
            return subSectionLevel;
        }

        private int GetDefaultChannelIndex(List<ActiveChannel> channels)
        {
            // Falls back to index 0 when the content service's default Id matches no channel.
            int defaultChannelId = Services.ContentService.GetDefaultChannelId;
            ActiveChannel defaultChannel = channels.FirstOrDefault(ch => ch.TheItem.Id == defaultChannelId);
            if (defaultChannel != null)
            {
                return channels.IndexOf(defaultChannel);
            }
            return 0;
        }

        private List<ActiveChannel> GetFlatChannelsList()
        {
            // Empty when no menu has been built.
            if (GroupedMenuSections == null || !GroupedMenuSections.Any())
            {
                return new List<ActiveChannel>();
            }

            var activeChannels = Channels.Where(activeChannel => activeChannel.Enabled || activeChannel.TheItem.DefaultChannel).ToList();

            var flatList = new List<ISectionItem>();
            foreach (var group in GroupedMenuSections)
            {
                // The fixed group holds no channels and is left out.
                if (group.Key == MenuSection.FixedMenu) continue;
                flatList.AddRange(group.Items);
            }

            // Top-level sub-sections that have child sections are replaced in place by their
            // channels and child sections, in menu order. idx then jumps past the inserted run so
            // those entries are not expanded again here. For example, a run of 4 items inserted at
            // idx 2 sets idx to 5, and the loop moves on to 6.
            for (int idx = 0; idx < flatList.Count; ++idx)
            {
                var subSection = flatList[idx] as ActiveSubSection;
                if (subSection != null)
                {
                    var subSectionsInThisSection = ChannelsSections                        
                        .Where(cs => cs.SectionParentId == subSection.Id && cs.SectionId != cs.SectionParentId)
                        .OrderBy(cs => cs.SectionOrder)
                        .Select(cs => new ActiveSubSection(cs, null, null, null))
                        .ToList();
                    if (subSectionsInThisSection.Count > 0)
                    {
                        // Unmatched Ids give null entries here; RecGetFlatChannelsList skips them.
                        List<ISectionItem> channelsInThisSubSection = subSection.TheItem.ChannelIds.Select(channelId => GetMatchingSectionItem(activeChannels, channelId)).ToList();
                        var items = new List<ISectionItem>();
                        AddChannelsAndSubSectionsToItems(items, channelsInThisSubSection, subSectionsInThisSection);
                        flatList.RemoveAt(idx);
                        flatList.InsertRange(idx, items);
                        idx = idx + items.Count - 1;
                    }
                }
            }

            var flatShownChannelList = new List<ActiveChannel>();

            // Sub-sections still in the list are expanded into their channels by the recursive
            // pass. The result holds channels from top-level sections, from their sub-sections and
            // from those sub-sections' direct children.
            RecGetFlatChannelsList(flatList, flatShownChannelList, activeChannels);

            return flatShownChannelList;
        }

        private int GetIndexOfSelectedChannelInFlatList()
        {
            if (FlatChannelList == null)
            {
                return -1;
            }
            // IndexOf(null) yields -1 when no flat entry is Chosen.
            int indexOfSelectedChannelInFlatList = FlatChannelList.IndexOf(FlatChannelList.Where(ch => ch.State == MenuItemState.Chosen).FirstOrDefault());
            return indexOfSelectedChannelInFlatList;
        }

        private ISectionItem GetMatchingSectionItem(List<ActiveChannel> activeChannels, int channelId)
        {
            // Lookup order: an enabled or default channel by ManagedChannelId, a marketplace item
            // by Id, then a photo gallery, video gallery or widget whose title the channel
            // management service maps from the Id. Gallery titles are matched by Name against all
            // of Channels, not only enabled ones. The result is null when nothing matches.
            ISectionItem result = null;
            result = activeChannels.FirstOrDefault(ch => ch.TheItem.ManagedChannelId == channelId);
            if (result == null)
            {
                result = MarketplaceItems.FirstOrDefault(ch => ch.TheItem.Id == channelId);
            }
            if (result == null)
            {
                string photoGalleryTitle = null;
                Services.ChannelManagementService.PhotoGalleryIdToTitleDictionary.TryGetValue(channelId, out photoGalleryTitle);
                if (photoGalleryTitle != null)
                {
                    result = Channels.FirstOrDefault(ch => ch.TheItem.Name.Equals(photoGalleryTitle));
                }
            }
            if (result == null)
            {
                string videoGalleryTitle = null;
                Services.ChannelManagementService.VideoGalleryIdToTitleDictionary.TryGetValue(channelId, out videoGalleryTitle);
                if (videoGalleryTitle != null)
                {
                    result = Channels.FirstOrDefault(ch => ch.TheItem.Name.Equals(videoGalleryTitle));
                }
            }
            if (result == null)
            {
                string widgetTitle = null;
                Services.ChannelManagementService.WidgetIdToTitleDictionary.TryGetValue(channelId, out widgetTitle);
                if (widgetTitle != null)
                {
                    result = Widgets.FirstOrDefault(widget => widget.TheItem.Title.Equals(widgetTitle));
                }
            }
            return result;
        }

        private SectionGroup GetSectionGroupBySectionId(int sectionId)
        {
            // Same filter as BuildMenu: enabled channels plus default ones.
            var activeChannels = Channels.Where(activeChannel => activeChannel.Enabled || activeChannel.TheItem.DefaultChannel).ToList();

            var items = new List<ISectionItem>();

            SubSection section = ChannelsSections.FirstOrDefault(cs => cs.SectionId == sectionId);
            if (section == null)
            {
                return null;
            }

            var channelsInThisSection = new List<ISectionItem>();
            // Items keep the order of the section's ChannelIds, and Ids with no match are dropped.
            foreach (int channelId in section.ChannelIds)
            {
                ISectionItem matchingSectionItem = GetMatchingSectionItem(activeChannels, channelId);
                if (matchingSectionItem != null)
                {
                    channelsInThisSection.Add(matchingSectionItem);
                }
            }

            //the channelIds of the sub sections. these will be sub channels under this actual channel.
            var subSectionsInThisSection = ChannelsSections
                .Where(cs => cs.SectionParentId == section.SectionId && cs.SectionId != cs.SectionParentId)
                .OrderBy(cs => cs.SectionOrder)
                .Select(cs => new ActiveSubSection(cs, UpdateChannelsSectionGroup, UpdateSubSectionMenuState, null))
                .ToList();
            // Sub-sections on the selected channel's path are highlighted before placement; a
            // section naming itself as parent was excluded above.
            SetActiveSubSectionState(subSectionsInThisSection);

            AddChannelsAndSubSectionsToItems(items, channelsInThisSection, subSectionsInThisSection);

            string name = section.SectionName;

            // Every group built here has the key Channels, whatever kinds of items it holds.
            var group = new SectionGroup(MenuSection.Channels, name, items);
            return group;
        }

        private void InitChannels()
        {
            // Sections are loaded before channels because SetChannels copies ChannelsSections into
            // each channel's event arguments, and the Channels setter builds from them.
            ChannelsSections = Services.ChannelManagementService.Sections.ToList();
            var channels = new List<Channel>(Services.ChannelManagementService.Channels);

            SetChannels(channels);
        }

		private void InitMarketplaceItems()
		{
			try
			{
				// Written to the field, not the property, so no build runs here. A failure
				// part-way is logged as info and keeps the items added so far.
				_activeMarketplaceItems = new List<ActiveMarketplaceItem>();
				var marketplaceItems = Services.ChannelManagementService.MarketplaceItems;
				foreach (var marketplaceItem in marketplaceItems)
				{
					// Each item captures the subscription state at creation;
					// UpdateSubscriptionState changes it later.
					_activeMarketplaceItems.Add(new ActiveMarketplaceItem(marketplaceItem, ChooseMarketplaceItem, UpdateStateMenuData, _factoryService.InAppBillingService.IsSubscribed));
				}
			}
			catch (Exception ex)
			{
				Logger.Info("InitMarketplaceItems failed", ex, "InitMarketplaceItems");
			}
		}

		private void InitWidgets()
		{
			try
			{
				// Goes through the Widgets setter. During Init, before InitChannels, its build
				// returns early unless channels are already set. A failure leaves Widgets as it
				// was.
				Widgets = Services.WidgetService.Widgets.Select(widget => new ActiveWidget(widget, OpenWidget, UpdateStateMenuData)).ToList();
			}
			catch (Exception ex)
			{
				Logger.Error(ex, "InitWidgets");
			}
		}

		private void LoadMenuInfoFromServer()
		{
			GetMyApps appDetails = Services.ServerService.GetMyApps;

			// Without app details, the previous entries are kept.
			if (appDetails == null)
			{
				return;
			}

			MenuInfoNameAndUrl.Clear();

			if (!string.IsNullOrWhiteSpace(appDetails.AppDetails.AboutUrl))
			{
				MenuInfoNameAndUrl[InfoMenuStrings.About] = Uri.UnescapeDataString(appDetails.AppDetails.AboutUrl);
			}

			if (!string.IsNullOrWhiteSpace(appDetails.AppDetails.PpUrl))
			{
				MenuInfoNameAndUrl[InfoMenuStrings.Privacy] = Uri.UnescapeDataString(appDetails.AppDetails.PpUrl);
			}

			if (!string.IsNullOrWhiteSpace(appDetails.AppDetails.EulaUrl))
			{
				MenuInfoNameAndUrl[InfoMenuStrings.Eula] = Uri.UnescapeDataString(appDetails.AppDetails.EulaUrl);
			}

			// The analytics entry maps to its own display name rather than a URL.
			MenuInfoNameAndUrl[InfoMenuStrings.GoogleAnalytics] = InfoMenuStrings.GoogleAnalytics;
		}

		private Dictionary<string, string> LoadMenuInfoURLsFromFile()
		{
			// Always an empty dictionary.
			var result = new Dictionary<string, string>();
			
			return result;
		}

		private void LogUnSelectItem(ISectionItem item)
		{
			// Only marketplace items produce a close event.
			var arguments = item as ActiveMarketplaceItem;
			if (arguments != null)
			{
                Services.EventsService.LogMarketplaceEvent(EventNames.MarketplaceItemClosed, arguments.TheItem);
            }
		}

		private void OnAccountInfoMessageReceived(AccountInfoManagementMessage obj)
		{
			// Ignored while account info is missing; otherwise a changed flag rebuilds the menu.
			if (Services.AccountInfoService.AccountInfo != null)
			{
				EnableBookmarks = Services.AccountInfoService.AccountInfo.EnableBookmarks;
			}
		}

		private void OnChannelsManagementMessageReceieved(ChannelsManagementMessage channelsManagementMessage)
		{
			// Sections come from the message or, when absent, a single default section is built
			// from the message's channels. They must be set before SetChannels, which copies them
			// into each channel.
			if (channelsManagementMessage.ChannelsSections == null)
			{
				SetDefaultSections(channelsManagementMessage.ChannelsData.ToList());
			}
			else
			{
				ChannelsSections = channelsManagementMessage.ChannelsSections;
			}

			SetChannels(channelsManagementMessage.ChannelsData);
		}

        private void OnMarketplaceItemPermissionChanged(MarketplaceItemPermissionChanged obj)
        {
            int mpItemId = 0;
            // The Id arrives as text; null, empty or non-numeric values are ignored.
            if (obj == null || String.IsNullOrEmpty(obj._mpItemId) || !int.TryParse(obj._mpItemId, out mpItemId))
            {
                return;
            }

            var mpItem = _activeMarketplaceItems.FirstOrDefault(mpi => mpi.TheItem.Id == mpItemId);
            // Opens the item through ChooseMarketplaceItem only once access is granted.
            if (mpItem != null && mpItem.HasAccess())
            {
				ChooseMarketplaceItem(mpItem);
            }
        }

        private void OnMarketplaceItemssManagementMessageReceieved(MarketPlaceManagementMessage marketplaceItemsManagementMessage)
		{
            var marketplaceItems = new List<ActiveMarketplaceItem>();
			foreach (MarketplaceItem marketplaceItem in marketplaceItemsManagementMessage.MarketplaceData)
			{
                // Subscription state is taken at creation, as in InitMarketplaceItems.
                marketplaceItems.Add(new ActiveMarketplaceItem(marketplaceItem, ChooseMarketplaceItem, UpdateStateMenuData, _factoryService.InAppBillingService.IsSubscribed));
            }
            MarketplaceItems = marketplaceItems;
        }

        private void OnSubscriptionChanged(SubscriptionStateChangedMessage obj)
        {
            if (obj != null)
            {
                UpdateSubscriptionState(obj.Subscribed);
            }
        }

        private void OnWidgetManagementMessageRecieved(WidgetManagementMessage widgetManagementMessage)
		{
			var widgets = new List<ActiveWidget>();
			foreach (Widget widget in widgetManagementMessage.Widgets)
			{
				widgets.Add(new ActiveWidget(widget, OpenWidget, UpdateStateMenuData));
			}
			// Widgets are replaced only when the list differs under ActiveWidgetComparer, so an
			// identical message causes no rebuild.
			if (Widgets == null || !Widgets.SequenceEqual(widgets, new ActiveWidgetComparer()))
			{
				Widgets = widgets;
			}
		}

		private void OpenAnalytics(string param)
		{
			ShowViewModel<AnalyticsViewModel>();
		}

		private void OpenBrowser(string param)
		{
			ShowViewModel<BrowserViewModel>(new BrowserViewModel.BrowserParams(param));
		}

		private void OpenWidget(Widget widget)
		{
			if (widget == null)
			{
				return;
			}
			SectionGroup widgetMenu = GroupedMenuSections.FirstOrDefault(g => g.Key == MenuSection.Widgets);
			if (widgetMenu != null)
			{
				List<ISectionItem> items = widgetMenu.Items;
				ISectionItem widgetItem = items.Where(w => ((ActiveWidget) w).TheItem == widget).FirstOrDefault();
			}
			SelectedWidget = widget;

			// The widget view opens only on a device OS other than None_or_OS_X_; SelectedWidget
			// is set either way.
			if (Services.DeviceInfo.DeviceOs != Plugin.Device.DeviceOS.None_or_OS_X_)
			{
				ShowViewModel<WidgetViewModel>(new WidgetViewModel.WidgetParams(widget.Title));
			}
		}

		private void RecGetFlatChannelsList(List<ISectionItem> channelsList, List<ActiveChannel> flatChannelList, List<ActiveChannel> activeChannels)
		{
			// Works depth-first and keeps order. Sub-sections are replaced by their matched
			// channels in ChannelIds order, and each remaining item that is not a widget or
			// marketplace item is cast to ActiveChannel.
			foreach (ISectionItem sectionItem in channelsList)
			{
				var subSection = sectionItem as ActiveSubSection;
				if (subSection != null)
				{
					var subSectionlist = new List<ISectionItem>();
					foreach (int channelId in subSection.TheItem.ChannelIds)
					{
						ISectionItem matchingSectionItem = GetMatchingSectionItem(activeChannels, channelId);
						// Widgets and marketplace items are not added to the channel list
						if (matchingSectionItem != null && !(matchingSectionItem is ActiveWidget) && !(matchingSectionItem is ActiveMarketplaceItem))
						{
							subSectionlist.Add(matchingSectionItem);
						}
					}
					RecGetFlatChannelsList(subSectionlist, flatChannelList, activeChannels);
				}
                else if (sectionItem != null && !(sectionItem is ActiveWidget) && !(sectionItem is ActiveMarketplaceItem))
                {
					flatChannelList.Add((ActiveChannel) sectionItem);
                }
            }
		}

		private void SetActiveSubSectionState(List<ActiveSubSection> subSectionsInThisSection)
		{
			// Nothing changes without a selected channel that carries a path.
			if (SelectedChannel == null || SelectedChannel.ChannelChosenEventArgs == null || subSectionsInThisSection == null)
			{
				return;
			}

			List<string> subSectionPath = SelectedChannel.ChannelChosenEventArgs.SubSectionsPath;

			foreach (ActiveSubSection subSection in subSectionsInThisSection)
			{
				SetSubSectionState(subSection, subSectionPath);
			}
		}

		private void SetBookmarksChannelChosen()
		{
			// State is set before SelectedChannel, so the setter sees bookmarks as chosen and
			// raises IsBookmarksChannelChosen.
			BookmarksChannel.State = MenuItemState.Chosen;
			SelectedChannel = BookmarksChannel;

			List<SectionGroup> groupSections = GroupedMenuSections;
			// Every other Chosen item, in top-level groups and in Channels, is reset to Enabled.
			// SelectedSectionItem is left untouched because its getter reports bookmarks anyway.
			foreach (SectionGroup groupSection in groupSections)
			{
				foreach (ISectionItem sectionItem in groupSection.Items)
				{
					if (sectionItem.State == MenuItemState.Chosen)
					{
						sectionItem.State = MenuItemState.Enabled;
						LogUnSelectItem(sectionItem);
					}
				}
			}

			foreach (ActiveChannel channel in Channels)
			{
				if (channel.State == MenuItemState.Chosen)
				{
					channel.State = MenuItemState.Enabled;
                    LogUnSelectItem(channel);
                }
			}

			Services.AdsService.HandleEvent(AdsEvent.SectionSelected, null);
			Services.InAppMessagesService.HandleEvent(EventNames.ChannelChosen);
		}

		private void SetChannelChosen()
		{
			// Taken when there is no usable selection: nothing is current, or the current item's
			// Id is not among Channels.
			if (SelectedSectionItem == null || !Channels.Any(ch => ch.Id == SelectedSectionItem.Id))
			{
				if (BookmarksChannel.Chosen)
				{
					return;
				}
				// With more than one channel, the stored channel is restored if it was saved less
				// than 24 hours ago. A stored Id of 0, or an account set to open on the first
				// channel, uses the first flat-list channel instead.
				if (Channels.Count > 1)
				{
					int channelId = Services.Settings != null ? Services.Settings.GetValue("channelId", 0) : 0;
					if (channelId == 0 || _factoryService.AccountInfoService.AccountInfo.ShouldAppBeOpenedOnFirstChannel)
					{
						channelId = FlatChannelList[0].Id;
					}
				    var date = Services.Settings != null ? Services.Settings.GetValue("lastOpenDate", string.Empty) : string.Empty;
					DateTime lastOpenDate;
                    // Example: a lastOpenDate 3 hours ago with channelId 7 selects the top-level
                    // item with Id 7, or else channel 7. A date 30 hours old, or one that does not
                    // parse, falls through to the content service's default channel.
                    if (DateTime.TryParse(date, out lastOpenDate) && ((DateTime.Now - lastOpenDate) < TimeSpan.FromHours(24)))
					{
					    foreach (SectionGroup sectionGroup in GroupedMenuSections)
					    {
					        // Sub-sections are skipped so that a section sharing the Id is not
					        // chosen.
					        var item = sectionGroup.Items
					            .FirstOrDefault(si => si.Id == channelId && !(si is ActiveSubSection));
					        if (item != null)
					        {
					            SetMenuItemState(item);
					            ChangeChannel = true;
					            return;
					        }
					    }
					    var channel = Channels.FirstOrDefault(ch => ch.Id == channelId);
					    if (channel != null)
					    {
					        SetMenuItemState(channel);
					        ChangeChannel = true;
					        return;
					    }
					}
                    // The default is marked directly, without SetMenuItemState, and then saved as
                    // the last channel.
                    int defaultIndex = GetDefaultChannelIndex(Channels);
                    Channels[defaultIndex].State = MenuItemState.Chosen;
                    SelectedSectionItem = SelectedChannel = Channels[defaultIndex];
					if (SelectedSectionItem != null)
					{
						WriteLastChannel(SelectedSectionItem);
					}
					ChangeChannel = true;
				}
				else
				{
					// With one or no channels, the channel with Id -1 is chosen; without it,
					// bookmarks open when enabled.
					ActiveChannel defaultActiveChannel = Channels.FirstOrDefault(ch => ch.Id == -1);
					if (defaultActiveChannel != null)
					{
						defaultActiveChannel.State = MenuItemState.Chosen;
						SelectedSectionItem = defaultActiveChannel;
						SelectedChannel = defaultActiveChannel;
						WriteLastChannel(SelectedSectionItem);
					}
                    else
                    {
                        if (EnableBookmarks)
                        {
                            OpenBookmarksChannel();
                        }
                    }
				}
			}
			else
			{
				// The current item is still present; it is chosen again when a channel with the
				// same Name exists.
				ActiveChannel activeChannel = Channels.FirstOrDefault(c => c.Name == SelectedSectionItem.Name);
				if (activeChannel != null)
				{
					SetMenuItemState(SelectedSectionItem);
					ChangeChannel = true;
				}
			}
		}

		private void SetChannels(IEnumerable<Channel> channels)
        {
            var activeChannels = new List<ActiveChannel>();
			foreach (Channel channel in channels)
			{
                // Each channel captures the current ChannelsSections, its ManagedChannelId and its
                // name in its event arguments, together with the subscription state at this
                // moment.
                var channelChosenEventArgs = new ChannelChosenEventArgs(ChannelsSections, channel.ManagedChannelId, channel.Name, false);
                activeChannels.Add(new ActiveChannel(channel, EnableToggleChannel, ChooseToggleChannel, UpdateStateMenuData, channelChosenEventArgs, _factoryService.InAppBillingService.IsSubscribed));
			}
			// Assigning triggers the full rebuild in the Channels setter.
			Channels = activeChannels;
		}

		private void SetDefaultSections(List<Channel> channels)
		{
			// Example: channels with ManagedChannelIds 10 and 11 give one root section with Id 1
			// and parent 0, listing 10 and 11 in that order.
			var defaultSections = new List<SubSection>();
			var newSection = new SubSection();
			newSection.SectionId = 1;
			newSection.SectionParentId = 0;
			newSection.SectionName = AttributesStrings.SECTIONS;
			newSection.ChannelIds = new List<int>(channels.Select(c => c.ManagedChannelId).ToList());
			defaultSections.Add(newSection);
			ChannelsSections = defaultSections;
		}

		private void SetMenuItemState(ISectionItem activeItem)
		{
			// When another item is chosen while bookmarks are, the bookmarks state is cleared, a
			// close event is logged, and bindings are told.
			if (BookmarksChannel != activeItem && IsBookmarksChannelChosen)
			{
				BookmarksChannel.State = MenuItemState.Enabled;
                _factoryService.EventsService.LogEvent(EventNames.BookmarksSectionClosed);
                RaisePropertyChanged(() => IsBookmarksChannelChosen);
			}

			List<SectionGroup> groupSections = GroupedMenuSections;
			foreach (SectionGroup groupSection in groupSections)
			{
				foreach (ISectionItem sectionItem in groupSection.Items)
				{
					// Items are compared by Name, so another item sharing the chosen item's name
					// keeps its Chosen state. Only top-level group items are visited.
					if (activeItem.Name != sectionItem.Name && sectionItem.State == MenuItemState.Chosen)
					{
						sectionItem.State = MenuItemState.Enabled;
						LogUnSelectItem(sectionItem);
                    }
				}
			}
			
		    foreach (ActiveChannel channel in Channels)
            {
                if (activeItem.Name != channel.Name && channel.State == MenuItemState.Chosen)
                {
                    channel.State = MenuItemState.Enabled;
                    LogUnSelectItem(channel);
                }
                else if (channel.Id == activeItem.Id && !channel.Chosen)
                {
                    Logger.InfoFormat("Lost reference to channel, changing state manually in _channels. Channel Name : {0} Channel ID : {1}", channel.Name, channel.Id);
                    channel.State = MenuItemState.Chosen;
                }
			}

			SelectedSectionItem = activeItem;

			// A channel becomes SelectedChannel and is saved as the last channel. Other items
			// instead switch the section group to the first section that lists their Id.
			activeItem.State = MenuItemState.Chosen;
			if (activeItem is ActiveChannel)
			{
				SelectedChannel = activeItem as ActiveChannel;
				WriteLastChannel(activeItem);
			}
			else
			{
				int itemId = activeItem.Id;
				SubSection section = ChannelsSections.FirstOrDefault(cs => cs.ChannelIds.Contains(itemId));
				if (section != null)
				{
					UpdateChannelsSectionGroup(section.SectionId);
				}
			}
			// Ads targeting and in-app messages are updated for every kind of selection.
			Services.AdsService.UpdateTargetingParams(activeItem.Name, null);
			Services.AdsService.HandleEvent(AdsEvent.SectionSelected, null);
			Services.InAppMessagesService.HandleEvent(EventNames.ChannelChosen);
		}

		private void OpenBookmarksChannel()
		{
			// Choosing bookmarks again does nothing.
			if (BookmarksChannel.Chosen)
			{
				return;
			}

			SetBookmarksChannelChosen();
			UpdateEmptyChannelMessage();
		}

		private void CheckMenuLayoutUpdate()
		{
			// Without attributes there is no layout to compare.
			if (_appAttributes == null)
			{
				return;
			}

			// Rebuild menu when switching Settings panel position top/bottom
			try
			{
				// Rebuilds only when the settings-button side differs from where InitFixedMenu
				// last placed the fixed group. Failures are logged with the stack trace and go no
				// further.
				if (_appAttributes.SideBar.Attributes.SettingsButtonsBottom != _settingsButtonsPositionBottom)
				{
					BuildMenu();
				}
			}
			catch (Exception ex)
			{
				Logger.ErrorFormat("Failure in updating menu layout : {0}", ex.StackTrace);
			}
		}

        private void TogglePushNotifications(bool allowPushNotifications)
		{
			// Neither call is awaited here.
			if (allowPushNotifications)
			{
				Services.PushNotificationService.RegisterAsync();
			}
			else
			{
				Services.PushNotificationService.UnRegisterAsync();
			}
		}

		private void UpdateAllowPushNotifications()
		{
			// With no stored value, the default is on. For example, a stored false at first start
			// leaves the field false, so the setter returns early and no unregister call is made;
			// a stored true registers.
			if (Services.Settings != null && Services.Settings.Contains("AllowPushNotifications"))
			{
				bool allowPush = Services.Settings.GetValue("AllowPushNotifications", false);
                AllowPushNotifications = allowPush;
            }
            else
            {
                AllowPushNotifications = true;
            }
		}

		private void UpdateChannelsSectionGroup(int sectionId)
		{
			// The group is set first because the CurrentSubSection setter rebuilds the sub-menus
			// from ChannelsSectionGroup.
			ChannelsSectionGroup = GetSectionGroupBySectionId(sectionId);
            CurrentSubSection = ChannelsSections.FirstOrDefault(cs => cs.SectionId == sectionId);
            UpdateRootMenuState();
		}

		private void UpdateEmptyChannelMessage()
		{
			EmptyChannelMessage = BookmarksChannel.Chosen ? AttributesStrings.NO_ITEMS_IN_BOOKMARKS : AttributesStrings.NO_ITEMS_IN_CHANNEL;
		}

		private void UpdateRootMenuState()
		{
			if (GroupedMenuSections == null || SelectedChannel == null)
			{
				return;
			}
			// Only top-level sub-section items are updated; nested ones get their state when their
			// group is built.
			List<string> subSectionPath = SelectedChannel.ChannelChosenEventArgs != null ? SelectedChannel.ChannelChosenEventArgs.SubSectionsPath : new List<string>();

			foreach (SectionGroup sectionGroup in GroupedMenuSections)
			{
				foreach (ISectionItem sectionItem in sectionGroup.Items)
				{
					if (sectionItem is ActiveSubSection)
					{
						SetSubSectionState(sectionItem as ActiveSubSection, subSectionPath);
					}
				}
			}
		}

        private void UpdateSubMenus()
        {
            // Level 1 shows the current group as the sub menu. Level 2 shows it as the sub-sub
            // menu and its parent group as the sub menu. Other levels change nothing, and the new
            // groups share the Items lists of their sources.
            if (CurrentSubSectionLevel == 1)
            {
                SubMenuSectionGroup = new SectionGroup(MenuSection.Channels, ChannelsSectionGroup.Name, ChannelsSectionGroup.Items);
            }
            else if (CurrentSubSectionLevel == 2)
            {
                SubSubMenuSectionGroup = new SectionGroup(MenuSection.Channels, ChannelsSectionGroup.Name, ChannelsSectionGroup.Items);
                SectionGroup parentChannelsSectionGroup = GetSectionGroupBySectionId(CurrentSubSection.SectionParentId);
                SubMenuSectionGroup = new SectionGroup(MenuSection.Channels, parentChannelsSectionGroup.Name, parentChannelsSectionGroup.Items);
            }
        }

        private void UpdateSubscriptionState(bool subscribed)
        {
            if (_activeChannels != null && _activeChannels.Count > 0)
            {
                // All with a lambda returning true is used only to visit each premium item and set
                // its flag; items that are not premium are untouched.
                _activeChannels.Where(ch => ch.TheItem.IsPremium).All(c => { c.Subscribed = subscribed; return true; });
            }

            if (_activeMarketplaceItems != null && _activeMarketplaceItems.Count > 0)
            {
                _activeMarketplaceItems.Where(ch => ch.TheItem.IsPremium).All(c => { c.Subscribed = subscribed; return true; });
            }
        }

        private string UpdateSubSectionMenuState(ISectionItem sectionItem, MenuAttributes menuAttributes)
        {
            // Color callback for sub-section items. SubSectionChosen gets the selected background
            // and a fixed text color string, and other states use the normal side-bar colors.
            switch (menuAttributes)
            {
                case MenuAttributes.BackgroundColor:
                    return sectionItem.State == MenuItemState.SubSectionChosen ? ApplicationAttributes.SideBar.Attributes.SelectedItemBackgroundColor : ApplicationAttributes.SideBar.Attributes.ItemBackgroundColor;
                case MenuAttributes.TextColor:
                    return sectionItem.State == MenuItemState.SubSectionChosen ? "#ffffffff" : new FontAttributes(ApplicationAttributes.SideBar.Attributes.ItemFontAttributes).Color;
                default:
                    return "#ffffff";
            }
        }

        private void UpdateToParentChannelsSectionGroup()
        {
            // At a root, SectionParentId is 0, so unless a section has Id 0 both the group and
            // CurrentSubSection become null.
            if (CurrentSubSection == null)
            {
                return;
            }
            UpdateChannelsSectionGroup(CurrentSubSection.SectionParentId);
        }

	    #region sTRINGS

        /// <summary>
        /// Keys used in MenuInfoNameAndUrl, read from the shared attribute strings.
        /// </summary>
        private class InfoMenuStrings
        {
            #region Statics

            public static readonly string About = AttributesStrings.INFO_MENU_ABOUT;
            public static readonly string Eula = AttributesStrings.INFO_MENU_EULA;
            public static readonly string GoogleAnalytics = AttributesStrings.INFO_MENU_GOOGLE_ANALITYCS;
            public static readonly string Privacy = AttributesStrings.INFO_MENU_PRIVACY;
            public static string Support = AttributesStrings.INFO_MENU_SUPPORT;

            #endregion
        }

	    #endregion

	    #endregion
	}
}
