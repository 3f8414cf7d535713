/*
 * Represents one row of the settings menu. It keeps the row's name, optional URL, settings type,
 * row type and an optional delegate for the initial checked state. It also exposes a tracking
 * command that logs SettingsItemOpen and hands this item to the owner's action. Menu colors come
 * from an owner callback queried on each read.
 */
using System;
using Cirrious.MvvmCross.ViewModels;
using Evtevel.Core.Events;
using Evtevel.Core.Models;

namespace Evtevel.Core.ViewModels
{

    public class ActiveSettingsMenuItem : MvxNotifyPropertyChanged, Infratsructure.ISectionItem
    {
        private readonly Func<ActiveSettingsMenuItem, MenuAttributes, string> _getMenuAttributValue;
        private string _menuItemBackgroundColor;
        private string _menuItemTextColor;

        public ActiveSettingsMenuItem(string name, string url,
            Func<ActiveSettingsMenuItem, MenuAttributes, string> getMenuAttributValue,
            Action<ActiveSettingsMenuItem>  actionOnChoose, SettingsType type, 
            SettingsRowType rowType, Func<bool> checkedStateOnInit = null)
        {
            SettingsType = type;
            SettingsRowType = rowType;
            Name = name;
            _getMenuAttributValue = getMenuAttributValue;

            // A null URL leaves URLPath at null; no other code here assigns it.
            if (url != null)
            {
                URLPath = url;
            }

            // The command is logged with this item as payload; SectionClickCommand reuses the same
            // instance.
            ChooseCommand = new MvxTrackingCommand(EventNames.SettingsItemOpen, this,
                null, () => actionOnChoose.Invoke(this), CanExecuteChoose);
            SectionClickCommand = ChooseCommand;
            CheckedStateOnInit = checkedStateOnInit;
        }

        public SettingsType SettingsType { get; set; }
        public SettingsRowType SettingsRowType { get; set; }
        public IMvxCommand SectionClickCommand { get; set; }
        public IMvxCommand ChooseCommand { get; set; }
        public MenuItemState State { get; set; }
        public string Name { get; private set; }
        public string URLPath { get; private set; }
        /// <summary>
        /// Nothing here assigns Id, so it keeps its default of 0 for every row.
        /// </summary>
        public int Id { get; private set; }
        /// <summary>
        /// May be null when the caller passes no delegate; it is stored here, not invoked.
        /// </summary>
        public Func<bool> CheckedStateOnInit { get; private set; }
        public bool CheckByUser { get; set; }

        public string MenuItemBackgroundColor
        {
            // Reads always go through the callback with this item; the setter only records a value
            // and raises a change so bindings re-read.
            get { return _getMenuAttributValue.Invoke(this, MenuAttributes.BackgroundColor); }
            set
            {
                if (value != _menuItemBackgroundColor)
                {
                    _menuItemBackgroundColor = value;
                    RaisePropertyChanged(() => MenuItemBackgroundColor);
                }
            }
        }

        public string MenuItemTextColor
        {
            get { return _getMenuAttributValue.Invoke(this, MenuAttributes.TextColor); }
            set
            {
                if (value != _menuItemTextColor)
                {
                    _menuItemTextColor = value;
                    RaisePropertyChanged(() => MenuItemTextColor);
                }
            }
        }

        private bool CanExecuteChoose()
        {
            return true;
        }
    }

}
