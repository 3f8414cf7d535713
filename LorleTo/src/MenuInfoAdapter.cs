/*
 * Sidebar menu adapter that flattens grouped settings into one list of header strings and settings
 * items, then picks a layout and view holder for each row. SetItemsSource builds the flat list,
 * lookup tables between sections and flat positions, and a truncated header array. GetView sends
 * each raw item to a section-row or settings-row builder, whose holders are initialized once per
 * view and then bound with the item. Settings clicks reach the adapter through the view model: it
 * watches ChosenSettingsItemsAction, acts on the chosen item by closing the sidebar and running a
 * view-model command, then clears the property.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Chance.MvvmCross.Plugins.UserInteraction;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.Binding.ExtensionMethods;
using Cirrious.MvvmCross.ViewModels;
using Java.Lang;
using Mindscape.Raygun4Net;
using Evtevel.Core;
using Evtevel.Core.Infratsructure;
using Evtevel.Core.ViewModels;
using LorleTo.AppLayer;
using LorleTo.Adapters;
using LorleTo.Controls.SideBar;
using LorleTo.Utilities;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.FontsManager;
using Evtevel.Plugin.Logger;
using Synolor.Core.Attributes;
using Synolor.Core.Helpers;
using Synolor.Droid;
using Debug = System.Diagnostics.Debug;
using Exception = System.Exception;
using Object = Java.Lang.Object;
using String = System.String;
using Thread = Java.Lang.Thread;

namespace LorleTo
{
    public class MenuInfoAdapter : MvxAdapter
    {
        /// <summary>
        /// Section titles as Java strings, each cut to at most 10 characters; null when no groups
        /// are set.
        /// </summary>
        Object[] _sectionHeaders;
        /// <summary>
        /// Flat position of each section's header, indexed by section.
        /// </summary>
        private List<int> _sectionLookup;
        /// <summary>
        /// Section index for each flat position, headers included.
        /// </summary>
        private List<int> _reverseSectionLookup;
        private MenuViewModel _viewModel;
        private Context _context;
        private SideBarAttributes _sideBarAttributes;
        private IFontManager<Typeface> _fontManager;
        /// <summary>
        /// Optional converter for group names; when it is null, names are shown unchanged.
        /// </summary>
        private readonly IMvxValueConverter _keyConverter;

        public MenuInfoAdapter(Context context, IMvxAndroidBindingContext bindingContext, MenuViewModel viewModel)
            : base(context, bindingContext)
		{
            _context = context;
		    _viewModel = viewModel;
            _sideBarAttributes = _viewModel.ApplicationAttributes.SideBar.Attributes;
		    // Subscribed for the adapter's lifetime and removed in Dispose(true).
		    _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
            // TryResolve leaves _fontManager null when no font manager is registered, instead of
            // throwing.
            Mvx.TryResolve(out _fontManager);
		}

	    protected override void SetItemsSource(IEnumerable list)
        {

	        // Only a List<SectionGroup> is accepted; any other source, or null, clears every
	        // lookup and the base items.
	        var group = list as List<SectionGroup>;
            if (group == null)
            {
                _sectionHeaders = null;
                _sectionLookup = null;
                _reverseSectionLookup = null;
                base.SetItemsSource(null);
                return;
            }
			
			var flattened = new List<object>();
			_sectionLookup = new List<int>();
			_reverseSectionLookup = new List<int>();
            var headers = new List<string>();
			int reverseIndex = 0;
	        // For group A with 2 items and group B with 1 item, flattened becomes [A, a1, a2, B,
	        // b1], _sectionLookup becomes [0, 3] and _reverseSectionLookup becomes [0, 0, 0, 1,
	        // 1].
	        foreach(var g in group)
			{
				_sectionLookup.Add(flattened.Count);
			    var groupHeader = GetGroupHeader(g);
			    headers.Add(groupHeader);
				// Runs Items.Count + 1 times, one entry for the header and one per item, so
				// _reverseSectionLookup stays the same length as the flattened list.
				for(int i=0; i<=g.Items.Count; i++)
				{
					_reverseSectionLookup.Add(reverseIndex);
				}
				flattened.Add(groupHeader);
				flattened.AddRange(g.Items.Select(x => x));
			    reverseIndex++;
			}

			// Headers longer than 10 characters are cut, so 'Notifications' becomes 'Notificati'.
			_sectionHeaders = CreateJavaStringArray(headers.Select(x =>x.Length > 10 ? x.Substring(0, 10) : x).ToList());
			base.SetItemsSource(flattened);
        }

	    /// <summary>
	    /// When a converter is present it is called with the current UI culture, and its result is
	    /// cast to string.
	    /// </summary>
	    private string GetGroupHeader(SectionGroup group)
	    {
            if (_keyConverter == null)
                return group.Name;

            return (string)_keyConverter.Convert(group.Name, typeof(string), null, System.Globalization.CultureInfo.CurrentUICulture);
	    }
		/// <summary>
		/// Wraps each string in a Java.Lang.String for Java APIs that take an Object array; a null
		/// list gives null.
		/// </summary>
		static Object[] CreateJavaStringArray(List<string> inputList)
		{
			if (inputList == null) {
				return null;
			}
			Object[] outputArray = new Object[inputList.Count];
			for (int i = 0; i < inputList.Count; i++) {
				outputArray [i] = new Java.Lang.String (inputList [i]);
			}
			return outputArray;
		}

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = GetRawItem(position);
            // A row is inflated and bound for every position. A recycled view is not reused, as its
            // holder keeps the item and row type it was first made for.
            // Settings rows get their own layouts and holders. Every other raw item, such as a
            // header string, is drawn as a section header.
            if (item is ActiveSettingsMenuItem)
                return GetSettingsView(null, null, item);
            return GetSectionView(null, null, item);
        }

		/// <summary>
		/// Builds a header row. GetView always passes a null bindableview, so a new holder is
		/// created, initialized and stored as the view's Tag, then read back from Tag and bound to
		/// the header text. The item is cast with as, so a non-string item binds null.
		/// </summary>
		View GetSectionView(View convertView, View bindableview, object item) {
			var itemViewHolder = new SectionItemViewHolder ();
			if (bindableview == null) {
				bindableview = GetBindableView (convertView, _viewModel, Resource.Layout.listrow_sectionheader);
				itemViewHolder.Initialize (bindableview, _viewModel, item);
				bindableview.Tag = itemViewHolder;
			} else {
				bindableview = GetBindableView (convertView, _viewModel, Resource.Layout.listrow_sectionheader);
			}
			itemViewHolder = (SectionItemViewHolder)bindableview.Tag;
		    itemViewHolder.DoBind(item as string);
		    return bindableview;
		}

        /// <summary>
        /// Header rows are never enabled. Settings rows are enabled unless their name contains
        /// 'Version' (case-sensitive), so the version row is not clickable as a list item, and its
        /// taps go through the row's own click handler instead.
        /// </summary>
        public override bool IsEnabled(int position)
        {
            var item = GetRawItem(position);
            if (item is ActiveSettingsMenuItem)
            {
                if (((ActiveSettingsMenuItem)item).Name.Contains("Version"))
                    return false;
                return true;
            }
            return false;
        }


        /// <summary>
        /// Same pattern as GetSectionView for settings rows: the layout and the holder are both
        /// chosen from the item so they pair up, and the item itself is the bound data context.
        /// </summary>
        View GetSettingsView(View convertView, View bindableview, object item)
        {
            ActiveSettingsMenuItem asmi = item as ActiveSettingsMenuItem;
            MenuListItemViewHolder itemViewHolder;
            int resource = GetSettingsRowResource(asmi);
            itemViewHolder = GetSettingsRowViewType(asmi);

            if (bindableview == null)
            {
                bindableview = GetBindableView(convertView, item as ISectionItem, resource);
                itemViewHolder.Initialize(bindableview, _viewModel, item);
                bindableview.Tag = itemViewHolder;
            }
            else
            {
                bindableview = GetBindableView(convertView, item as ISectionItem, resource);
            }
            itemViewHolder = (MenuListItemViewHolder)bindableview.Tag;
            itemViewHolder.DoBind(item as ISectionItem);
            return bindableview;
        }

        /// <summary>
        /// Must test in the same order as GetSettingsRowResource: a checkable row wins even if it
        /// is also a text-size setting, so each holder finds the view ids its layout provides.
        /// </summary>
        private MenuListItemViewHolder GetSettingsRowViewType(ActiveSettingsMenuItem item)
        {
            if (item.SettingsRowType == SettingsRowType.CHECKABLE)
                return new SettingsCheckableItemViewHolder();
           
            if (item.SettingsType == SettingsType.TEXT_SIZE)
                return new SettingsTextSizeViewHolder();

            return new SettingsStandartItemViewHolder();
        }

	    /// <summary>
	    /// Mirror of GetSettingsRowViewType; the two decisions must stay in step.
	    /// </summary>
	    private int GetSettingsRowResource(ActiveSettingsMenuItem item)
        {
            if (item.SettingsRowType == SettingsRowType.CHECKABLE)
                return Resource.Layout.listrow_settings_checkable;
            
            if (item.SettingsType == SettingsType.TEXT_SIZE)
                return Resource.Layout.listrow_settings_size;

            return Resource.Layout.listrow_settings_standart;
        }

        #region Settings row holder

        /// <summary>
        /// Holder for plain settings rows, including the app version row, which also counts taps to
        /// send a log.
        /// </summary>
        private class SettingsStandartItemViewHolder : MenuListItemViewHolder
        {
            private CustomBorderFrameLayout _row;
            private TextView _title;
            private ImageView _icon;
            private SideBarAttributes _attributes;
            private IFontManager<Typeface> _fontManager;
            private MenuViewModel _viewModel;
            private View _view;
            private int _clickCount;
            private Handler _handler;

            /// <summary>
            /// Applies the sidebar font, separator and background to the row once per inflated
            /// view; the version row's title is grayed here, based on the item passed at
            /// initialization.
            /// </summary>
            public override void Initialize(View view, MenuViewModel viewModel, object activeItem)
            {
                _view = view;
                _viewModel = viewModel;
                _fontManager = Mvx.Resolve<IFontManager<Typeface>>();
                SideBarAttributes sideBarAttributes = viewModel.ApplicationAttributes.SideBar.Attributes;
                var titleFA = new FontAttributes(sideBarAttributes.ItemFontAttributes);
                Typeface tfTitle = Mvx.Resolve<IFontManager<Typeface>>().GetTypeFace(viewModel.ApplicationAttributes.General.GeneralAttrs.FontType, titleFA.Style);

                _row = view.FindViewById<CustomBorderFrameLayout>(Resource.Id.listrow);
                _icon = _row.FindViewById<ImageView>(Resource.Id.sidebar_item_icon);
                _attributes = viewModel.ApplicationAttributes.SideBar.Attributes;
                _title = view.FindViewById<TextView>(Resource.Id.sidebar_item_title);

                if (((ActiveSettingsMenuItem)activeItem).SettingsType == SettingsType.APPVERSION)
                    _title.SetTextColor(Color.Gray);

                _row.LayoutParameters.Height = DroidAttributes.SIDEBAR_ROW_HEIGHT;
                _title.SetTextSize(ComplexUnitType.Sp, (float)titleFA.Size);
                _title.SetTypeface(tfTitle, DroidUtils.GetTypefaceStyle(titleFA.Style));

                _row.BottomBorderSize = DroidAttributes.SIDEBAR_THIN_SEPARATOR;
                _row.SidebarSeparatorStyle = sideBarAttributes.SeparatorType;
                _row.BottomBorderColor = Color.ParseColor(sideBarAttributes.SeparatorColor);

                _row.SetBackgroundColor(Color.ParseColor(sideBarAttributes.ItemBackgroundColor));
            }

            public override void DoBind(ISectionItem activeSettingsItem)
            {
                ActiveSettingsMenuItem item = activeSettingsItem as ActiveSettingsMenuItem;

                string itemName = item.Name;

                // The handler is removed before the switch, so binding again never attaches
                // OnVersionClick twice, and rows other than the version row end up without it.
                _row.Click -= OnVersionClick;

                switch (item.SettingsType)
                {
                    case SettingsType.APPVERSION:
                        IAppSettings appSettings = Mvx.Resolve<IAppSettings>();
                        itemName = GetVersion(appSettings.AppVersion, appSettings.MarketingVersion);
                        _row.Click += OnVersionClick;
                        // Each listed type gives the title its own view id; types not listed leave
                        // the id unchanged.
                        _title.Id = Resource.Id.sidebar_item_version;
                        break;
                    case SettingsType.ANALYTICS:
                        // The analytics row shows a faint disclosure icon at 20% opacity.
                        _icon.SetImageDrawable(_view.Resources.GetDrawable(Resource.Drawable.listitemdisclosureicon));
                        _icon.Alpha = 0.2f;
                        _title.Id = Resource.Id.sidebar_item_contact_us;
                        break;
                    case SettingsType.TELLAFRIEND:
                        _title.Id = Resource.Id.sidebar_item_reviewapp;
                        break;
                    case SettingsType.RATEAPP:
                        _title.Id = Resource.Id.sidebar_item_recomendapp;
                        break;
                    case SettingsType.ABOUT:
                        _title.Id = Resource.Id.sidebar_item_about;
                        break;
                }
                _title.Text = itemName;
            }

            /// <summary>
            /// Counts taps within a time window: the first tap schedules a reset after 7000 ms. The
            /// fourth tap shows a hint toast, and the seventh sends the log, raises
            /// DebugTraceLogger to DebugLevel.All and restarts the count. Seven taps within 7 s
            /// send the log; if they are slower, the pending reset sets the count back to zero and
            /// the taps must start over. The reset scheduled by the first tap still fires after a
            /// send.
            /// </summary>
            private void OnVersionClick(object sender, EventArgs e)
            {
                if (_clickCount == 0)
                {
                    if (_handler == null)
                    {
                        _handler = new Handler();
                    }
                    _handler.PostDelayed(ResetClickCount, 7000);
                }

                _clickCount++;

                if (_clickCount == 4)
                {
                    Toast.MakeText(_row.Context, "You are 3 clicks away from sending out a log :)", ToastLength.Short).Show();
                }

                if (_clickCount == 7)
                {
                    DroidViewUtilities.SendLog();
                    DebugTraceLogger.Level = DebugLevel.All;
                    _clickCount = 0;
                }
            }

            private void ResetClickCount()
            {
                _clickCount = 0;
            }

            /// <summary>
            /// Builds the label from MarketingVersion with a 'p' suffix, so '2.1' gives 'Version
            /// 2.1p'.
            /// </summary>
            private String GetVersion(String AppVersion, String MarketingVersion)
            {
                String Release = "Version " + MarketingVersion;
                Release += "p";
                return Release;
            }

            /// <summary>
            /// Detaches the click handler and cancels any pending reset before disposing the
            /// Handler. A failure to cancel is reported to Insights only if Insights is
            /// initialized, and the Handler is disposed and cleared either way.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (_row != null)
                {
                    _row.Click -= OnVersionClick;
                }

                if (_handler != null)
                {
                    try
                    {
                        _handler.RemoveCallbacks(ResetClickCount);
                    }
                    catch (Exception)
                    {
                        if (Xamarin.Insights.IsInitialized)
                        {
                            Xamarin.Insights.Report(
                                new Exception(
                                    "SettingsStandartItemViewHolder - Dispose - Could not remove callbacks"));
                        }
                    }
                    finally
                    {
                        _handler.Dispose();
                        _handler = null;
                    }
                }

                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Holder for checkbox rows; the item captured in Initialize, not the one passed to DoBind,
        /// drives both the label and the check handler.
        /// </summary>
        private class SettingsCheckableItemViewHolder : MenuListItemViewHolder
        {
            private CustomBorderFrameLayout _row;
            private CheckBox _box;
            private SideBarAttributes _attributes;
            private IFontManager<Typeface> _fontManager;
            private MenuViewModel _viewModel;
            private View _view;
            private ActiveSettingsMenuItem _item;

            public override void Initialize(View view, MenuViewModel viewModel, object activeItem)
            {

                _view = view;
                _viewModel = viewModel;
                _fontManager = Mvx.Resolve<IFontManager<Typeface>>();
                SideBarAttributes sideBarAttributes = viewModel.ApplicationAttributes.SideBar.Attributes;
                var titleFA = new FontAttributes(sideBarAttributes.ItemFontAttributes);
                Typeface tfTitle = Mvx.Resolve<IFontManager<Typeface>>().GetTypeFace(viewModel.ApplicationAttributes.General.GeneralAttrs.FontType, titleFA.Style);

                _row = view.FindViewById<CustomBorderFrameLayout>(Resource.Id.listrow);
                _row.LayoutParameters.Height = DroidAttributes.SIDEBAR_ROW_HEIGHT;

                _row.BottomBorderSize = DroidAttributes.SIDEBAR_THIN_SEPARATOR;
                _row.SidebarSeparatorStyle = sideBarAttributes.SeparatorType;
                _row.BottomBorderColor = Color.ParseColor(sideBarAttributes.SeparatorColor);
                _row.SetBackgroundColor(Color.ParseColor(sideBarAttributes.ItemBackgroundColor));

                 _box = view.FindViewById<CheckBox>(Resource.Id.sidebar_item_checbox);
                 _box.SetTextSize(ComplexUnitType.Sp, (float)titleFA.Size);
                 _box.SetTypeface(tfTitle, DroidUtils.GetTypefaceStyle(titleFA.Style));

                 _item = activeItem as ActiveSettingsMenuItem;
                 // Subscribed once per holder and removed in Dispose.
                 _box.CheckedChange += CheckedChange;

            }

            /// <summary>
            /// Copies the box state to CheckByUser before running ChooseCommand, so the command
            /// sees the new value.
            /// </summary>
            void CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
            {
                if (_item != null)
                {
                    _item.CheckByUser = _box.Checked;
                    _item.ChooseCommand.Execute();
                }
            }

            public override void DoBind(ISectionItem activeSettingsItem)
            {
                if (_item != null)
                {
                    _box.Text = _item.Name;
                    // The listener is already attached, so if this assignment changes the box
                    // state, CheckedChange fires and ChooseCommand runs.
                    _box.Checked = _item.CheckedStateOnInit();
                }
            }

            protected override void Dispose(bool disposing)
            {
				if(_box != null)
                   _box.CheckedChange -= CheckedChange;
                base.Dispose(disposing);
            }


        }
        #endregion
        /// <summary>
        /// Counts the flattened list with headers included, matching the positions GetRawItem
        /// accepts.
        /// </summary>
        public override int Count
        {
            get
            {
                return ItemsSource.Count();
            }
        }

        /// <summary>
        /// Analytics closes the sidebar, then runs OpenAnalyticsCommand in a continuation after a
        /// 500 ms sleep on a task thread. App version, text size and push notification do nothing
        /// here. Every other type closes the sidebar and opens item.URLPath through
        /// OpenBrowserCommand.
        /// </summary>
        private void MenuInfoItemOnClick(ActiveSettingsMenuItem item)
        {
            switch (item.SettingsType)
            {
                case SettingsType.ANALYTICS:
                    _viewModel.CloseSideBar = true;

                    Task.Factory.StartNew(() => { Thread.Sleep(500); })
                        .ContinueWith(task => _viewModel.OpenAnalyticsCommand.Execute());

                    break;

                case SettingsType.APPVERSION:
                    break;

                case SettingsType.TEXT_SIZE:
                    break;
                case SettingsType.PUSHNOTIFICATION:
                    break;
                default: //REPORTANERROR TELLAFRIEND RATEAPP ABOUT
		            _viewModel.CloseSideBar = true;
                    _viewModel.OpenBrowserCommand.Execute(item.URLPath);                   
                    break;
            }
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Acts only when ChosenSettingsItemsAction is set to a non-null item; it is reset to
            // null afterwards, and this check ignores any notification raised by that reset.
            if (propertyChangedEventArgs.PropertyName.Equals("ChosenSettingsItemsAction") && _viewModel.ChosenSettingsItemsAction != null)
            {
                MenuInfoItemOnClick(_viewModel.ChosenSettingsItemsAction);
                _viewModel.ChosenSettingsItemsAction = null;
            }
        }

        /// <summary>
        /// Unsubscribes from the view model only on explicit disposal, matching the constructor's
        /// subscription.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
            }
            base.Dispose(disposing);
        }
    }
}
