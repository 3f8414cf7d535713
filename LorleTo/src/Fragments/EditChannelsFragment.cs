/*
 * Builds a sidebar panel from the MenuViewModel held by the MainCanvasViewModel: a background, a
 * back-button row and a list bound to EditChannels, sized for tablet or phone width. OnCreateView
 * inflates the layout, subscribes to PropertyChanged and builds once. A later non-null
 * ApplicationAttributes change rebuilds, swapping the previous list and back button for new ones.
 * The back button slides a MenuListFragment into the menufragment container, and ShowMenuInfo
 * slides in a MenuInfoFragment the same way.
 */
using System;
using System.ComponentModel;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.Binders;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.Droid.FullFragging.Fragments;
using Synolor.Core.Helpers;
using Synolor.Droid;
using LorleTo.Adapters;
using Evtevel.Core.ViewModels;
using LorleTo.Fragments;
using Evtevel.Plugin.Device;

namespace LorleTo.Fragments
{
	public class EditChannelsFragment : MvxFragment
	{
		private LinearLayout _editChannelsMenu;
		private MenuViewModel _viewModel;

		private Synolor.Core.Attributes.SideBarAttributes _attributes;

		/// <summary>
		/// Null until the back button is first pressed; BackButtonOnClick then creates it and
		/// reuses it on later clicks.
		/// </summary>
		private MenuListFragment _channelSelectFragment;
		private MenuInfoFragment _menuInfoFragment;

		private MvxListView _listView;
		private Button _backButton;

		public EditChannelsFragment()
			:base()
		{
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView(inflater, container, savedInstanceState);
			_editChannelsMenu = (LinearLayout)this.BindingInflate(Resource.Layout.SwipeMenu, null);

			// The binding context must already hold a MainCanvasViewModel, or this cast throws.
			_viewModel = ((MainCanvasViewModel)BindingContext.DataContext).MenuViewModel;
			// Paired with the unsubscribe in OnDestroyView, so property changes stop reaching this
			// fragment once its view is gone.
			_viewModel.PropertyChanged += ViewModelOnPropertyChanged;
			BuildSidebar();

			return _editChannelsMenu;
		}

		public override void OnDestroyView()
		{
			_viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
			base.OnDestroyView();
		}

		private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
			// Only an ApplicationAttributes change triggers a rebuild, and only when the new value
			// is non-null.
			if (propertyChangedEventArgs.PropertyName.Equals("ApplicationAttributes"))
			{
				if (_viewModel.ApplicationAttributes != null)
				{
					BuildSidebar();
				}
			}
		}

		public override void OnSaveInstanceState(Bundle outState)
		{
			outState.PutString("saved_instance_bug", GetType().FullName);
			base.OnSaveInstanceState(outState);
		}

		private void BuildSidebar()
		{
			// Without sidebar attributes nothing is built and the inflated layout stays bare; a
			// later ApplicationAttributes change calls this again.
			if (_viewModel.ApplicationAttributes == null || _viewModel.ApplicationAttributes.SideBar == null)
			{
				return;
			}

			_attributes = _viewModel.ApplicationAttributes.SideBar.Attributes;
			// Tablets use a fixed dp width converted to pixels, while phones use screen width
			// minus a fixed offset. For example, a 1080 px screen with an offset of 60 gives 1020.
			int width = Mvx.Resolve<IDeviceInfo>().IsTablet
				? DroidUtils.ConvertDpToPixel(DroidAttributes.TABLET_SIDEBAR_WIDTH)
				: Resources.DisplayMetrics.WidthPixels - DroidAttributes.MOBILE_SIDEBAR_OFFSET;

			var backDrawable = new ColorDrawable(Color.ParseColor(_attributes.ItemBackgroundColor));
			// When the title row is no taller than an item row, the background is the plain item
			// colour; otherwise a black layer is stacked over it.
			if (_attributes.TitleHeight <= _attributes.ItemHeight)
			{
				_editChannelsMenu.SetBackgroundDrawable(backDrawable);
			}
			else
			{
				//Only draw the black separator if the titlebar is larger. This should be a dark background + heavy border to make it seem like a raised "window" for the rows to load into
				var blackDrawable = new ColorDrawable(Color.Black);
				//combine the color drawable that is the combo of the background color and separator color + the black sidebar edge
				var backgroundDrawable = new LayerDrawable(new Drawable[] { backDrawable, blackDrawable });
				// A left inset of width minus the thick separator confines the black layer to a
				// strip at the right edge. For example, width 1020 and separator 8 start it at x =
				// 1012.
				backgroundDrawable.SetLayerInset(1, width - DroidAttributes.SIDEBAR_THICK_SEPARATOR, 0, 0, 0);
				//set background
				_editChannelsMenu.SetBackgroundDrawable(backgroundDrawable);
			}
			_editChannelsMenu.Orientation = Orientation.Vertical;
			_editChannelsMenu.SetBackgroundColor(Color.ParseColor(_attributes.ItemBackgroundColor));

			#region List
			MvxListView listView;

			// Each build creates a new adapter and list bound to the EditChannels collection.
			EditChannelsFragmentAdapter adapter = new EditChannelsFragmentAdapter(_editChannelsMenu.Context, (IMvxAndroidBindingContext)BindingContext);
			listView = new MvxListView(_editChannelsMenu.Context, null, adapter)
			{
				Divider = new ColorDrawable(Color.ParseColor(_attributes.SeparatorColor)),
				DividerHeight = DroidAttributes.SIDEBAR_THIN_SEPARATOR,
				VerticalFadingEdgeEnabled = false,
				ItemsSource = _viewModel.EditChannels,
				CacheColorHint = Color.Transparent
			};
			#endregion

			BuildBackButton(width);

			// On a rebuild the previous list is removed before the new one is added, so the layout
			// keeps a single list.
			if (_listView != null)
			{
				_editChannelsMenu.RemoveView(_listView);
			}
			_listView = listView;
			_editChannelsMenu.AddView(listView);
		}

		public void ShowMenuInfo()
		{
			if (_menuInfoFragment == null)
			{
				_menuInfoFragment = new MenuInfoFragment(){ViewModel = ViewModel};
			}

		    // Without an attached activity, this falls back to the MenuListFragment's
		    // ShowMenuInfoList. That path assumes BackButtonOnClick has already created that
		    // fragment.
		    if (Activity == null)
		    {
                _channelSelectFragment.ShowMenuInfoList();
                return;
		    }

			FragmentTransaction fragmentTransaction = Activity.FragmentManager.BeginTransaction();
			fragmentTransaction.SetCustomAnimations(Resource.Animation.slide_left_in, Resource.Animation.slide_left_out);
		    // CommitAllowingStateLoss lets the swap go through even after the activity has saved
		    // its state, where Commit would throw.
		    fragmentTransaction.Replace(Resource.Id.menufragment, _menuInfoFragment).CommitAllowingStateLoss();
		}

		private void BuildBackButton(int width)
		{
			// The back row comes from the inflated layout, with a fixed row height and a gradient
			// background built from the item and separator colours.
			var backBttn = _editChannelsMenu.FindViewById<LinearLayout>(Resource.Id.backbttn);
			backBttn.LayoutParameters = new LinearLayout.LayoutParams(width, DroidAttributes.SIDEBAR_ROW_HEIGHT );

			// This uses >= while the button margin below uses >, so with equal title and item
			// heights the row gets the thick separator but the margin uses the thin one.
			int separator = _attributes.TitleHeight >= _attributes.ItemHeight ? DroidAttributes.SIDEBAR_THICK_SEPARATOR : DroidAttributes.SIDEBAR_THIN_SEPARATOR;

			backBttn.SetBackgroundDrawable(DroidUtils.GetGradientDrawable(
				DroidAttributes.SIDEBAR_ROW_HEIGHT, 
				separator, 
				_attributes.ItemBackgroundColor, 
				_attributes.SeparatorColor ));


			var backAttrs = new ButtonAttributes(_attributes.BackButtonAttributes);
			var backButton = new Button(Activity)
			{
				Text = "BACK",
				Gravity = GravityFlags.Center
			};

			int separatorAll = _attributes.TitleHeight > _attributes.ItemHeight ? DroidAttributes.SIDEBAR_THICK_SEPARATOR : DroidAttributes.SIDEBAR_THIN_SEPARATOR;
			// Button height is the row height minus top and bottom margins and the separator. For
			// example, row 60, margin 5 and separator 2 give 60 - (10 + 2) = 48; the extra bottom
			// margin keeps the button clear of the separator.
			int height = DroidAttributes.SIDEBAR_ROW_HEIGHT - (2*DroidAttributes.SIDEBAR_LOGIN_MARGIN + separatorAll);
			var layoutParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, height);
			layoutParams.SetMargins(DroidAttributes.SIDEBAR_LOGIN_MARGIN, DroidAttributes.SIDEBAR_LOGIN_MARGIN, DroidAttributes.SIDEBAR_LOGIN_MARGIN, 
									DroidAttributes.SIDEBAR_LOGIN_MARGIN + separatorAll);

			backButton.SetBackgroundColor(Color.ParseColor(backAttrs.BackgroundColor));
			backButton.Gravity = GravityFlags.Center;
			backButton.LayoutParameters = layoutParams;
			backButton.SetPadding(5, 5, 5, 5);
			backButton.Click += BackButtonOnClick;
			backButton.SetTextColor(Color.ParseColor(backAttrs.Color));
			// The size is given in dp and converted to pixels, so the text size is set in Px
			// units.
			backButton.SetTextSize(ComplexUnitType.Px, DroidUtils.ConvertDpToPixel(backAttrs.Size));
			backButton.SetTypeface(DroidUtils.GetSimpleTypeface(_viewModel.ApplicationAttributes.General.GeneralAttrs.FontType), TypefaceStyle.Normal);

			// Removes the button from a previous build, so a rebuild never leaves two buttons in
			// the row.
			if (_backButton != null)
			{
				backBttn.RemoveView(_backButton);
			}
			_backButton = backButton;
			backBttn.AddView(backButton);
		}

		private void BackButtonOnClick(object sender, EventArgs eventArgs)
		{
			// Created once and kept, so returning to the channel list reuses the same fragment
			// instance.
			if (_channelSelectFragment == null)
			{
				_channelSelectFragment = new MenuListFragment()
				{
					ViewModel = ViewModel,
				};
			}

			FragmentTransaction transaction = Activity.FragmentManager.BeginTransaction();
			transaction.SetCustomAnimations(Resource.Animation.slide_left_in, Resource.Animation.slide_right_in);
			// Uses Activity without a null check, so this runs only while the fragment is
			// attached.
			transaction.Replace(Resource.Id.menufragment, _channelSelectFragment).Commit();
		}
	}
}
