/*
 * Wraps one SubSection as a bindable menu item. Name and Id read through to the section, and the
 * click command passes the section id to the caller's action. The two colour properties are
 * computed by a caller-supplied delegate from this item and its State. Changing State raises
 * change notifications for both colours so bound views read them again.
 */
using Cirrious.MvvmCross.ViewModels;
using Evtevel.Core.Dtos;
using Evtevel.Core.Infratsructure;
using Evtevel.Core.Models;
using Evtevel.Plugin.Logger;
using System;
using System.Linq.Expressions;

namespace Evtevel.Core.ViewModels
{
    public class ActiveSubSection : MvxNotifyPropertyChanged, ISectionItem
    {
        /// <summary>
        /// Called with this item and the wanted attribute every time a colour getter runs.
        /// </summary>
        private readonly Func<ActiveSubSection, MenuAttributes, string> _getMenuAttributValue;

        public ActiveSubSection(
            SubSection subSection,
            Action<int> actionOnChoose,
            Func<ActiveSubSection, MenuAttributes, string> getMenuAttributValue,
            ChannelChosenEventArgs channelChosenEventArgs = null)
        {
            TheItem = subSection;
            // The lambda captures subSection, so the command keeps reporting that section's id
            // even if TheItem is replaced later.
            SectionClickCommand = new MvxCommand(() => actionOnChoose.Invoke(subSection.SectionId));
            _getMenuAttributValue = getMenuAttributValue;
        }

        public SubSection TheItem { get; set; }

        public IMvxCommand SectionClickCommand { get; set; }

        private MenuItemState _state;

        public MenuItemState State
        {
            get { return _state; }
            set
            {
                // Setting the same state again raises no notifications.
                if (value != _state)
                {
                    _state = value;
                    RaisePropertyChanged(() => MenuItemBackgroundColor);
                    RaisePropertyChanged(() => MenuItemTextColor);
                }
            }
        }

        public string Name { get { return TheItem.SectionName; } }

        public int Id { get { return TheItem.SectionId; } }

        private string _menuItemBackgroundColor;

        public string MenuItemBackgroundColor
        {
            get { return _getMenuAttributValue(this, MenuAttributes.BackgroundColor); }
            set
            {
                if (value != _menuItemBackgroundColor)
                {
                    _menuItemBackgroundColor = value;
                    RaisePropertyChanged(() => MenuItemBackgroundColor);
                }
            }
        }

        private string _menuItemTextColor;

        public string MenuItemTextColor
        {
            get { return _getMenuAttributValue(this, MenuAttributes.TextColor); }
            set
            {
                if (value != _menuItemTextColor)
                {
                    _menuItemTextColor = value;
                    RaisePropertyChanged(() => MenuItemTextColor);
                }
            }
        }
    }
}
