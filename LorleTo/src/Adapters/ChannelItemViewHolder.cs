/*
 * Sets up and binds a side-bar row for a channel item, showing its name and, for premium channels,
 * an icon that follows the item's subscription state. Initialize runs once per inflated view: it
 * looks up the child views, applies font, size, separator and row height from the side-bar
 * attributes, and wires the row click. DoBind runs per item, possibly many times as the adapter
 * recycles the view, and subscribes to the item's property changes. Dispose detaches the click and
 * property-change handlers.
 */
using Android.Graphics;
using Android.Util;
using Android.Widget;
using Evtevel.Core.ViewModels;
using Evtevel.Core.Infratsructure;
using Android.Views;
using LorleTo.Controls.SideBar;
using Synolor.Core.Attributes;
using Cirrious.CrossCore;
using Evtevel.Plugin.FontsManager;
using Evtevel.Core.Models;
using Synolor.Core.Helpers;
using Synolor.Droid;
using System;
using System.ComponentModel;

namespace LorleTo.Adapters
{
    internal class ChannelItemViewHolder : MenuListItemViewHolder
    {
        protected CustomSectionLayout _row;
        protected TextView _title;
        protected MenuViewModel _viewModel;
        private ImageView _premiumIcon;
        private ActiveChannel _activeItem;
        private View _view;

        public override void Initialize(View view, MenuViewModel viewModel, object activeItem)
        {
            _view = view;
            SideBarAttributes sidebarAttrs = viewModel.ApplicationAttributes.SideBar.Attributes;
            var fontAttributes = new FontAttributes(sidebarAttrs.ItemFontAttributes);
            // The typeface comes from the font manager resolved through Mvx, combining the
            // app-wide font type with the style from the item font attributes.
            var typeface = Mvx.Resolve<IFontManager<Typeface>>().GetTypeFace(viewModel.ApplicationAttributes.General.GeneralAttrs.FontType, fontAttributes.Style);
            _viewModel = viewModel;
            
            _row = view.FindViewById<CustomSectionLayout>(Resource.Id.sidebarItemContainer);

            _row.LayoutParameters.Height = DroidAttributes.SIDEBAR_ROW_HEIGHT;
            // The click is hooked once here rather than in DoBind, so recycling the view does not
            // stack handlers.
            _row.Click += ChannelRowClick;

            _title = view.FindViewById<TextView>(Resource.Id.sidebarItemTitle);
            _title.SetTextSize(ComplexUnitType.Dip, fontAttributes.Size);
            _title.SetTypeface(typeface, DroidUtils.GetTypefaceStyle(fontAttributes.Style));

            _row.BottomBorderSize = DroidAttributes.SIDEBAR_THIN_SEPARATOR;
            _row.SidebarSeparatorStyle = sidebarAttrs.SeparatorType;
            // Color.ParseColor throws if SeparatorColor is not a colour string Android accepts, so
            // bad attributes fail during Initialize.
            _row.RightBorderColor = Color.ParseColor(sidebarAttrs.SeparatorColor);

            _premiumIcon = view.FindViewById<ImageView>(Resource.Id.imagePremium);
            // The icon stays hidden until DoBind finds a premium item.
            _premiumIcon.Visibility = ViewStates.Gone;
        }
        protected void ChannelRowClick(object sender, EventArgs e)
        {
            // This only flags the view model to close the side bar; no channel is opened here.
            _viewModel.CloseSideBar = true;
        }

        public override void DoBind(ISectionItem activeItem)
        {
            // This is a hard cast, so binding any item that is not an ActiveChannel throws
            // InvalidCastException.
            _activeItem = (ActiveChannel)activeItem;
            _title.Text = _activeItem.TheItem.Name;
            _title.SetPadding(0, 0, 0, 0); // to avoid bad padding when recycling of views work in adapter
            if (_activeItem.TheItem.IsPremium)
            {
                _premiumIcon.Visibility = ViewStates.Visible;
                // A channel that is not subscribed gets pi_unlocked and a subscribed one gets
                // vi_locked26; OnPropertyChanged applies the same choice later.
                _premiumIcon.SetImageDrawable(!((ActiveChannel)activeItem).Subscribed
                                                ? _view.Resources.GetDrawable(Resource.Drawable.pi_unlocked)
                                                : _view.Resources.GetDrawable(Resource.Drawable.vi_locked26));
            }
            else
            {
                _premiumIcon.Visibility = ViewStates.Gone;

                // Non-premium rows hide the icon, so the title is indented by the
                // sidebar_icon_width_item dimension in pixels in its place; the zero padding set
                // above clears this again if the view is reused for a premium item.
                int paddingLeft = _view.Resources.GetDimensionPixelSize(Resource.Dimension.sidebar_icon_width_item);
                _title.SetPadding(paddingLeft, 0, 0, 0);
            }

            // Removing the handler before adding it leaves exactly one handler when the same item
            // is bound again.
            _activeItem.PropertyChanged -= OnPropertyChanged;
            _activeItem.PropertyChanged += OnPropertyChanged;
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs property)
        {
            // Only the "Subscribed" property name is handled, and the icon is recomputed from the
            // currently bound _activeItem rather than from sender.
            if (property.PropertyName == "Subscribed")
            {
                _premiumIcon.SetImageDrawable(!_activeItem.Subscribed
                                                ? _view.Resources.GetDrawable(Resource.Drawable.pi_unlocked)
                                                : _view.Resources.GetDrawable(Resource.Drawable.vi_locked26));  
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // base.Dispose runs first; the item handler is removed only when disposing is true,
            // while the click handler is removed whenever _row was set.
            if (disposing && _activeItem != null)
            {
                _activeItem.PropertyChanged -= OnPropertyChanged;
            }

            if (_row != null)
            {
                _row.Click -= ChannelRowClick;
            }
        }
    }
}
