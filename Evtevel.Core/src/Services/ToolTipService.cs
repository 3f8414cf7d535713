/*
 * Chooses which tooltip, if any, to show on a screen. A PreReqs bit set describes the current
 * state (device kind, screen clear, bookmarks enabled, something bookmarked, bookmark channel) and
 * is changed by Init, PostInit and messenger messages. Init must run before RequestTipFor and
 * ToolTipClick: it builds the data service and deactivates scenarios already clicked.
 * RequestTipFor returns the best matching scenario and marks a tip visible; ToolTipClick stores
 * the click, deactivates that scenario, clears visibility and publishes a message.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Evtevel.Plugin.Device;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.Plugins.Sqlite;
using Evtevel.Core.Messages;
using Evtevel.Core.Services;
using Evtevel.Plugin;
using Evtevel.Plugin.Logger;
using Synolor.Core.Attributes;

#endregion

namespace Evtevel.Core.Services
{
    internal class ToolTipService : IToolTipService
    {
        #region Fields

        private readonly static ILog Logger = LogManager.GetLogger("ToolTipService");

        private readonly ISQLiteConnectionFactory _sqLfactory;
        private readonly IDeviceInfo _deviceInfo;
        private readonly ISettings _settings;

        private readonly IMvxMessenger _messenger;
        private bool _isInit;
        private List<MvxSubscriptionToken> _messageTokens;

        private ToolTipRepository _toolTips = new ToolTipRepository();
        private ToolTipDataService _toolTipsDb;
        /// <summary>
        /// Current state flags; a scenario matches only when all its bits are set here. Some
        /// handlers set bits with |= and others toggle them with ^=, so toggled bits depend on how
        /// many messages arrived.
        /// </summary>
        private PreReqs preReqs;
        /// <summary>
        /// The scenario last returned by RequestTipFor; ToolTipClick acts on it.
        /// </summary>
        private ToolTipScenerioItem _currentTip;
        private IAccountInfoService _accountInfoService;

        private readonly IProfiler _profiler;

        #endregion

        #region Constructor

        public ToolTipService(ISettings settings, IMvxMessenger messenger, ISQLiteConnectionFactory sqLfactory, IDeviceInfo deviceInfo, IAccountInfoService accountInfoService, IProfiler profiler)
        {
            _profiler = profiler;
            _settings = settings;
            _messenger = messenger;
            _sqLfactory = sqLfactory;
            _deviceInfo = deviceInfo;
            _accountInfoService = accountInfoService;
        }

        #endregion

        #region Public Properties

        public bool ToolTipIsVisibleNow { get; private set; }

        #endregion

        #region Public Methods

        public async Task<bool> Init()
        {
            using (_profiler.Profile(Logger))
            {
                // Exactly one of Tablet or Phone is set; scenarios that require Phone, such as
                // HowToSwipe, never match on a tablet.
                if (_deviceInfo.IsTablet)
                {
                    preReqs |= PreReqs.Tablet;
                }
                else
                {
                    preReqs |= PreReqs.Phone;
                }

                // so long as there are no IAS messages, we can show a tooltip
                preReqs |= PreReqs.ScreenClear;

                _toolTipsDb = new ToolTipDataService(_sqLfactory);

                if (_toolTipsDb.Repository != null)
                {
                    foreach (var tip in _toolTips.Repository)
                    {
                        // Indexing relies on every scenario type having a row, which the data
                        // service constructor inserts for each enum value.
                        if (_toolTipsDb.Repository[tip.TipType].Clicked)
                        {
                            tip.Active = false;
                        }
                    }
                }

                // With no messenger Init returns false before _isInit is set, so IsInit stays
                // false and InitComplete is not published.
                if (!SubscribeToEvents())
                {
                    return false;
                }
            }


            _isInit = true;

            _messenger.Publish(new ToolTipMessage(this, ToolTipMesssageType.InitComplete));

            return true;
        }

        /// <summary>
        /// Only ever adds BookMarkEnable; it never clears it when bookmarks are turned off.
        /// </summary>
        public void PostInit()
        {
            if (_accountInfoService != null)
            {
                if (_accountInfoService.AccountInfo.EnableBookmarks)
                {
                    preReqs |= PreReqs.BookMarkEnable;
                }
            }
        }

        public bool IsInit
        {
            get { return _isInit; }
        }

        public bool SubscribeToEvents()
        {
            if (_messenger != null)
            {
                // Holding the tokens keeps the subscriptions in force; the messenger drops a
                // subscription once its token is gone.
                _messageTokens = new List<MvxSubscriptionToken>();

                // topic A
                var token = _messenger.SubscribeOnThreadPoolThread<BookmarksMessage>(OnBookmarksMessageRecieved);
                _messageTokens.Add(token);

                // topic B
                var token2 = _messenger.SubscribeOnMainThread<InAppMessage>(OnInAppMessageReceived);
                _messageTokens.Add(token2);

                var token3 = _messenger.SubscribeOnThreadPoolThread<AccountInfoManagementMessage>(OnAccountInfoMessageReceived);
                _messageTokens.Add(token3);

                return true;
            }

            return false;
        }

        public void OnBookmarkChannelMessageRecieved()
        {
            // Toggles the bit: the first call sets BookmarkChannel, a second clears it.
            preReqs ^= PreReqs.BookmarkChannel;
        }

        /// <summary>
        /// Example: on a phone with only ScreenClear, MainCanvas candidates HowToSwipe and
        /// HowToReadPushNotification match while the bookmark ones fail, and ordering by Priority
        /// returns HowToSwipe (1). Returns null when nothing matches.
        /// </summary>
        public ToolTipScenerioItem ProcessToolTipRequest(ScreenTypes screenType)
        {
            return
                _toolTips.Repository.Where(p => (p.ScreenTypes == screenType) &&
                                                p.Active &&
                                                ((p.PreReqs & preReqs) == p.PreReqs)).OrderBy(p => p.Priority).FirstOrDefault();
        }

        private void OnBookmarksMessageRecieved(BookmarksMessage msg)
        {
            preReqs |= PreReqs.BookMarked;
        }

        private void OnInAppMessageReceived(InAppMessage msg)
        {
            // Toggles ScreenClear, which Init sets: the first in-app message clears it and hides
            // every scenario, since all of them require it; the next one sets it again.
            preReqs ^= PreReqs.ScreenClear;
        }

        private void OnAccountInfoMessageReceived(AccountInfoManagementMessage msg)
        {
            IAccountInfoService svc;
            // Resolves the account service from the container rather than the stored field; if it
            // cannot be resolved nothing changes.
            Mvx.TryResolve<IAccountInfoService>(out svc);

            if (svc != null)
            {
                if (svc.AccountInfo.EnableBookmarks)
                {
                    preReqs |= PreReqs.BookMarkEnable;
                }
            }
        }


        public ToolTip RequestTipFor(ScreenTypes screenType)
        {
            // only one tip can be visible at a time
            if (ToolTipIsVisibleNow)
            {
                return null;
            }

            _currentTip = ProcessToolTipRequest(screenType);

            if (_currentTip != null)
            {
                // Stays true until ToolTipClick, so every later request returns null until the
                // user clicks this tip.
                ToolTipIsVisibleNow = true;
                var delimiter = new[] { '|' };

                // Looks up the text by the enum name, e.g. "HowToSwipe", and splits it on '|' into
                // the tip's parts.
                var tipText = AttributesStrings.TipsStrings.tips[_currentTip.TipType.ToString()].Split(delimiter);

                // for the mac overlay layout swipe tip does not keep in sync
                if (_deviceInfo.DeviceOs == DeviceOS.Mac)
                {
                    // On Mac only, the first part is cut at ';' and keeps the piece before it, so
                    // "a;b" becomes "a".
                    var delimiter2 = new[] { ';' };
                    var windowsTipParts = tipText[0].Split(delimiter2);
                    tipText[0] = windowsTipParts[0];
                }

                return new ToolTip(screenType, _currentTip.TipType, tipText);
            }

            return null;
        }

        /// <summary>
        /// Expects RequestTipFor to have returned a tip first; _currentTip is dereferenced, and the
        /// stored click is skipped when the repository is not loaded.
        /// </summary>
        public void ToolTipClick()
        {
            if (_toolTipsDb.Repository != null)
            {
                // Marking and writing back the stored entry lets Init deactivate this tip in later
                // sessions.
                _toolTipsDb.Repository[_currentTip.TipType].Clicked = true;
                _toolTipsDb.Update(_toolTipsDb.Repository[_currentTip.TipType]);
            }
            // Deactivating the scenario stops it being picked again this session, even when the
            // table could not be loaded.
            _currentTip.Active = false;
            ToolTipIsVisibleNow = false;

            _messenger.Publish(new ToolTipMessage(this, ToolTipMesssageType.ToolTipClicked));
        }

        /// <summary>
        /// Passing null is fine because the in-app handler ignores its argument.
        /// </summary>
        public void SurveyClosed()
        {
            // same as in app message
            OnInAppMessageReceived(null);
        }
        #endregion
    }
}
