/*
 * Feeds a sectioned Android side menu. A list of section groups is flattened into one row list
 * that mixes header strings with items, plus two index tables that let a fast-scroll section
 * indexer move between rows and sections. Each row gets a view type from its item's class, or from
 * its section for plain rows, and GetView sends it to a builder that inflates or recycles a
 * layout, keeps a holder in the view's Tag and binds the item. The adapter also listens to the
 * menu view model, redraws when sidebar attributes arrive, and stops listening on dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using Android.Content;
using Cirrious.CrossCore.Converters;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.Views;
using Android.Views;
using Android.Graphics;
using Android.Webkit;
using Android.Widget;
using Evtevel.Core;
using Evtevel.Core.Helpers;
using Evtevel.Core.Infratsructure;
using Evtevel.Core.ViewModels;
using LorleTo.Controls;
using System.ComponentModel;
using Android.Content.Res;
using Cirrious.CrossCore;
using Synolor.Droid;
using Synolor.Core.Attributes;
using Synolor.Core.Helpers;
using Synolor.Core.Templates;
using Evtevel.Plugin.Logger;

namespace LorleTo.Adapters
{
    /// <summary>
    /// Menu list adapter.
    /// </summary>
    public class MenuListAdapter : MvxAdapter, ISectionIndexer
    {
        #region Privates

        /// <summary>
        /// Logger - Logger for this class
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger("MenuListAdapter");
        
        /// <summary>
        /// The _section headers.
        /// </summary>
        private Java.Lang.Object[] _sectionHeaders;

        /// <summary>
        /// The section lookup.
        /// </summary>
        private List<int> _sectionLookup;

        /// <summary>
        /// The reverse section lookup.
        /// </summary>
        private List<int> _reverseSectionLookup;
        private readonly Context _context;
        /// <summary>
        /// Menu view model resolved from the binding context. The constructor subscribes to its
        /// PropertyChanged, and Dispose removes that subscription.
        /// </summary>
        private readonly MenuViewModel _viewModel;
        private readonly EventHandler _editFragmentHandler;
        /// <summary>
        /// Optional converter for group names; when it is null, GetGroupHeader uses the name as it
        /// is.
        /// </summary>
        private readonly IMvxValueConverter _keyConverter;

        #endregion

        #region Constructors and Destructors
        
        /// <summary>
        /// Initializes a new instance of the <see cref="LorleTo.Adapters.MenuListAdapter"/> class.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="bindingContext">Binding context.</param>
        /// <param name="editFragmentHandler"></param>
        public MenuListAdapter(Context context, IMvxAndroidBindingContext bindingContext, EventHandler editFragmentHandler) : base(context, bindingContext)
        {   
            _context = context;
            // The data context must be a MainCanvasViewModel, whose MenuViewModel is used, or a
            // MenuViewModel itself; any other type fails the cast in the else branch.
            if (bindingContext.DataContext is MainCanvasViewModel)
            {
                _viewModel = (bindingContext.DataContext as MainCanvasViewModel).MenuViewModel;
            }
            else
            {
                _viewModel = (MenuViewModel)bindingContext.DataContext;
            }
            
            _editFragmentHandler = editFragmentHandler;
            // While subscribed, the view model holds a reference to this adapter, so the handler
            // is removed again in Dispose.
            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }
        #endregion

        public SynolorApplication ApplicationAttributes { get; set; }

        void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            switch (propertyChangedEventArgs.PropertyName)
            {
                // Only the arrival of application attributes that carry a sidebar triggers a
                // redraw; other property names, and attributes without a sidebar, are ignored.
                case "ApplicationAttributes":
                    if (_viewModel.ApplicationAttributes != null)
                    {
                        if (_viewModel.ApplicationAttributes != null && _viewModel.ApplicationAttributes.SideBar != null)
                        {
                            NotifyDataSetChanged();
                        }
                    }

                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The handler is removed only on an explicit dispose, matching the subscription made
            // in the constructor.
            if (disposing)
            {
                _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
            }
            base.Dispose(disposing);
        }

        #region Protected and Private Methods

        /// <summary>
        /// Setb the items source.
        /// </summary>
        /// <returns>The items sourc.</returns>
        /// <param name="list">List.</param>
        protected override void SetItemsSource(IEnumerable list)
        {
            // Only a List<SectionGroup> is accepted. Any other source, including null or another
            // enumerable type, clears the section tables, so the indexer methods return 0 or null,
            // and the adapter is left empty.
            var sectionlist = list as List<SectionGroup>;

            if (sectionlist == null)
            {
                _sectionHeaders = null;
                _sectionLookup = null;
                _reverseSectionLookup = null;

                base.SetItemsSource(null);
                return;
            }

            var sectiondata = new List<object>();
            // _sectionLookup gets one entry per group: the flat index of that group's first row.
            // _reverseSectionLookup gets one entry per flat row: the index of the group that row
            // belongs to.
            _sectionLookup = new List<int>();
            _reverseSectionLookup = new List<int>();

            var sectionheaders = new List<string>();
            int sectionCounter = 0;

            foreach (var group in sectionlist)
            {
                _sectionLookup.Add(sectiondata.Count);

                string groupHeader = GetGroupHeader(group);
                sectionheaders.Add(groupHeader);

                // A group counts its items plus one header row, but the header row exists only
                // when the header is non-empty. Example: group 0 with header "News" and 2 items,
                // and group 1 with an empty header and 3 items, give rows ["News", a1, a2, b1, b2,
                // b3], section starts [0, 3] and reverse lookup [0,0,0,1,1,1].
                for (int i = 0; i < group.Items.Count + (string.IsNullOrEmpty(groupHeader) ? 0 : 1); i++)
                {
                    _reverseSectionLookup.Add(sectionCounter);
                }

                // Headers are stored as plain strings among the items; GetView recognises them by
                // type and renders them with the section layout.
                if(!string.IsNullOrEmpty(groupHeader))
                {
                    sectiondata.Add(groupHeader);
                }
                sectiondata.AddRange(group.Items.Select(x => x));
                sectionCounter++;
            }

            // Index labels are cut to their first 10 characters, so "Entertainment" becomes
            // "Entertainm". Empty headers still get an entry, which keeps exactly one label per
            // group, in step with _sectionLookup.
            _sectionHeaders = CreateJavaStringArray(sectionheaders.Select(x => x.Length > 10 ? 
                                                    x.Substring(0, 10) : x).ToList());

            base.SetItemsSource(sectiondata);
        }

        /// <summary>
        /// Gets the group header.
        /// </summary>
        /// <returns>The group header.</returns>
        /// <param name="group">Group.</param>
        private string GetGroupHeader(SectionGroup group)
        {
            if (group == null)
            {
                // A null group is logged and yields an empty header here instead of throwing.
                Logger.Error("group parameter in null, cannot retreive group header");
                return string.Empty;
            }

            if(_keyConverter == null)
            {
                return group.Name;
            }

            // The group name is converted with the current UI culture, and the result is cast
            // straight to string, so the converter must return a string or null.
            return (string)_keyConverter.Convert(group.Name, typeof(string), null, System.Globalization.CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// Gets the position for section.
        /// </summary>
        /// <returns>The position.</returns>
        /// <param name="section">Section.</param>
        public int GetPositionForSection(int section)
        {
            // Avoid NullReferenceException
            if(_sectionLookup == null)
            {
                // Before any section list is set, or after a non-section source, every section
                // maps to row 0.
                return 0;
            }

            // There is no bounds check here: a section index at or beyond the group count throws
            // ArgumentOutOfRangeException from the list indexer.
            return _sectionLookup[section];
        }
        
        /// <summary>
        /// Gets the section for position.
        /// </summary>
        /// <returns>The section for position.</returns>
        /// <param name="position">Position.</param>
        public int GetSectionForPosition(int position)
        {
            try
            {
                // Positions past the last row, or a missing table, map to section 0. A negative
                // position throws inside the try, is logged below, and also yields 0.
                if (_reverseSectionLookup == null || _reverseSectionLookup.Count - 1 < position)
                {
                    return 0;
                }

                return _reverseSectionLookup[position];
            }
            catch (Exception exception)
            {
                Logger.Error(exception, "Failed retrieving reverse lookup");
            }

            return 0;
        }

        /// <summary>
        /// Gets the sections.
        /// </summary>
        /// <returns>The sections.</returns>
        public Java.Lang.Object[] GetSections()
        {
            // This is null until a section list has been set, and again after a non-section
            // source.
            return _sectionHeaders;
        }

        /// <summary>
        /// Creates the java string array.
        /// </summary>
        /// <returns>The java string array.</returns>
        /// <param name="inputList">Input list.</param>
        private static Java.Lang.Object[] CreateJavaStringArray(List<string> inputList)
        {
            if (inputList == null)
            {
                return null;
            }

            var result = new Java.Lang.Object[inputList.Count];
            for (var index = 0; index < inputList.Count; index++)
            {
                // The indexer interface returns Java objects, so each .NET string is wrapped in a
                // Java.Lang.String.
                result[index] = new Java.Lang.String(inputList[index]);
            }

            return result;
        }

        /// <summary>
        /// Gets the type of the items view.
        /// </summary>
        /// <returns>The items view type.</returns>
        /// <param name="position">Position.</param>
        public override int GetItemViewType(int position)
        {
            // View type ids run from 0 to 11 and must stay below ViewTypeCount. Android only
            // offers a recycled convertView of the same type, which is what lets each builder cast
            // that view's Tag to its own holder class.
            var item = GetRawItem(position);

            if (item is ActiveChannel)
            {
                return 0;
            }

            if (item is ActiveGallery)
            {
                return 1;
            }

            if(item is FixedMenuItem)
            {
                return 11;
            }

            if (item is ActiveMarketplaceItem)
            {
                return 2;
            }

            if (item is ActiveSubSection)
            {
                return 9;
            }

            // A widget titled exactly "Weather" gets type 4 and every other widget gets type 3.
            // GetView also requires an http icon before it uses the weather layout.
            if (item is ActiveWidget)
            {
                var widget = item as ActiveWidget;
                switch (widget.TheItem.Title)
                {
                    case "Weather":
                        return 4;
                    default:
                        return 3;
                        
                };
            }

            // Rows that match no class above, including section header strings, take their type
            // from their section. Sections 0 to 3 map to types 5 to 8, and any later section logs
            // an error and gets 10; for example, the header of section 2 gets type 7.
            switch (GetSectionForPosition(position))
            {
                case 0:
                    return 5;
                case 1:
                    return 6;
                case 2:
                    return 7;
                case 3:
                    return 8;
                default:
                    Logger.Error("Unknown ViewType, returning empty view");
                    return 10;
            }
        }

        
        /// <summary>
        /// Gets the type of the items view.
        /// </summary>
        /// <returns>The items view type.</returns>
        public override int ViewTypeCount
        {
            // This must be greater than the largest id GetItemViewType returns, which is 11.
            get { return 12; }
        }


        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <returns>The view.</returns>
        /// <param name="position">Position.</param>
        /// <param name="convertView">Convert view.</param>
        /// <param name="parent">Parent.</param>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // convertView serves both as the recycling candidate and as bindableview, whose null
            // check tells each builder whether a holder must be created.
            object item = GetRawItem(position);
            View bindableview = convertView;
                       

            if(item is FixedMenuItem)
            {
                return GetFixedMenuItemView(convertView, bindableview, item);
            }

            if (item is ActiveChannel)
            {
                return GetChannelView(convertView, bindableview, item);
            }

            if (item is ActiveSubSection)
            {
                return GetActiveSubSection(convertView, bindableview, item);
            }

            if (item is ActiveWidget)
            {
                var widget = item as ActiveWidget;

				// The weather layout needs both the exact title "Weather" and an icon string
				// containing "http"; any other widget uses the generic widget layout.
				if (widget.TheItem.Icon.Contains("http") && widget.TheItem.Title == "Weather")
                {
                    return GetWeatherView(convertView, bindableview, widget, item);
                }

                return GetWidgetView(convertView, bindableview, widget, item);
            }

            if (item is ActiveMarketplaceItem)
            {
                var marketplaceItem = item as ActiveMarketplaceItem;
                return GetMarketplaceItemView(convertView, marketplaceItem);
            }

            if (item is string)
            {
                return GetSectionView(convertView, bindableview, item);
            }

            // Anything not handled above, such as an ActiveGallery row, uses the default item
            // layout with no view holder.
            return GetBindableView(convertView, item as ISectionItem, Resource.Layout.DefaultItem);
        }

        private View GetFixedMenuItemView(View convertView, View bindableview, object item)
        {
            MenuListItemViewHolder vh;

            var fixedMenuItem = item as FixedMenuItem;
            // A new holder is created, initialised and tagged on every call, even for a recycled
            // view. A menu item named "Bookmarks" gets the bookmarks holder, and any other name
            // gets the settings holder.
            vh = GetSettingsRowViewType(fixedMenuItem);
            bindableview = GetBindableView(convertView, item as ISectionItem, Resource.Layout.SettingItem);
            vh.Initialize(bindableview, _viewModel, item);
            bindableview.Tag = vh;

            vh = (MenuListItemViewHolder)bindableview.Tag;
            vh.DoBind(item as ISectionItem);

            return bindableview;
        }

        private MenuListItemViewHolder GetSettingsRowViewType(FixedMenuItem settingitem)
        {
            if (settingitem.Name == "Bookmarks")
            {
                return new FixedMenuItemBookmarksViewHolder();
            }

            return new FixedMenuItemSettingsViewHolder();
        }

        private View GetActiveSubSection(View convertView, View bindableview, object item)
        {
	        var vh = new SubSectionItemViewHolder();
			
				// Only a freshly inflated view has the new holder initialised and stored in its
				// Tag. A recycled view keeps the holder it got when first built, and that holder
				// replaces the one created above when the Tag is read below.
				if (bindableview == null)
				{
                bindableview = GetBindableView(convertView, item as ISectionItem, Resource.Layout.SubSectionItem);
                vh.Initialize(bindableview, _viewModel, item);
                bindableview.Tag = vh;
            }
				else
            {
                bindableview = GetBindableView(convertView, item as ISectionItem, Resource.Layout.SubSectionItem);
            }

            // This cast relies on every recycled view of this type having been built here with a
            // SubSectionItemViewHolder in its Tag.
            vh = (SubSectionItemViewHolder)bindableview.Tag;
            vh.DoBind(item as ISectionItem);
            return bindableview;
        }

        private View GetChannelView(View convertView, View bindableview, object item)
        {
	        var vh = new ChannelItemViewHolder();

				if (bindableview == null)
				{
                bindableview = GetBindableView(convertView, item as ISectionItem, Resource.Layout.ChannelItem);
                vh.Initialize(bindableview, _viewModel, item);
                bindableview.Tag = vh;
            }
				else
            {
                bindableview = GetBindableView(convertView, item as ISectionItem, Resource.Layout.ChannelItem);
            }

            // This follows the same recycle-or-initialise pattern as the sub-section builder,
            // using the channel layout and holder.
            vh = (ChannelItemViewHolder)bindableview.Tag;
            vh.DoBind(item as ISectionItem);
            return bindableview;
        }

        private View GetMarketplaceItemView(View convertView, object item)
        {
            var vh = new MarketplaceItemViewHolder();
            View bindableview;

	
			// This tests convertView directly, which is the same value the other builders check as
			// bindableview.
			if (convertView == null)
                {
                bindableview = GetBindableView(convertView, item as ISectionItem, Resource.Layout.MarketplaceItem);
                vh.Initialize(bindableview, _viewModel, item);
                bindableview.Tag = vh;
            }
				else
                {
                bindableview = GetBindableView(convertView, item as ISectionItem, Resource.Layout.MarketplaceItem);
                }

                vh = (MarketplaceItemViewHolder)bindableview.Tag;
            vh.DoBind(item as ISectionItem);
                return bindableview;


        }

        private View GetSectionView(View convertView, View bindableview, object item)
        {
            var vh = new SectionItemViewHolder();
            if (bindableview == null)
            {
                // Header rows are plain strings, so the layout binds against the menu view model
                // instead of the row item, and the holder receives the header text.
                bindableview = GetBindableView(convertView, _viewModel, Resource.Layout.SectionItem);
                vh.Initialize(bindableview, _viewModel, item);
                bindableview.Tag = vh;
                }
                else
                {
                bindableview = GetBindableView(convertView, _viewModel, Resource.Layout.SectionItem);
                }

                vh = (SectionItemViewHolder)bindableview.Tag;
            vh.DoBind(item as string);
                return bindableview;
            }

        private View GetWidgetView(View convertView, View bindableview, ActiveWidget widget, object item)
        {
            WidgetItemViewHolder vh;
            if (bindableview == null)
                {
                bindableview = GetBindableView(convertView, item as ISectionItem, Resource.Layout.WidgetItem);
                vh = new WidgetItemViewHolder();
                vh.Initialize(bindableview, _viewModel, item);
                bindableview.Tag = vh;
                    }
                    else
                    {
                bindableview = GetBindableView(convertView, item as ISectionItem, Resource.Layout.WidgetItem);
                }

            vh = (WidgetItemViewHolder)bindableview.Tag;
            vh.DoBind(widget);
                    return bindableview;
        }
    

        private View GetWeatherView(View convertView, View bindableview, ActiveWidget widget, object item)
        {
            WeatherWidgetItemViewHolder vh;
            if (bindableview == null)
            {
                // The layout binds against the widget itself; the same widget reaches the holder's
                // DoBind through item.
                bindableview = GetBindableView(convertView, widget, Resource.Layout.WeatherItemLayout);
                vh = new WeatherWidgetItemViewHolder();
                vh.Initialize(bindableview, _viewModel, item);
                bindableview.Tag = vh;
            }
            else
            {
                bindableview = GetBindableView(convertView, widget, Resource.Layout.WeatherItemLayout);
            }

            vh = (WeatherWidgetItemViewHolder)bindableview.Tag;
            vh.DoBind(item as ISectionItem);
            return bindableview;
        }
        
        #endregion
    }
}
