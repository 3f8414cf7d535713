/*
 * Wraps a Channel model as a bindable menu entry: name, color, icon and subscription changes are
 * written through to the model and announced to the UI, while menu colors are computed on each
 * read by a callback from the owner. The owner also supplies the enable and choose actions, which
 * the tracking commands invoke with this wrapper. The section interface reuses the choose commands
 * for click and swipe. Changing State re-announces every property derived from it, so bound colors
 * and flags refresh together.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using Cirrious.MvvmCross.ViewModels;
using Evtevel.Core.Events;
using Evtevel.Core.Models;

namespace Evtevel.Core.ViewModels
{
    [DebuggerDisplay("Channel: {TheItem.Name}({TheItem.Id}), State: {State}")]
    public class ActiveChannel : MvxNotifyPropertyChanged, Infratsructure.ISectionItem, Infratsructure.IPremiumItem
    {
        /// <summary>
        /// Callback that turns this channel and a requested attribute into a color string; the
        /// three MenuItem color getters call it on every read, so their results follow the current
        /// State.
        /// </summary>
        private readonly Func<ActiveChannel, MenuAttributes, string> _getMenuAttributValue;
        private MenuItemState _state;
        private string _menuItemBackgroundColor;
        private string _menuItemTextColor;
        private string _menuItemIconColor;

        /// <summary>
        /// Instantiates new object of ActiveChannel
        /// </summary>
        public ActiveChannel(Channel item, Action<ActiveChannel> actionOnEnable,
            Action<ActiveChannel> actionOnChoose, Func<ActiveChannel, MenuAttributes, string> getMenuAttributValue,
            ChannelChosenEventArgs channelChosenEventArgs = null, bool isSubscribed = false)
        {
            // init command
            TheItem = item;
            // Each command logs its own event name with the channel as payload, then runs the
            // owner's action. Click and swipe share one action but report different events:
            // ChannelChosen versus ChannelChanged.
            EnableCommand = new MvxTrackingCommand(EventNames.ChannelEnabled, TheItem,
                null, () => actionOnEnable.Invoke(this));
            ChooseCommand = new MvxTrackingCommand(EventNames.ChannelChosen, TheItem, channelChosenEventArgs,
                () => actionOnChoose.Invoke(this), CanExecuteChoose);
            ChooseWithSwipeCommand = new MvxTrackingCommand(EventNames.ChannelChanged, TheItem, channelChosenEventArgs,
                () => actionOnChoose.Invoke(this), CanExecuteChoose);
            // Section clicks and swipes reuse the same command instances, so both paths log
            // exactly like the direct commands.
            SectionClickCommand = ChooseCommand;
            SectionSwipeCommand = ChooseWithSwipeCommand;

            ChannelChosenEventArgs = channelChosenEventArgs;
            _getMenuAttributValue = getMenuAttributValue;
            _state = MenuItemState.Enabled;
            // Assigned through the property so the flag lands on the Channel model; no
            // notification fires when the model already holds that value.
            Subscribed = isSubscribed;
        }
        
        /// <summary>
        /// Lightweight constructor: it leaves the commands, the color callback and
        /// ChannelChosenEventArgs unset, and State keeps the enum's default value.
        /// </summary>
        public ActiveChannel(Channel item)
        {
            TheItem = item;
       }

        
        public IMvxCommand EnableCommand { get; set; }
        public IMvxCommand ChooseCommand { get; set; }
        public IMvxCommand ChooseWithSwipeCommand { get; set; }

        public IMvxCommand SectionSwipeCommand { get; set; }
        public IMvxCommand SectionClickCommand { get; set; }
        
        public ChannelChosenEventArgs ChannelChosenEventArgs { get; set; }

        [DataMember]
        public Channel TheItem { get; set; }

        public int Id
        {
            get { return TheItem.Id; }
        }

        public string Name
        {
            get { return TheItem.Name; }
            set
            {
                // Writes straight into the Channel model and notifies only on a real change, so
                // repeated equal assignments stay silent; Color and IconUrl follow the same rule.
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

        public string IconUrl
        {
            get { return TheItem.IconUrl; }
            set
            {
                if (value != TheItem.IconUrl)
                {
                    TheItem.IconUrl = value;
                    RaisePropertyChanged(() => IconUrl);
                }
            }
        }

        public MenuItemState State
        {
            get
            {
                return _state;
            }
            set
            {
                // The colors, Chosen and Enabled are all derived from _state, so each is announced
                // here. For example, moving from Chosen to Disabled flips Chosen and Enabled to
                // false and makes the bindings re-read the colors through the callback.
                if (value != _state)
                {
                    _state = value;
                    RaisePropertyChanged(() => MenuItemBackgroundColor);
                    RaisePropertyChanged(() => MenuItemTextColor);
                    RaisePropertyChanged(() => MenuItemIconColor);
                    RaisePropertyChanged(() => Chosen);
                    RaisePropertyChanged(() => Enabled);
                    RaisePropertyChanged(() => State);
                }
            }
        }

        public bool Chosen
        {
            get { return _state == MenuItemState.Chosen; }
        }

        public bool Enabled
        {
            // Any state other than Disabled counts as enabled, so a Chosen channel is also
            // Enabled.
            get { return _state != MenuItemState.Disabled; }
        }

        
        public bool IsPremium
        {
            get { return TheItem.IsPremium; }
        }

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


        public string MenuItemBackgroundColor
        {
            // Reads come from the callback, not from _menuItemBackgroundColor; assigning a new
            // value records it and raises a change, so bindings re-query the callback.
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

        public string MenuItemIconColor
        {
            get { return _getMenuAttributValue.Invoke(this, MenuAttributes.IconColor); } 
            set
            {
                if (value != _menuItemIconColor)
                {
                    _menuItemIconColor = value;
                    RaisePropertyChanged(() => MenuItemIconColor);
                }
            }
        }

        public override bool Equals(object obj)
        {
            var item = obj as ActiveChannel;
            if (item == null) { return false; }
            // Items with different ids are never equal; when the ids match, the result is left to
            // the base class comparison.
            if (!Id.Equals(item.Id)) { return false; }

            return base.Equals(obj);
        }

        private bool CanExecuteChoose()
        {
            //needed to allow a second tap on the same channel
            //i.e. when a second swipe is required

            return true;
        }

        public override string ToString()
        {
            // Produces the same text as the DebuggerDisplay attribute, built from the model's name
            // and id and the current State.
            return string.Format("Channel: {0}({1}), State: {2}", TheItem.Name, TheItem.Id, State);
        }
    }
}
