/*
 * Builds the fixed settings row of the side bar. Initialize applies height, font size, separator,
 * icon tint and colours from the side-bar attributes. DoBind attaches the click and sets the
 * localized title and the settings icon, and a click asks the view model to show the info menu.
 * Dispose removes the click handler once, guarded by _disposed.
 */
using System;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Evtevel.Core;
using Evtevel.Core.ViewModels;
using LorleTo.Controls.SideBar;
using Evtevel.Core.Infratsructure;
using Synolor.Core.Attributes;
using Synolor.Core.Helpers;
using Synolor.Droid;

namespace LorleTo.Adapters
{
    internal class FixedMenuItemSettingsViewHolder : MenuListItemViewHolder
    {
        private ImageView _icon;
        private MenuViewModel _viewModel;
        private CustomBorderFrameLayout _row;
        private TextView _title;
        private FixedMenuItem _activeItem;
        private bool _disposed;
        private View _view;

        public override void Initialize(View view, MenuViewModel viewModel, object activeItem)
        {
            _view = view;
            SideBarAttributes sidebarAttrs = viewModel.ApplicationAttributes.SideBar.Attributes;
            var fontAttributes = new FontAttributes(sidebarAttrs.ItemFontAttributes);
            _viewModel = viewModel;

            _row = view.FindViewById<CustomBorderFrameLayout>(Resource.Id.sidebarItemContainer);
            _row.LayoutParameters.Height = DroidAttributes.SIDEBAR_ROW_HEIGHT;

            _title = view.FindViewById<TextView>(Resource.Id.sidebarItemTitle);
            _title.SetTextSize(ComplexUnitType.Dip, fontAttributes.Size);

            _row.BottomBorderSize = DroidAttributes.SIDEBAR_THIN_SEPARATOR;
            _row.SidebarSeparatorStyle = sidebarAttrs.SeparatorType;
            _row.BottomBorderColor = Color.ParseColor(sidebarAttrs.SeparatorColor);

            _icon = view.FindViewById<ImageView>(Resource.Id.id_icon);

            var menuAttrs = viewModel.ApplicationAttributes.SideBar.Attributes;

            var iconAttrs = new IconAttributes(menuAttrs.SettingsIconAttributes);
            // Color.ParseColor throws on any colour string Android cannot parse, so bad attribute
            // values fail here during Initialize.
            _icon.SetColorFilter(Color.ParseColor(iconAttrs.Color));
            _title.SetTextColor(Color.ParseColor(fontAttributes.Color));
            _row.SetBackgroundColor(Color.ParseColor(sidebarAttrs.ItemBackgroundColor));
            _disposed = false;
        }

        private void ShowInfoMenu(object sender, EventArgs e)
        {
            // This only sets the flag; unlike the channel and bookmarks rows, it does not close
            // the side bar.
            _viewModel.IsShownMenuInfo = true;
        }

        /// <summary>
        /// The passed item is not read, so the row always shows the same resource text and icon.
        /// </summary>
        public override void DoBind(ISectionItem activeItem)
        {
            // Removing before adding means that rebinding a recycled view keeps exactly one
            // ShowInfoMenu handler.
            _row.Click -= ShowInfoMenu;
            _row.Click += ShowInfoMenu;

            _title.Text = _view.Resources.GetString(Resource.String.sidebar_settings);
            _icon.SetImageDrawable(_view.Resources.GetDrawable(Resource.Drawable.settings_icon));
        }
        protected override void Dispose(bool disposing)
        {
            // Repeated Dispose calls return early, so the cleanup and base.Dispose run once.
            if (_disposed == true)
            {
                return;
            }
            if (disposing && _row != null)
            {
                // The handler is removed only on explicit disposal, when managed objects may still
                // be touched.
                _row.Click -= ShowInfoMenu;
            }
            _disposed = true;
            base.Dispose(disposing);
        }
    }
}
