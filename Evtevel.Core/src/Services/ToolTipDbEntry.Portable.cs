/*
 * One stored row per tooltip type, keyed by that type, recording whether the tip was clicked.
 */
#region

using Cirrious.MvvmCross.Plugins.Sqlite;
using Evtevel.Core.Services;

#endregion

namespace Evtevel.Core.Services
{
    public class ToolTipDbEntry
    {
        public ToolTipDbEntry()
        {
        }

        [PrimaryKey]
        public ToolTipsTypes TipTypes { get; set; }

        public bool Clicked { get; set; }
    }
}
