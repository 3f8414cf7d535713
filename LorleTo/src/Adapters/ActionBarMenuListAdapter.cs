/*
 * List adapter for the reading-pane action-bar menu, fed by a fixed list of ListItem entries
 * rather than a bound items source. The constructor takes the ReadingPaneViewModel from the
 * binding context and reads the normal and selected text colors from the sidebar font attributes.
 * GetView binds each row's layout to a ShareMenuItemData holding the item name and that view
 * model, then sets and styles the row's icon and gives its text a pressed/unpressed color list.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.Binding.ExtensionMethods;
using Evtevel.Core.ViewModels;
using Evtevel.Plugin.FontsManager;
using Synolor.Core.Helpers;
using Synolor.Droid;

namespace LorleTo.Adapters
{
    public class ActionBarMenuListAdapter : MvxAdapter
    {

        public ReadingPaneViewModel ViewModel;
        private String _textColor;
        private String _pressedTextColor;
		private List<LorleTo.Views.ListItem> _items;

	    public ActionBarMenuListAdapter(Context context, IMvxAndroidBindingContext bindingContext, List<LorleTo.Views.ListItem> items)
            : base(context, bindingContext)
        {
            // The cast throws if the binding context's DataContext is not a ReadingPaneViewModel.
            ViewModel = (ReadingPaneViewModel)bindingContext.DataContext;
			_items = items;
            var commentsFontAttritubes = new FontAttributes(ViewModel.ApplicationAttributes.SideBar.Attributes.ItemFontAttributes);
            _textColor = commentsFontAttritubes.Color;
            var selectedCommentsAttritubes = new FontAttributes(ViewModel.ApplicationAttributes.SideBar.Attributes.SelectedItemFontAttributes);
            _pressedTextColor = selectedCommentsAttritubes.Color;

        }


        /// <summary>
        /// Count and item lookups read _items, so the rows reflect the list passed to the
        /// constructor.
        /// </summary>
        public override int Count
        {
            get { return _items.Count; }
        }


        public override Java.Lang.Object GetItem(int position)
        {
            return (Java.Lang.Object)_items.ElementAt(position);
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public String GetItemName(int position)
        {
            return (String)_items.ElementAt(position);
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
			var item = _items.ElementAt(position) as LorleTo.Views.ListItem;
			// The layout can differ per item through GetLayoutId, and the bound data context is a
			// new ShareMenuItemData on every call.
			View bindableView = GetBindableView(convertView, new ShareMenuItemData(item.GetName(), ViewModel), item.GetLayoutId());
            TextView itemText = bindableView.FindViewById<TextView>(Resource.Id.list_item_text);
            ImageView image = bindableView.FindViewById<ImageView>(Resource.Id.list_item_img);
            image.SetImageResource(item.GetResourceId());

			// Tinting uses the unpressed text color, so a painted icon matches the row text at
			// rest.
			if (item.NeedToPaint()) {
				image.SetColorFilter (Color.ParseColor (_textColor));
			}
			// A resource id of 0 means no icon: the image is cleared but sized to
			// sidebar_icon_size2x, so the row still reserves icon space.
			if(item.GetResourceId() == 0){
				image.SetImageResource(0);
				image.LayoutParameters.Height = bindableView.Resources.GetDimensionPixelSize(Resource.Dimension.sidebar_icon_size2x);
				image.LayoutParameters.Width = bindableView.Resources.GetDimensionPixelSize(Resource.Dimension.sidebar_icon_size2x);
			}
            // The negative attribute matches any state that is not pressed; Android uses the first
            // matching entry, so the pressed entry must stay first.
            int[][] states = new[] { 
							    new[] { Android.Resource.Attribute.StatePressed  },    // Pressed
							    new[] { -Android.Resource.Attribute.StatePressed }, // UnPressed
							};

            int[] colors = new int[] { 
							    Android.Graphics.Color.ParseColor(_pressedTextColor), 
							    Android.Graphics.Color.ParseColor(_textColor), 
						    };
            ColorStateList csl = new ColorStateList(states, colors);
            itemText.SetTextColor(csl);
   
            return bindableView;
        }

       

    }

    /// <summary>
    /// Binding source for one action-bar menu row, pairing its display name with the reading-pane
    /// view model.
    /// </summary>
    public class ShareMenuItemData
    {
        public ShareMenuItemData(String name, ReadingPaneViewModel viewModel)
        {
            Name = name;
            ViewModel = viewModel;
        }
        public String  Name { get; set; }
        public ReadingPaneViewModel ViewModel { get; set; }
    }

}
