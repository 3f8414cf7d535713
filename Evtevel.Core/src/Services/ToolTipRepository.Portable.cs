/*
 * Builds the fixed list of tooltip scenarios: each names a tip type, a priority, the screen it
 * belongs to and the PreReqs flags that must all be present before it may show. ToolTipService
 * filters this list against its current flags and the screen, then takes the lowest Priority
 * number, so 1 wins over 4. Example: on a phone with ScreenClear set and nothing bookmarked,
 * MainCanvas gives HowToSwipe first; once that is clicked and inactive, HowToReadPushNotification
 * (4) is next.
 */
using System.Collections.Generic;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Evtevel.Plugin.Device;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.Plugins.Sqlite;
using Evtevel.Core.Messages;
using Evtevel.Plugin;
using Evtevel.Plugin.Logger;

#region

#endregion

namespace Evtevel.Core.Services
{
    public class ToolTipRepository
    {
        private List<ToolTipScenerioItem> _repository = new List<ToolTipScenerioItem>();

        public ToolTipRepository()
        {
            // **highest priority**

            Repository.Add(new ToolTipScenerioItem(ToolTipsTypes.HowToSwipe, 1,
                                                   ScreenTypes.MainCanvas, PreReqs.ScreenClear | PreReqs.Phone));
            // Shows only when bookmarks are enabled for the account, a flag ToolTipService adds
            // after Init.
            Repository.Add(new ToolTipScenerioItem(ToolTipsTypes.HowToBookMark, 1,
                                                   ScreenTypes.ReadingPane, PreReqs.ScreenClear | PreReqs.BookMarkEnable));
            // Needs BookMarked, which is set once a bookmarks message arrives.
            Repository.Add(new ToolTipScenerioItem(ToolTipsTypes.HowToReadBookMarked, 2,
                                                   ScreenTypes.MainCanvas, PreReqs.BookMarked | PreReqs.ScreenClear));

            // **lowest priority**
            Repository.Add(new ToolTipScenerioItem(ToolTipsTypes.HowToReadPushNotification, 4,
                                                   ScreenTypes.MainCanvas, PreReqs.ScreenClear));

            // Priority 3 sorts ahead of the priority-4 push-notification tip on MainCanvas even
            // though it is added after it; it needs five flags, including BookmarkChannel.
            Repository.Add(new ToolTipScenerioItem(ToolTipsTypes.HowToSwipeBookmarkChannel, 3,
                                                   ScreenTypes.MainCanvas, PreReqs.BookMarked | PreReqs.ScreenClear | PreReqs.BookMarkEnable | PreReqs.Phone |
                                                   PreReqs.BookmarkChannel));
        }

        public List<ToolTipScenerioItem> Repository
        {
            get { return _repository; }
            set { _repository = value; }
        }
    }
}
