/*
 * A fixed menu entry usable wherever an ISectionItem is expected, with change notification from
 * MvxNotifyPropertyChanged; the constructor sets only Name.
 */
using Cirrious.MvvmCross.ViewModels;
using Evtevel.Core.Infratsructure;
using Evtevel.Core.Models;


namespace Evtevel.Core
{
	public class FixedMenuItem : MvxNotifyPropertyChanged, ISectionItem
	{
		//Contracture
        public FixedMenuItem(string name)
        {
            Name = name;
        }

		//Properties
        public IMvxCommand SectionClickCommand {get;set;}
        public string MenuItemBackgroundColor { get; set; }
        public string MenuItemTextColor { get; set; }

		public MenuItemState State { get; set; }
        public string Name { get; private set; }
        /// <summary>
        /// Its private setter is never assigned here, so Id stays 0.
        /// </summary>
        public int Id { get; private set; }

	}
}
