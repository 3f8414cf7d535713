/*
 * An IToolTipService that does nothing: Init succeeds at once, IsInit is always true, no tip is
 * ever visible or returned, and clicks, survey closes and bookmark channel notices are ignored.
 */
#region

using System.Threading.Tasks;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.Plugins.Sqlite;
using Evtevel.Plugin;
using Evtevel.Plugin.Logger;

#endregion

namespace Evtevel.Core.Services
{
    public class MockToolTipService : IToolTipService
    {
        public async Task<bool> Init()
        {
            return true;
        }

        public void PostInit()
        {
        }

        public bool IsInit
        {
            get { return true; }
        }

        public bool ToolTipIsVisibleNow
        {
            get { return false; }
        }


        /// <summary>
        /// Returning null for every screen means callers never get a tip to display.
        /// </summary>
        public ToolTip RequestTipFor(ScreenTypes screenType)
        {
            return null;
        }

        public void ToolTipClick()
        {
        }

        public void SurveyClosed()
        {
        }

        public void OnBookmarkChannelMessageRecieved()
        {
        }
    }
}
