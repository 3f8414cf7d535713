/*
 * Wraps a MarketplaceItem model as a bindable menu entry. Name, Color, State and Subscribed read
 * and write straight through to the wrapped item, and raise a change notification only when the
 * new value differs. The three menu colors are not read from storage: their getters ask a
 * caller-supplied callback, passing this instance and a MenuAttributes key. Choosing the entry
 * runs a tracking command that hands this instance to the caller's action. HasAccess combines the
 * premium flag with the subscription flag.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using Cirrious.MvvmCross.ViewModels;
using Evtevel.Core.Events;
using Evtevel.Core.Infratsructure;
using Evtevel.Core.Models;

namespace Evtevel.Core.ViewModels
{
    public class ActiveMarketplaceItem : MvxNotifyPropertyChanged, ISectionItem, IPremiumItem
    {
        /// <summary>
        /// Computes a menu color for this entry and one attribute; all three color getters delegate
        /// to it, so the colors follow whatever the callback derives from the current State.
        /// </summary>
        private readonly Func<ActiveMarketplaceItem,MenuAttributes,string> _getMenuAttributValue;
        /// <summary>
        /// Written by the color setters only to decide whether a change notification is raised; the
        /// color getters never read these fields.
        /// </summary>
        private string _menuItemBackgroundColor;
        private string _menuItemTextColor;
        private string _menuItemIconColor;

        public ActiveMarketplaceItem(MarketplaceItem item, Action<ActiveMarketplaceItem> actionOnChoose, Func<ActiveMarketplaceItem,MenuAttributes,string> getMenuAttributValue, bool isSubscribed = false)
        {
            TheItem = item;
            // When run, the command tracks the MarketplaceItemChoosen event with the wrapped item
            // and passes this instance to actionOnChoose; CanExecuteChoose always returns true, so
            // it is always executable.
            ChooseCommand = new MvxTrackingCommand(EventNames.MarketplaceItemChoosen, TheItem, null, () => actionOnChoose.Invoke(this), CanExecuteChoose);
            // Section clicks reuse the same command object, so a section click and a choose behave
            // identically.
            SectionClickCommand = ChooseCommand;
            // Writes Enabled into the wrapped model; if the model was already Enabled, no
            // notification is raised.
            State = MenuItemState.Enabled;

            // State was just set to Enabled, so Chosen is false here and the background setter
            // receives white.
            UpdateStateMenuData();

            _getMenuAttributValue = getMenuAttributValue;

            // Goes through the property, so the model's flag is overwritten and a notification is
            // raised only if the value differs.
            Subscribed = isSubscribed;
        }

        public IMvxCommand ChooseCommand { get; set; }
        public IMvxCommand SectionClickCommand { get; set; }

        [DataMember]
        public MarketplaceItem TheItem { get; set; }

        public int Id { get { return TheItem.Id; } }

        public string Name 
        {
            get { return TheItem.Name; }
            set 
            { 
                if (value != TheItem.Name)
                {
                    TheItem.Name = value;
                    RaisePropertyChanged(() => Name);
                }
            }
        }

        public string Color 
        {
            get { return TheItem.Color; }
            set 
            {
                if (value != TheItem.Color)
                {
                    TheItem.Color = value;
                    RaisePropertyChanged(() => Color);
                }
            }
        }

        public MenuItemState State 
        {
            get { return TheItem.State; }
            set 
            {
                // A state change alters Chosen, Enabled and the callback-derived colors, so
                // notifications are raised for each of them as well as for State itself.
                if (value != TheItem.State)
                {
                    TheItem.State = value;
                    RaisePropertyChanged(() => MenuItemBackgroundColor);
                    RaisePropertyChanged(() => MenuItemTextColor);
                    RaisePropertyChanged(() => MenuItemIconColor);
                    RaisePropertyChanged(() => Chosen);
                    RaisePropertyChanged(() => Enabled);
                    RaisePropertyChanged(() => State);
                }
            }
        }

        void UpdateStateMenuData()
        {
            // Uses the item's own Color when the entry is Chosen; otherwise uses white.
            MenuItemBackgroundColor = Chosen ? TheItem.Color : "#ffffff";
        }


        public bool Chosen { get { return TheItem.State == MenuItemState.Chosen; } }
        /// <summary>
        /// Any state other than Disabled counts as Enabled, including Chosen.
        /// </summary>
        public bool Enabled { get { return TheItem.State != MenuItemState.Disabled; } }

        public string MenuItemBackgroundColor
        {
            get { return _getMenuAttributValue(this,MenuAttributes.BackgroundColor); }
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

        public string MenuItemIconColor
        {
            get { return _getMenuAttributValue(this, MenuAttributes.IconColor); }
            set
            {
                if (value != _menuItemIconColor)
                {
                    _menuItemIconColor = value;
                    RaisePropertyChanged(() => MenuItemIconColor);
                }
            }
        }

        public bool IsPremium { get { return TheItem.IsPremium; } }

        public bool Subscribed
        {
            get { return TheItem.Subscribed; }
            set 
            { 
                if (TheItem.Subscribed != value)
                {
                    TheItem.Subscribed = value;
                    RaisePropertyChanged(() => Subscribed);
                }
            }
        }

        /// <summary>
        /// Non-premium items are always accessible. Premium items are accessible only when
        /// Subscribed is set; for example, IsPremium true with Subscribed false gives false.
        /// </summary>
        public bool HasAccess()
        {
            if (TheItem.IsPremium)
                return TheItem.Subscribed;
            else
                return true;
        }

        bool CanExecuteChoose()
        {
            return true;
        }

        public override string ToString()
        {
            // For example, an item named News in the Chosen state formats as "Channel: News,
            // State: Chosen".
            return string.Format("Channel: {0}, State: {1}", TheItem.Name, State);
        }
    }
}
