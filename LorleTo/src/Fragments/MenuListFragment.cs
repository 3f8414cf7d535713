using System;
using System.ComponentModel;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.Droid.FullFragging.Fragments;
using Evtevel.Core.ViewModels;
using LorleTo.Adapters;
using Evtevel.Plugin.Logger;
using Synolor.Droid;

namespace LorleTo.Fragments
{
    /// <summary>
    /// The top level of the side menu: one list that shows the channels (MenuListAdapter over
    /// GroupedMenuSections), the settings entries (MenuInfoAdapter over
    /// GroupedSettingsMenuSections) or the channel editor (EditChannelsFragmentAdapter over
    /// EditChannels). The view model is a MenuViewModel, or a MainCanvasViewModel whose
    /// MenuViewModel is used.
    /// </summary>
    public class MenuListFragment : MvxFragment
    {
        private enum ListMode
        {
            Channels,
            MenuInfo,
            EditChannels
        }

        private static readonly ILog Logger = LogManager.GetLogger("MenuListFragment");

        private MenuViewModel _viewModel;
        private LinearLayout _sidebar;
        private MvxListView _listView;
        private MvxAdapter _adapter;
        private ListMode _mode = ListMode.Channels;

        public MenuListFragment()
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            _viewModel = GetMenuViewModel();
            if (_viewModel == null)
            {
                return new LinearLayout(Activity);
            }

            _sidebar = new LinearLayout(Activity)
            {
                Orientation = Orientation.Vertical,
                LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent)
            };

            // The handler is removed before it is added, so a view built again keeps one
            // subscription.
            _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;

            BuildList();

            return _sidebar;
        }

        public override void OnDestroyView()
        {
            if (_viewModel != null)
            {
                _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
            }

            _listView = null;
            DisposeAdapter();
            base.OnDestroyView();
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            // Saving instance state fails on fragments that don't declare a Default Constructor
            outState.PutString("saved_instance_bug", GetType().FullName);
            base.OnSaveInstanceState(outState);
        }

        /// <summary>
        /// Scrolls the channel list to the selected channel, as SubSectionFragment does for its
        /// level.
        /// </summary>
        public void SetFocus()
        {
            if (_listView == null || _viewModel == null || _mode != ListMode.Channels)
            {
                return;
            }

            var adapter = _listView.Adapter as MenuListAdapter;
            if (adapter == null)
            {
                return;
            }

            var pos = adapter.GetPosition(_viewModel.SelectedChannel);
            if (pos >= 0 && pos < adapter.Count)
            {
                _listView.SmoothScrollToPosition(pos);
            }
        }

        /// <summary>
        /// Shows the settings entries in this list instead of the channels. Used when no fragment
        /// transaction can be made (no activity); a view not created yet opens on that list.
        /// </summary>
        public void ShowMenuInfoList()
        {
            _mode = ListMode.MenuInfo;
            if (_listView != null)
            {
                BuildList();
            }
        }

        /// <summary>
        /// Shows the channel editor in this list.
        /// </summary>
        public void ShowEditChannelsList()
        {
            _mode = ListMode.EditChannels;
            if (_listView != null)
            {
                BuildList();
            }
        }

        /// <summary>
        /// Goes back to the channel list.
        /// </summary>
        public void ShowChannelsList()
        {
            _mode = ListMode.Channels;
            if (_listView != null)
            {
                BuildList();
            }
        }

        private MenuViewModel GetMenuViewModel()
        {
            var dataContext = BindingContext != null ? BindingContext.DataContext : ViewModel;
            var mainCanvasViewModel = dataContext as MainCanvasViewModel;
            if (mainCanvasViewModel != null)
            {
                return mainCanvasViewModel.MenuViewModel;
            }

            return dataContext as MenuViewModel;
        }

        private void BuildList()
        {
            var context = _sidebar.Context;
            var bindingContext = (IMvxAndroidBindingContext)BindingContext;

            if (_listView != null)
            {
                _sidebar.RemoveView(_listView);
            }
            DisposeAdapter();

            MvxAdapter adapter;
            System.Collections.IEnumerable itemsSource;
            switch (_mode)
            {
                case ListMode.MenuInfo:
                    // The settings rows are styled from the side bar attributes, so they wait for
                    // them; until then the channels stay.
                    if (_viewModel.ApplicationAttributes != null && _viewModel.ApplicationAttributes.SideBar != null)
                    {
                        adapter = new MenuInfoAdapter(context, bindingContext, _viewModel);
                        itemsSource = _viewModel.GroupedSettingsMenuSections;
                        break;
                    }
                    _mode = ListMode.Channels;
                    goto default;
                case ListMode.EditChannels:
                    // The editor's adapter reads the MainCanvasViewModel from the binding
                    // context, so it is only offered when the fragment is bound to one.
                    if (bindingContext.DataContext is MainCanvasViewModel)
                    {
                        adapter = new EditChannelsFragmentAdapter(context, bindingContext);
                        itemsSource = _viewModel.EditChannels;
                        break;
                    }
                    _mode = ListMode.Channels;
                    goto default;
                default:
                    adapter = new MenuListAdapter(context, bindingContext, EditChannelsOnClick);
                    itemsSource = _viewModel.GroupedMenuSections;
                    break;
            }
            _adapter = adapter;

            _listView = new MvxListView(context, null, adapter)
            {
                Id = Resource.Id.vListView1,
                VerticalFadingEdgeEnabled = false,
                CacheColorHint = Color.Transparent,
                LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent)
            };
            _listView.ItemsSource = itemsSource;

            ApplySideBarStyle();

            _sidebar.AddView(_listView);
        }

        /// <summary>
        /// Background and separators come from the side bar attributes; until they are loaded the
        /// list keeps the platform look and is styled when ApplicationAttributes arrives.
        /// </summary>
        private void ApplySideBarStyle()
        {
            if (_viewModel.ApplicationAttributes == null || _viewModel.ApplicationAttributes.SideBar == null)
            {
                return;
            }

            var attributes = _viewModel.ApplicationAttributes.SideBar.Attributes;
            try
            {
                _sidebar.SetBackgroundDrawable(new ColorDrawable(Color.ParseColor(attributes.ItemBackgroundColor)));
                _listView.Divider = new ColorDrawable(Color.ParseColor(attributes.SeparatorColor));
                _listView.DividerHeight = DroidAttributes.SIDEBAR_THIN_SEPARATOR;

                var states = new StateListDrawable();
                states.AddState(new[] { Android.Resource.Attribute.StatePressed }, new ColorDrawable(Color.ParseColor(attributes.SelectedItemBackgroundColor)));
                _listView.Selector = states;
            }
            catch (Exception ex)
            {
                // A malformed colour leaves the default look; the list itself still works.
                Logger.Error(ex, "ApplySideBarStyle");
            }
        }

        /// <summary>
        /// The adapters listen to the view model, so a replaced one is disposed to let it go.
        /// </summary>
        private void DisposeAdapter()
        {
            if (_adapter != null)
            {
                _adapter.Dispose();
                _adapter = null;
            }
        }

        private void EditChannelsOnClick(object sender, EventArgs e)
        {
            ShowEditChannelsList();
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_listView == null)
            {
                return;
            }

            switch (e.PropertyName)
            {
                case "GroupedMenuSections":
                    if (_mode == ListMode.Channels)
                    {
                        _listView.ItemsSource = _viewModel.GroupedMenuSections;
                    }
                    break;
                case "GroupedSettingsMenuSections":
                    if (_mode == ListMode.MenuInfo)
                    {
                        _listView.ItemsSource = _viewModel.GroupedSettingsMenuSections;
                    }
                    break;
                case "EditChannels":
                    if (_mode == ListMode.EditChannels)
                    {
                        _listView.ItemsSource = _viewModel.EditChannels;
                    }
                    break;
                case "ApplicationAttributes":
                    ApplySideBarStyle();
                    break;
                case "IsShownMenuInfo":
                    // The settings panel closing brings the channels back.
                    if (!_viewModel.IsShownMenuInfo && _mode == ListMode.MenuInfo)
                    {
                        ShowChannelsList();
                    }
                    break;
            }
        }
    }
}
