/*
 * Holds the two data types of the tooltip flow: the tip handed to a view, with its screen, type
 * and text parts, and the scenario item listed by ToolTipRepository and matched by ToolTipService.
 */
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
    public class ToolTip
    {
        public ToolTip(ScreenTypes screenType, ToolTipsTypes tipsType, string[] tipText)
        {
            ScreenType = screenType;
            TipsType = tipsType;
            TipText = tipText;
        }

        public ScreenTypes ScreenType { get; set; }
        public ToolTipsTypes TipsType { get; set; }
        public string[] TipText { get; set; }
    }

    public class ToolTipScenerioItem
    {
        /// <summary>
        /// Starts true; ToolTipService clears it when the tip is clicked or was clicked in an
        /// earlier session, which removes it from matching.
        /// </summary>
        public bool Active = true;
        public ToolTipsTypes TipType;
        public int Priority;
        /// <summary>
        /// Every bit set here must also be set in the service's current flags for the item to
        /// match.
        /// </summary>
        public PreReqs PreReqs;
        public ScreenTypes ScreenTypes;

        public ToolTipScenerioItem(ToolTipsTypes tipType, int priority, ScreenTypes screenTypes, PreReqs preReqs)
        {
            TipType = tipType;
            Priority = priority;
            ScreenTypes = screenTypes;
            PreReqs = preReqs;
        }
    }
}
