/*
 * Supplies the channel pager with one fragment per channel of the menu's flat channel list, plus
 * two extra pages at the ends that repeat the last and first channels so the pager can wrap
 * around. The list is reloaded and every page rebuilt whenever the menu view model reports a new
 * FlatChannelList. Each time the pager settles on a page, SetPrimaryItem records that fragment as
 * active. A move to a different channel runs that channel's swipe command only if a caller set
 * DidSwipeChange beforehand, and the flag is then cleared.
 */
using System;
using Android.App;

using Android.Content;
using Android.Views;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;

using Evtevel.Core.ViewModels;
using System.Collections.Generic;
using System.ComponentModel;
using LorleTo.Fragments;

namespace LorleTo.Adapters
{
   public class MainCanvasChannelFragmentAdapter : Android.Support.V13.App.FragmentStatePagerAdapter
    {
        private readonly Context _context;
        private MainCanvasChannelFragment _activeFragment;
        private List<ActiveChannel> _channelList;
        private int _activeChannelPosition;
        private bool _isSwipe = false;
        private bool _didSwipeChange = false;

        /// <summary>
        /// Leaves the view model, channel list and subscription unset, so Count reports a single
        /// page and Dispose skips unsubscribing.
        /// </summary>
        public MainCanvasChannelFragmentAdapter(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }


        /// <summary>
        /// The binding context's DataContext must be a MainCanvasViewModel. The PropertyChanged
        /// subscription made here is removed in Dispose.
        /// </summary>
        public MainCanvasChannelFragmentAdapter(FragmentManager fragmentManager, IMvxAndroidBindingContext bindingContext) : base(fragmentManager)
        {
            ViewModel = (MainCanvasViewModel)bindingContext.DataContext;
            _channelList = MenuViewModel.FlatChannelList;
            MenuViewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        private MainCanvasViewModel ViewModel { get; set; }

        private MenuViewModel MenuViewModel
        {
            get { return ViewModel.MenuViewModel; }
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName.Equals("FlatChannelList"))
            {
                _channelList = MenuViewModel.FlatChannelList;
                // Because GetItemPosition always answers POSITION_NONE, this recreates every page
                // from the new list.
                NotifyDataSetChanged();
            }
        }

        public override int Count
        {
            get {
                // Two more than the channel count, for the wrap pages: 3 channels give 5 pages.
                // With one channel or none, GetItem still gives every page a null channel.
                return _channelList != null ? _channelList.Count + 2 : 1;
            }
        }

        public bool IsSwipe
        {
            get { return _isSwipe; }
            set
            {
                if (_isSwipe != value)
                {
                    _isSwipe = value;
                }
            }
        }

        /// <summary>
        /// Consumed by ActiveFragment: while true, the next switch to a different channel runs the
        /// swipe command and resets this to false.
        /// </summary>
        public bool DidSwipeChange
        {
            get { return _didSwipeChange; }
            set
            {
                if (_didSwipeChange != value)
                {
                    _didSwipeChange = value;                  
                }   
            }
        }

        /// <summary>
        /// Set on every SetPrimaryItem call, which the pager repeats often, so equal fragments and
        /// null are ignored. The first fragment, or one replacing a fragment with no channel, is
        /// only recorded and never triggers a channel change.
        /// </summary>
        private MainCanvasChannelFragment ActiveFragment
        {
            get { return _activeFragment; }
            set
            {
                if (value == null) return;
                if (_activeFragment != null && _activeFragment.Equals(value)) return;
                // A new fragment for the same channel as the active one, such as a wrap page, is
                // not recorded, so the older instance stays active.
                if (_activeFragment == null || _activeFragment.FragmentChannel == null)
                    _activeFragment = value;
                else if (_activeFragment.FragmentChannel != null &&
                         !_activeFragment.FragmentChannel.Equals(value.FragmentChannel))
                {
                    _activeFragment = value;
                    if (DidSwipeChange)
                    {
                        _activeFragment.FragmentChannel.SectionSwipeCommand.Execute();
                        MenuViewModel.ChangeChannel = true;
                        DidSwipeChange = false;
                    }
                        
                   
                }

            }
        }

        public override Fragment GetItem(int position)
        {
            ActiveChannel channel = null;
            // Wrap mapping for channels A, B, C: position 0 gives C, positions 1 to 3 give A to C,
            // and position 4 gives A.
            if (_channelList != null && _channelList.Count > 1)
            {
                if (position == 0)
                {
                    channel = _channelList[_channelList.Count-1];
                }
                else if (position == (_channelList.Count+1))
                {
                    channel = _channelList[0];
                }
                else
                {
                    channel = _channelList[position-1];
                }
            }
            

            var fragment = new MainCanvasChannelFragment(channel) { ViewModel = ViewModel };
            return fragment;
        }

        public override void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            base.SetPrimaryItem(container, position, @object);
            ActiveFragment = (MainCanvasChannelFragment)@object;
        }

        public override int GetItemPosition(Java.Lang.Object @object)
        {
            // Reports every page as gone, so NotifyDataSetChanged drops cached fragments instead
            // of reusing them with stale channels.
            return POSITION_NONE;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (ViewModel != null)
            {
                MenuViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
            }
        }

        /// <summary>
        /// Null until the pager has set a primary item with a non-null fragment.
        /// </summary>
        public MainCanvasChannelFragment GetCurrentItem()
        {
            return ActiveFragment;
        }
    }
}
