/*
 * Builds the fixed bookmarks row of the side bar. Initialize styles the row, title and icon from
 * the side-bar attributes. DoBind sets the localized title and icon and attaches the click. A
 * click opens the bookmarks channel if it is not already chosen and then closes the side bar.
 * Dispose detaches the click at most once, guarded by a flag.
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
    internal class FixedMenuItemBookmarksViewHolder : MenuListItemViewHolder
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
            // The icon tint is taken from SettingsIconAttributes, the same source the settings row
            // uses.
            _icon.SetColorFilter(Color.ParseColor(iconAttrs.Color));
            _title.SetTextColor(Color.ParseColor(fontAttributes.Color));
            _row.SetBackgroundColor(Color.ParseColor(sidebarAttrs.ItemBackgroundColor));
            // The flag is cleared on every Initialize, so the Dispose guard starts open for this
            // view.
            _disposed = false;
        }

        private void OnClick(object sender, EventArgs e)
        {
            // Nothing happens if Initialize has not stored a view model.
            if (_viewModel != null)
            {
                // Reopening is skipped when the bookmarks channel is already the chosen one; the
                // side bar closes in both cases.
                if (!_viewModel.IsBookmarksChannelChosen)
                {
                    _viewModel.OpenBookmarksChannelCommand.Execute();
                }
                _viewModel.CloseSideBar = true;
            }
        }

        public override void DoBind(ISectionItem activeItem)
        {
            // The bound item is not read, and the title and icon always come from resources.
            _title.Text = _view.Resources.GetString(Resource.String.sidebar_bookmarks);

            // The handler is attached here rather than in Initialize, and removing it first keeps
            // one handler however often the view is rebound.
            _row.Click -= OnClick;
            _row.Click += OnClick;

            _icon.SetImageDrawable(_view.Resources.GetDrawable(Resource.Drawable.bookmarks_icon));
        }
        protected override void Dispose(bool disposing)
        {
            // A second Dispose call returns at once, so the handler is not removed twice and
            // base.Dispose runs only once.
            if (_disposed == true)
            {
                return;
            }
            if (disposing && _row != null)
            {
                _row.Click -= OnClick;
            }
            _disposed = true;
            // Base disposal runs after the handler is detached, while _row is still usable.
            base.Dispose(disposing);
        }
    }
}
