/*
 * Builds the sidebar panel for one nested level of channel sections. OnCreateView reads a
 * MenuViewModel from the binding context and inflates the layout for SubSectionLevel 1 or 2. When
 * sidebar attributes exist, it attaches a lazily built MenuListAdapter, styles the back button and
 * background, and sets the pivot. The back button runs the view model's parent-section command,
 * and Dispose detaches that handler.
 */
using System;
using Android.Content.Res;
using Android.Support.V4.Widget;
using Android.Widget;
using Android.Views;
using Android.OS;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.Droid.FullFragging.Fragments;
using Chance.MvvmCross.Plugins.UserInteraction;
using ModernHttpClient;
using Evtevel.Core.ViewModels;
using LorleTo.Adapters;
using LorleTo.Controls.SideBar;
using Evtevel.Plugin.Logger;
using Synolor.Core.Helpers;
using Synolor.Droid;
using Cirrious.MvvmCross.Binding.Combiners;
using Android.Graphics;
using Android.Graphics.Drawables;
using Cirrious.MvvmCross.Views;
using Android.Util;

namespace LorleTo.Fragments {
	/// <summary>
	/// Sub section fragment.
	/// ROLE - Building and loading the subsection sidebar
	/// NOTES - Inflates the side 
	/// </summary>
	public class SubSectionFragment : MvxFragment  {

		MenuViewModel _viewModel;
		static readonly ILog Logger = LogManager.GetLogger ("SubSectionFragment");
		LinearLayout _sidebar;
		MvxListView _listView;
		TextView _backButton;

		CustomBorderFrameLayout _backButtonFrame;

		MenuListAdapter _adapter;
		/// <summary>
		/// when adding a extra sub section level (we currently have 2), 
		/// you've got to change line:  '_sidebar = (LinearLayout)this.BindingInflate (Resource.Layout.subsection_ssb, null);' 
		/// to the correct layout
		/// </summary>
		public int SubSectionLevel { get; set; }
		public DrawerLayout _mDrawerLayout;

		public MenuListAdapter Adapter {
			get {
				// Created on first read using the inflated sidebar's context, so it must not be
				// read before OnCreateView has set _sidebar.
				if (_adapter == null) {_adapter = new MenuListAdapter(_sidebar.Context, (IMvxAndroidBindingContext)this.BindingContext, null);}
				return _adapter;
			} 
			private set{ _adapter = value; }
		}

		/// <summary>
		/// Dynamicly the layout based on the sub section level. 
		/// </summary>
		/// <returns>The event</returns>
		/// <param name="inflater">Inflater.</param>
		/// <param name="container">Container.</param>
		/// <param name="savedInstanceState">Saved instance state.</param>
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
			base.OnCreateView (inflater, container, savedInstanceState);

			_viewModel = (MenuViewModel)this.BindingContext.DataContext;

			// Any level other than 1 or 2 leaves _sidebar null; only the null-attribute branch
			// below substitutes an empty LinearLayout for it.
			if (this.SubSectionLevel == 1) {
				_sidebar = (LinearLayout)this.BindingInflate(Resource.Layout.subsection_ssb, null);
			} else if (this.SubSectionLevel == 2) {
				_sidebar = (LinearLayout)this.BindingInflate (Resource.Layout.subsubsection_ssb, null);
			}

			if (_viewModel == null) {
				return new LinearLayout (this.Activity);
			}

			// Without sidebar attributes the layout is returned unstyled and without an adapter,
			// so _listView stays null and SetFocus does nothing.
			if (_viewModel.ApplicationAttributes == null ||_viewModel.ApplicationAttributes.SideBar == null  ) {
				return _sidebar ?? new LinearLayout(this.Activity);

			} else {

				_listView = _sidebar.FindViewById<MvxListView >(Resource.Id.vListView1);
				_listView.Adapter = this.Adapter;

				BuildBackButton ();
				// Color.ParseColor expects a color string such as "#FFFFFF" and throws on a value
				// it cannot parse.
				_sidebar.SetBackgroundDrawable(new ColorDrawable(Color.ParseColor(_viewModel.ApplicationAttributes.SideBar.Attributes.ItemBackgroundColor)));

				SetPivot ();
			}

			return _sidebar;
		}

		/// <summary>
		/// Puts the pivot at the sidebar's right edge and at half the screen height. For example, a
		/// 1920-pixel-tall display with a 300-pixel menu width gives a pivot of (300, 960).
		/// </summary>
		private void SetPivot(){

			int width = Resources.GetDimensionPixelSize (Resource.Dimension.menu_width);
			DisplayMetrics displaymetrics = Resources.DisplayMetrics;

			int height = displaymetrics.HeightPixels;
			int heightPixels = height / 2;

			_sidebar.PivotX = width;
			_sidebar.PivotY = heightPixels;
		}
			
		private void BuildBackButton(){
			_backButtonFrame = _sidebar.FindViewById<CustomBorderFrameLayout> (Resource.Id.navbar);
			_backButtonFrame.BottomBorderSize = DroidAttributes.SIDEBAR_THIN_SEPARATOR;
			_backButtonFrame.SidebarSeparatorStyle = _viewModel.ApplicationAttributes.SideBar.Attributes.SeparatorType;
			_backButtonFrame.BottomBorderColor = Color.ParseColor(_viewModel.ApplicationAttributes.SideBar.Attributes.SeparatorColor);
			_backButton = _sidebar.FindViewById<TextView> (Resource.Id.backButton);

			// Only the text sizing is guarded: if building ButtonAttributes throws, the error is
			// logged and the button keeps its layout size. The click handler below is still
			// attached.
			try {
				ButtonAttributes buttonAttr = new ButtonAttributes(_viewModel.ApplicationAttributes.SideBar.Attributes.BackButtonAttributes);

				// Size of main channels from settings
				_backButton.SetTextSize (global::Android.Util.ComplexUnitType.Dip, buttonAttr.Size);
			} catch (Exception ex) {
				Logger.Error ("ViewModel not inited", ex, "BuildBackButton()");
			}

			_backButton.Click += BackButtonOnClick;
		}


		public void BackButtonOnClick(object sender, EventArgs e){
			_viewModel.UpdateToParentChannelsSectionGroupCommand.Execute ();
		}

		protected override void Dispose(bool disposing)
		{
			// The handler is removed only on an explicit dispose, and only if BuildBackButton has
			// run.
			if (disposing && _backButton != null) {
				_backButton.Click -= BackButtonOnClick;
			}

			base.Dispose(disposing);
		}
			

		/// <summary>
		/// Sets focus in the sidebar adapter if true
		/// </summary>
		public void SetFocus()
		{
			// Scrolls only when the list was built and the selected channel's position lies in [0,
			// Count); any other position, such as a negative one, is ignored.
			if (_listView != null) {
				var adapter = this._listView.Adapter as MenuListAdapter;

				if (adapter != null && _viewModel != null) {
					var pos = adapter.GetPosition (_viewModel.SelectedChannel);
					if (pos >= 0 && pos < adapter.Count) {
						this._listView.SmoothScrollToPosition (pos);
					}
				}
			}
		}

	}

}
