/*
 * Keeps the app's list of channels, sections and marketplace items in step with a
 * channels-management response from the server, persists them through the data service, and
 * announces changes over the messenger. Init first restores the last saved state from the data
 * service and settings. It fetches from the server only while IsInit is still false, and PostInit
 * starts one repeated background task that runs the same fetch. Each fetch builds fresh channels
 * from the response, enables or disables them by title, and rebuilds the aggregated channel with
 * Id -1. It then replaces sections and marketplace items when they differ from memory. _channels,
 * _sections, _marketplaceItems and two settings keys are shared between the local-load path and
 * the server path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Cirrious.MvvmCross.Plugins.Messenger;
using Evtevel.Core.Dtos;
using Evtevel.Core.Messages;
using Evtevel.Core.Models;
using Evtevel.Core.Utils;
using Evtevel.Plugin.Logger;
using Evtevel.Utils.RestClient;
using Evtevel.Plugin.Device;
using Evtevel.Plugin;

namespace Evtevel.Core.Services
{
    public class ChannelManagementService : IChannelManagementService
    {
        #region Consts

        /// <summary>
        /// Used only as the logger's tag, so log lines carry the class name.
        /// </summary>
        private static readonly string ClassTagName = typeof(ChannelManagementService).Name;
        private static readonly ILog Logger = LogManager.GetLogger(ClassTagName);

		/// <summary>
		/// Settings key holding the UniqueId of the last response whose changes were published;
		/// HandleChannelsManagement reads it with a default of -1 when absent.
		/// </summary>
		private const string CHANNELS_MANAGEMENT_MESSAGE_ID = "ChannelsManagementMessageId";
		/// <summary>
		/// Settings key holding the aggregated channel's inner channel ids joined with commas, for
		/// example "4,7"; LoadLocalChannels splits it back into a list.
		/// </summary>
		private const string ALL_CHANNELS_INNER_IDS = "allChannelsInnerIds";

        #endregion Consts

        #region Fields

        private readonly IAppSettings _appSettings;
        private readonly IDataService _dataService;
        private readonly IServerService _serverService;
        private readonly IMvxMessenger _messenger;
        private readonly ISettings _settings;
        private readonly IRestService _restService;

        /// <summary>
        /// Holds every channel, including disabled ones and the aggregated Id -1 channel; Channels
        /// exposes only the enabled ones.
        /// </summary>
        private List<Channel> _channels;
        private RepeatedBackgroundTask _channelsManagementTask;
        /// <summary>
        /// Kept in memory only and starts at 0. A response carrying the same UniqueId returns early
        /// in CheckContentManagementSettings before anything is applied.
        /// </summary>
        private long _lastChannelsManagementMessageId;
        private List<MarketplaceItem> _marketplaceItems;
        /// <summary>
        /// Flat channel-to-section rows in the form the data service persists; BuildSections and
        /// GetSectionChannelInfos convert between these rows and SubSection.ChannelIds.
        /// </summary>
        private List<SubSectionChannelInfo> _sectionChannelInfos;
        private List<SubSection> _sections;
        private List<SubSectionInfo> _sectionsInfos;
        private IProfiler _profiler;

        #endregion Fields

        #region Constructors

        public ChannelManagementService(IRestService restService, IAppSettings appSettings,
            IServerService serverService, IDataService dataService, IMvxMessenger messenger, ISettings settings, IProfiler profiler)
        {
            _profiler = profiler;
            _restService = restService;
            _appSettings = appSettings;
            _serverService = serverService;
            _dataService = dataService;
            _messenger = messenger;
            _settings = settings;

			_marketplaceItems = new List<MarketplaceItem>();
            _sectionsInfos = new List<SubSectionInfo>();
            _sectionChannelInfos = new List<SubSectionChannelInfo>();
            _sections = new List<SubSection>();
            _channels = new List<Channel>();

            PhotoGalleryIdToTitleDictionary = new Dictionary<int, string>();
            VideoGalleryIdToTitleDictionary = new Dictionary<int, string>();
            WidgetIdToTitleDictionary = new Dictionary<int, string>();

        }

        /// <summary>
        /// The Where is deferred, so each enumeration filters the list object _channels pointed to
        /// when the getter ran, including any later ManageEnabled changes to its items.
        /// </summary>
        public IEnumerable<Channel> Channels
        {
            get { return _channels != null ? _channels.Where(c => c.ManageEnabled) : null; }
        }

        public bool IsInit { get; private set; }

        public BreakingNewsDto BreakingNewsDto { get; set; }

        public IEnumerable<MarketplaceItem> MarketplaceItems
        {
            get
            {
				return _marketplaceItems;
            }
        }

        public Dictionary<int, string> PhotoGalleryIdToTitleDictionary { get; private set; }

        public IEnumerable<SubSection> Sections
        {
            get { return _sections; }
        }

        public Dictionary<int, string> VideoGalleryIdToTitleDictionary { get; private set; }

        public Dictionary<int, string> WidgetIdToTitleDictionary { get; private set; }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Returns true without a server call once IsInit is set, but it still reloads local
        /// channels and marketplace items on every call. Any exception, including one from the
        /// server fetch, is logged and turned into false.
        /// </summary>
        public async Task<bool> Init()
        {

                using (var sw = _profiler.StartNew("Init"))
                {
                    try
                    {
                        var succeedLoadLocal = LoadLocalChannels();
                        LoadLocalMarketplade();

                        if (IsInit)
                        {
                            return true;
                        }

                        // Only a successful fetch sets IsInit, so a failed first fetch makes the
                        // next Init call try the server again.
                        var checkDataSucceed = await CheckContentManagementSettings().ConfigureAwait(false);

                        IsInit = checkDataSucceed;

                        return checkDataSucceed;
                    }
                    catch (Exception e)
                    {
                        Logger.ErrorFormat(
                            "Failed to retrieve Content management message from App {0}, Error is {1}",
                            _appSettings.AppId,
                            e.Message);
                    }

                return false;
                }
        }

        /// <summary>
        /// The null check keeps a single background task even if PostInit is called repeatedly.
        /// Each run of the task calls CheckContentManagementSettings at the server's management
        /// frequency.
        /// </summary>
        public void PostInit()
        {
            if (_channelsManagementTask == null)
            {
                    _channelsManagementTask = new RepeatedBackgroundTask(CheckContentManagementSettings, 2000,
                        _serverService.ChannelsManagmentFrequency, false, "PostInit");
            }

        }

        /// <summary>
        /// Keeps the order of the response, which matters because HandleMarketplaceItemsManagement
        /// detects changes with SequenceEqual. Every item starts in the Enabled state.
        /// </summary>
        private static List<MarketplaceItem> ExtractMarketplaceItems(
            IEnumerable<ChannelsManagementData> marketPlaceItemsToEnable)
        {
            return marketPlaceItemsToEnable.Select(item => new MarketplaceItem
            {
                Id = item.ID,
                Name = item.Title,
                Color = item.Bgcolor,
                WebLinkUrl = item.WebLinkUrl,
                State = MenuItemState.Enabled,
                IsExternelBrowser = item.IsExternalBrowser,
                IsPremium = item.Activatepaywall
            }).ToList();
        }

        /// <summary>
        /// Builds the aggregated channel, marked by Id -1 and ManagedChannelId -1. It is visible
        /// only when showInApp is exactly the string "True"; the comparison is case-sensitive, so
        /// "true" leaves it disabled.
        /// </summary>
        private static Channel GetSpecialChannel(AllChannelsDto allChannelsDto, List<int> correctedChannelIds)
        {
            var channel = new Channel
            {
                Id = -1,
                ManagedChannelId = -1,
                Name = allChannelsDto.name,
                SelectionChannelColor = -1,
                Color = "#000000",
                DefaultChannel = true,
                InnerChannelsIds = correctedChannelIds,
                ManageEnabled = allChannelsDto.showInApp == "True"
            };
            return channel;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// A matched channel becomes enabled and takes the server's ID and background colour. An
        /// unmatched channel becomes disabled but keeps its current colour. ManagedChannelId is
        /// written before the unchanged check, so it is stored even when the early return is taken.
        /// </summary>
        private void ApplyChannelEnable(Channel ch, ChannelsManagementData managedChannel)
        {
            bool isManagedMode;
            var color = ch.Color;
            if (managedChannel != null)
            {
                isManagedMode = true;
                ch.ManagedChannelId = managedChannel.ID;
                color = managedChannel.Bgcolor;
            }
            else
            {
                
                isManagedMode = false;
            }

            if (isManagedMode == ch.ManageEnabled && color == ch.Color)
            {
                return;
            }

            ch.ManageEnabled = isManagedMode;
            ch.Color = color;
        }

        /// <summary>
        /// Replaces _sections with one SubSection per info. Each section's ChannelIds keep the
        /// order in which their rows appear in sectionChannelInfos.
        /// </summary>
        private void BuildSections(IEnumerable<SubSectionInfo> sectionsInfos,
            List<SubSectionChannelInfo> sectionChannelInfos)
        {
            _sections = new List<SubSection>();
            foreach (var info in sectionsInfos)
            {
                var section = new SubSection
                {
                    SectionId = info.SectionId,
                    SectionName = info.SectionName,
                    SectionOrder = info.SectionOrder,
                    SectionParentId = info.SectionParentId,
                    ChannelIds =
                        sectionChannelInfos.Where(info1 => info1.ParentSectionId == info.SectionId).Select(info1 => info1.ChannelId).ToList()
                };

                _sections.Add(section);
            }
        }

        /// <summary>
        /// Runs in this order: fetch, breaking news, channel list, duplicate-UniqueId check,
        /// gallery and widget titles, channels and sections, then marketplace items. If the
        /// response holds no Primary, PhotoGallery or VideoGallery entry, it returns true before
        /// sections or marketplace items are touched.
        /// </summary>
        private async Task<bool> CheckContentManagementSettings()
        {
				using (_profiler.StartNew("CheckContentManagementSettings"))
				{
					try
					{
                                // Deserialize server response
						var getChannelsManagementResponseDto =
							await
							_restService.GetAsyncJsonP<GetChannelsManagementResponseDto>(_serverService.ChannelsManagementUri)
										.ConfigureAwait(false);

						// A null response counts as a failure, so Init leaves IsInit false.
						if (getChannelsManagementResponseDto == null)
						{
							return false;
						}

                                if (getChannelsManagementResponseDto.breakingNews != null)
                                {
                                    GetBreakingNewsFromDto(getChannelsManagementResponseDto.breakingNews);
                                }

                                var channels = LoadRemoteChannels(getChannelsManagementResponseDto);

						if (channels == null || channels.Count == 0)
						{
							return true;
						}

						if (getChannelsManagementResponseDto.UniqueId == _lastChannelsManagementMessageId)
						{
							return true;
						}

						// Recorded before the data is applied, so a later step that throws does
						// not clear it. A following poll with the same UniqueId will then return
						// early.
						_lastChannelsManagementMessageId = getChannelsManagementResponseDto.UniqueId;

						if (!getChannelsManagementResponseDto.Data.Any())
						{
							return false;
						}

                                UpdateChannelIdToTitleDictionary(getChannelsManagementResponseDto.Data);

						// Determine which channels are to be enabled
                                var channelsToEnable =   getChannelsManagementResponseDto.Data.Where(c =>
						  ((c.ChannelType == ChannelType.Primary || c.ChannelType == ChannelType.PhotoGallery || c.ChannelType == ChannelType.VideoGallery)
							&&
						  channels.Any(ch => ch.Name.Equals(c.Title)))).ToList();

						// Only the channel, aggregated-channel and section handling lives here;
						// marketplace items are handled separately below.
						HandleChannelsManagement(channelsToEnable, getChannelsManagementResponseDto, channels);

                                // WebLink entries become marketplace items rather than channels.
                                var marketPlaceItemsToEnable = getChannelsManagementResponseDto.Data.Where(c=>c.ChannelType == ChannelType.WebLink).ToList();

                                HandleMarketplaceItemsManagement(marketPlaceItemsToEnable);

						return true;
					}
					catch (Exception e)
					{
						Logger.ErrorFormat(
							"Failed to retrieve Channels management message from App {0}, Error is {1}",
							_appSettings.AppId,
							e.Message);
					}

					return false;
				}
        }

        /// <summary>
        /// Treats two nulls as unchanged and a single null as changed. Sections are matched by
        /// SectionId rather than by position, while channel ids must match in the same order. For
        /// example, ChannelIds [3,5] against [5,3] counts as a change.
        /// </summary>
        private bool DidSectionsChange(ICollection<SubSection> newSections)
        {
            if (_sections == null || newSections == null)
            {
                return _sections != newSections;
            }

            if (_sections.Count != newSections.Count)
            {
                return true;
            }

            // Sections is _sections, so this loop walks the current in-memory sections.
            foreach (var section in Sections)
            {
                var matchSection = newSections.FirstOrDefault(sec => sec.SectionId == section.SectionId);

                if (matchSection == null)
                {
                    return true;
                }

                // We need all channels under section to be at the exact same order
                if (section.SectionName != matchSection.SectionName
                    || section.SectionOrder != matchSection.SectionOrder
                    || section.SectionParentId != matchSection.SectionParentId
                    || !section.ChannelIds.SequenceEqual(matchSection.ChannelIds))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Flattens sections into one row per channel id, the reverse of BuildSections. A null
        /// input gives an empty list.
        /// </summary>
        private List<SubSectionChannelInfo> GetSectionChannelInfos(IEnumerable<SubSection> sections)
        {
            var sectionChannelInfos = new List<SubSectionChannelInfo>();

            if (sections == null)
            {
                return sectionChannelInfos;
            }

            foreach (var section in sections)
            {
                sectionChannelInfos.AddRange(section.ChannelIds
                    .Select(channelId => new SubSectionChannelInfo
                {
                    ChannelId = channelId,
                    ParentSectionId = section.SectionId
                }));
            }

            return sectionChannelInfos;
        }

        /// <summary>
        /// Copies only the section fields, without channel ids. A null input gives an empty list.
        /// </summary>
        private List<SubSectionInfo> GetSectionsInfos(IEnumerable<SubSection> sections)
        {
            var sectionsInfos = new List<SubSectionInfo>();

            if (sections == null)
            {
                return sectionsInfos;
            }

            sectionsInfos.AddRange(sections.Select(section => new SubSectionInfo
                {
                    SectionId = section.SectionId,
                    SectionName = section.SectionName,
                    SectionOrder = section.SectionOrder,
                    SectionParentId = section.SectionParentId
                }));

            return sectionsInfos;
        }

        /// <summary>
        /// With nothing to enable it returns before any save, section update or message.
        /// </summary>
        private void HandleChannelsManagement(List<ChannelsManagementData> channelsToEnable,
            GetChannelsManagementResponseDto getChannelsManagementResponseDto, List<Channel> channels)
        {
            if (channelsToEnable.Count == 0)
            {
                return;
            }

            // Works on the freshly built list, whose channels all start enabled. A channel whose
            // title is missing from channelsToEnable is switched off here.
            foreach (var ch in channels)
            {
                var managedChannel = channelsToEnable.FirstOrDefault(c => ch.Name.Equals(c.Title));
                ApplyChannelEnable(ch, managedChannel);
            }

            // Save channels in datastore
            var changedChannels = !_channels.Where(ch => ch.Id != -1)
                                            .SequenceEqual(channels.Where(ch => ch.Id != -1));
            // The comparison leaves out the Id -1 channel and relies on Channel's own equality.
            // When the lists differ, the new list replaces _channels without an aggregated
            // channel, and the next call inserts one.
            if (changedChannels)
            {
                _channels = channels;
                _dataService.SaveChannels(_channels);
            }

            // Runs after the replacement above so that the aggregated channel goes into the
            // current list. Its ids are also translated using the ManagedChannelId values that
            // ApplyChannelEnable just set.
            var wereChannelsModified = UpdateChannelsWithSpecialChannel(getChannelsManagementResponseDto.allChannels);

                // A null Sections value in the response counts as a change whenever _sections is
                // not null, and it leaves _sections as an empty list.
                var didSectionsChange = DidSectionsChange(getChannelsManagementResponseDto.Sections);
                if (didSectionsChange)
                {
                    // Update Sections in MemoryCache and DataStore
                    _sections = getChannelsManagementResponseDto.Sections ?? new List<SubSection>();

                    // convert null texts to empty strings
                    foreach (var section in Sections)
                    {
                        // Null names are set to empty strings before the section infos are derived
                        // and saved.
                        if (section.SectionName == null)
                            section.SectionName = string.Empty;
                    }

                    _sectionsInfos = GetSectionsInfos(Sections);
                    _dataService.SaveSectionsInfo(_sectionsInfos);

                    _sectionChannelInfos = GetSectionChannelInfos(Sections);
                    _dataService.SaveSectionChannelInfos(_sectionChannelInfos);

                }

            // Returns without a message only when the stored id matches and nothing changed. For
            // example, with a stored id of 42, a response id of 42 and no changes, nothing is
            // published. A new id of 43 is stored and published even if the data is identical.
            // Without settings, a message is always published.
            if (_settings != null)
            {
                // We did not receive new information regarding Channels Management
                    if (getChannelsManagementResponseDto.UniqueId ==
                        _settings.GetValue(CHANNELS_MANAGEMENT_MESSAGE_ID, -1L) &&
                        !changedChannels && !wereChannelsModified && !didSectionsChange)
                        {
                            return;
                        }

                _settings.AddOrUpdateValue(CHANNELS_MANAGEMENT_MESSAGE_ID, getChannelsManagementResponseDto.UniqueId);
            }

            if (_messenger != null)
            {
                // Sends the response's Sections as received, which can be null, while _sections
                // may hold a normalized copy.
                _messenger.Publish(new ChannelsManagementMessage(this, Channels, getChannelsManagementResponseDto.Sections));
            }
        }

        /// <summary>
        /// Stores, saves and publishes only when the new items differ in order or equality from the
        /// current ones. This does not depend on the stored UniqueId.
        /// </summary>
        private void HandleMarketplaceItemsManagement(IEnumerable<ChannelsManagementData> marketPlaceItemsToEnable)
        {

            var currentMarketplaceItems = ExtractMarketplaceItems(marketPlaceItemsToEnable);

            // Save MarketPlaceItems in datastore
            var changedMarketplaceItems = !currentMarketplaceItems.SequenceEqual(_marketplaceItems);

			if (changedMarketplaceItems)
			{
				_marketplaceItems = currentMarketplaceItems;

				_dataService.SaveMarketplaceItems(_marketplaceItems);

				if (_messenger != null)
				{
					_messenger.Publish(new MarketPlaceManagementMessage(this, MarketplaceItems));
				}
			}

        }

        /// <summary>
        /// Returns false and leaves memory untouched when the data service has no channels.
        /// </summary>
        private bool LoadLocalChannels()
        {
                var channels = _dataService.GetChannels();

            if (channels == null)
            {
                return false;
            }

            var channelAll = channels.FirstOrDefault(ch => ch.Id == -1);

            if (_settings != null && channelAll != null)
            {
					// Restores the aggregated channel's inner ids, because the saved channel may
					// not carry them. A stored "4,7" becomes [4,7], and a value that is not
					// numeric makes int.Parse throw into Init's catch.
					var localInnerChannelsIdsStr = _settings.GetValue(ALL_CHANNELS_INNER_IDS, string.Empty);
                    var localInnerChannelsIds = string.IsNullOrEmpty(localInnerChannelsIdsStr)
                        ? new List<int>()
                        : localInnerChannelsIdsStr.Split(',').Select(int.Parse).ToList();

                channelAll.InnerChannelsIds = localInnerChannelsIds;
            }

            _channels = channels;

            // Rebuilds sections from the saved flat rows so that they match the restored channels.
            _sectionsInfos = _dataService.GetSectionsInfo();
            _sectionChannelInfos = _dataService.GetSectionChannelInfos();

            BuildSections(_sectionsInfos, _sectionChannelInfos);

            return _channels.Any();
        }

        /// <summary>
        /// Keeps the current list when the data service returns null. Any item saved as Chosen is
        /// put back to Enabled.
        /// </summary>
        private void LoadLocalMarketplade()
        {
            var localMarketplaceItems = _dataService.GetMarketplaceItems();

            if (localMarketplaceItems != null)
            {
                _marketplaceItems = localMarketplaceItems;
            }

            var chosenItems = _marketplaceItems.Where(marketPlaceItem => marketPlaceItem.State == MenuItemState.Chosen);
            foreach (var chosenItem in chosenItems)
            {
                chosenItem.State = MenuItemState.Enabled;
            }

        }

        /// <summary>
        /// Creates one enabled black channel per Primary, PhotoGallery or VideoGallery entry, in
        /// response order. SelectionChannelColor counts up, so entries [Primary A, WebLink X,
        /// PhotoGallery B] give A 0 and B 1. Id comes from CategoryId; ManagedChannelId is set
        /// later by ApplyChannelEnable.
        /// </summary>
        private List<Channel> LoadRemoteChannels(GetChannelsManagementResponseDto channelsManagementResponseDto)
        {
            int colorIndex = 0;
            var channels =
                     new List<Channel>();

            foreach (var item in channelsManagementResponseDto.Data.Where(ch => ch.ChannelType == ChannelType.Primary
                                                                                || ch.ChannelType ==
                                                                                ChannelType.PhotoGallery
                                                                                || ch.ChannelType ==
                                                                                ChannelType.VideoGallery))
                    {
                        channels.Add(new Channel
                        {
                            Id = item.CategoryId,
                            Name = item.Title,
                            SelectionChannelColor = colorIndex++,
                            Color = "#000000",
                            ManageEnabled = true,
                            IconUrl = item.Imgurl,
                            IsPremium = item.Activatepaywall
                        });

                    }

                return channels;
                }

        /// <summary>
        /// Entries are added or overwritten by ID but never removed, so titles from earlier
        /// responses stay in the dictionaries. Primary and WebLink entries are skipped.
        /// </summary>
        private void UpdateChannelIdToTitleDictionary(List<ChannelsManagementData> data)
        {
            var items = data.Where(ch => ch.ChannelType != ChannelType.Primary
                                         && ch.ChannelType != ChannelType.WebLink); 

            foreach (var item in items)
            {
                switch (item.ChannelType)
                {
                    case ChannelType.PhotoGallery:
                        PhotoGalleryIdToTitleDictionary[item.ID] = item.Title;
                        break;
                    case ChannelType.VideoGallery:
                        VideoGalleryIdToTitleDictionary[item.ID] = item.Title;
                        break;
                    case ChannelType.Widget:
                        WidgetIdToTitleDictionary[item.ID] = item.Title;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns whether _channels was changed and saved. A null allChannels leaves the current
        /// aggregated channel as it is.
        /// </summary>
        private bool UpdateChannelsWithSpecialChannel(AllChannelsDto allChannelsDto)
        {
            if (allChannelsDto == null)
            {
                return false;
            }

            // listID holds server ids as strings; a value that is not numeric throws and is logged
            // by CheckContentManagementSettings.
            var channelIds = allChannelsDto.listID.Select(int.Parse).ToList();
            var correctedChannelIds = new List<int>();

            UpdateCorrectedChannelIds(channelIds, correctedChannelIds);

            var channel = GetSpecialChannel(allChannelsDto, correctedChannelIds);

            var specialChannel = _channels.FirstOrDefault(ch => ch.Id == -1);

            if (specialChannel != null)
            {
                // An equal existing channel means no save and no settings write. Otherwise the old
                // one is replaced by the new one at index 0.
                if (!specialChannel.Equals(channel))
                {
                    _channels.Remove(specialChannel);
                }
                else
                {
                    return false;
                }
            }

            _channels.Insert(0, channel);

            _dataService.SaveChannels(_channels);

            if (_settings == null || channel == null || channel.InnerChannelsIds == null)
            {
                return true;
            }

            // Saves the ids to settings so that LoadLocalChannels can restore them.
            var channelIdsStr = string.Join(",", channel.InnerChannelsIds);
            _settings.AddOrUpdateValue(ALL_CHANNELS_INNER_IDS, channelIdsStr);


            return true;
        }

        /// <summary>
        /// Translates server ids into local channel Ids in listID order and drops ids that match no
        /// channel. For example, listID [12,30] where only 12 matches a channel with Id 4 gives
        /// [4].
        /// </summary>
        private void UpdateCorrectedChannelIds(IEnumerable<int> channelIds, ICollection<int> correctedChannelIds)
        {
            foreach (var id in channelIds)
            {
                var channel = _channels.FirstOrDefault(ch => ch.ManagedChannelId == id);

                if (channel != null)
                {
                    correctedChannelIds.Add(channel.Id);
                }
            }
        }

        #endregion Private Methods

        #region Message Handlers
        /// <summary>
        /// Publishes only when the incoming breaking news is not equal to the current one, so an
        /// unchanged item is not announced again on every poll.
        /// </summary>
        private void GetBreakingNewsFromDto(BreakingNewsDto breakingNews)
        {
            if (BreakingNewsDto != null && BreakingNewsDto.Equals(breakingNews))
			{
				return;
			}

			BreakingNewsDto = breakingNews;

			if (_messenger != null)
			{
				if (BreakingNewsDto != null)
					_messenger.Publish(new BreakingNewsManagementMessage(this, BreakingNewsDto));

			}

        }

        #endregion
    }
}
