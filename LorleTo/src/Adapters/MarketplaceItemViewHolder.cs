/*
 * Sets up and binds a side-bar row for a marketplace item, showing its name and, for premium
 * items, an icon that tracks whether the item is subscribed. Initialize looks up the views in the
 * item_container layout, styles them and hooks the click that closes the side bar. DoBind fills
 * the row for each item and subscribes to its property changes, so a later subscription change
 * swaps the icon. Dispose detaches both handlers.
 */
using Android.Graphics;
using Android.Util;
using Android.Widget;
using Evtevel.Core.ViewModels;
using Evtevel.Core.Infratsructure;
using Android.Views;
using LorleTo.Controls.SideBar;
using Synolor.Core.Attributes;
using Synolor.Core.Helpers;
using Synolor.Droid;
using Cirrious.CrossCore;
using Evtevel.Plugin.FontsManager;
using System.ComponentModel;
using System;

namespace LorleTo.Adapters
{
    internal class MarketplaceItemViewHolder : MenuListItemViewHolder
    {
        private CustomSectionLayout _row;
        private TextView _title;
        private ImageView _premiumIcon;
        private MenuViewModel _viewModel;
        private View _view;
        private ActiveMarketplaceItem _activeItem;

        public override void Initialize(View view, MenuViewModel viewModel, object activeItem)
        {
            _view = view;
            _viewModel = viewModel;
            SideBarAttributes sidebarAttrs = viewModel.ApplicationAttributes.SideBar.Attributes;
            var fontAttributes = new FontAttributes(sidebarAttrs.ItemFontAttributes);
            // The typeface is selected by the general font type plus the style from the item font
            // attributes.
            var typeface = Mvx.Resolve<IFontManager<Typeface>>().GetTypeFace(viewModel.ApplicationAttributes.General.GeneralAttrs.FontType, fontAttributes.Style);

            _row = view.FindViewById<CustomSectionLayout>(Resource.Id.item_container);
            _row.LayoutParameters.Height = Synolor.Droid.DroidAttributes.SIDEBAR_ROW_HEIGHT;
            // The click is attached once per view in Initialize, so recycled rows keep a single
            // click handler.
            _row.Click += OnClick;

            _title = view.FindViewById<TextView>(Resource.Id.item_title);
            _title.SetTextSize(ComplexUnitType.Dip, fontAttributes.Size);
            // The style passed is the typeface's own Style, not a value mapped from the font
            // attributes.
            _title.SetTypeface(typeface, typeface.Style);

            _row.BottomBorderSize = DroidAttributes.SIDEBAR_THIN_SEPARATOR;
            _row.SidebarSeparatorStyle = sidebarAttrs.SeparatorType;
            _row.RightBorderColor = Color.ParseColor(sidebarAttrs.SeparatorColor);

            _premiumIcon = view.FindViewById<ImageView>(Resource.Id.imagePremium);
            // The icon stays hidden until DoBind sees a premium item.
            _premiumIcon.Visibility = ViewStates.Gone;
        }

        private void OnClick(object sender, EventArgs e)
        {
            _viewModel.CloseSideBar = true;
        }

        public override void DoBind(ISectionItem activeItem)
        {
            // The as-cast yields null for other item types, and the next line then throws
            // NullReferenceException.
            _activeItem = activeItem as ActiveMarketplaceItem;
            _title.Text = _activeItem.TheItem.Name;
            _title.SetPadding(0, 0, 0, 0);  // to avoid bad padding when recycling of views work in adapter
            if (_activeItem.TheItem.IsPremium)
            {
                _premiumIcon.Visibility = ViewStates.Visible;
                // An unsubscribed item gets pi_unlocked and a subscribed one gets vi_locked26;
                // OnPropertyChanged repeats this choice on later changes.
                _premiumIcon.SetImageDrawable(!((ActiveMarketplaceItem)activeItem).Subscribed
                                                ? _view.Resources.GetDrawable(Resource.Drawable.pi_unlocked)
                                                : _view.Resources.GetDrawable(Resource.Drawable.vi_locked26));
            }
            else
            {
                _premiumIcon.Visibility = ViewStates.Gone;

                // The hidden icon's width, in pixels from the sidebar_icon_width_item dimension,
                // becomes the title's left padding.
                int paddingLeft = _view.Resources.GetDimensionPixelSize(Resource.Dimension.sidebar_icon_width_item);
                _title.SetPadding(paddingLeft, 0, 0, 0);
            }

            // Unsubscribing first keeps a single handler when the same item is bound more than
            // once.
            _activeItem.PropertyChanged -= OnPropertyChanged;
            _activeItem.PropertyChanged += OnPropertyChanged;
        }
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs property)
        {
            // Only the "Subscribed" property matters, and the icon is recomputed from the
            // currently bound item rather than from sender.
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
            // base.Dispose runs first; the item handler is removed only on explicit disposal, and
            // the click handler is removed whenever _row exists.
            if (disposing && _activeItem != null)
            {
                _activeItem.PropertyChanged -= OnPropertyChanged;
            }
            if (_row != null)
            {
                _row.Click -= OnClick;
            }
        }
    }
}
