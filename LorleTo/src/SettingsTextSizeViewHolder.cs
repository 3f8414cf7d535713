/*
 * View holder for the sidebar text-size row, where each tap moves the stored text-size index one
 * step through a fixed cycle. Initialize styles the row, tints the icon, subscribes the row click
 * and applies the stored size once without changing it. On click, ChangeSize advances the index,
 * passes the old and new sizes from AttributesStrings.TEXT_SIZE_ARRAY to the view model, saves the
 * index and resizes the title.
 */
using System;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Cirrious.CrossCore;
using Java.Lang;
using Evtevel.Core;
using Evtevel.Core.Infratsructure;
using Evtevel.Core.ViewModels;
using LorleTo.Adapters;
using LorleTo.Controls.SideBar;
using Evtevel.Plugin.FontsManager;
using Evtevel.Plugin.Logger;
using Synolor.Core.Attributes;
using Synolor.Core.Helpers;
using Synolor.Droid;
using Debug = System.Diagnostics.Debug;

namespace LorleTo
{
    class SettingsTextSizeViewHolder : MenuListItemViewHolder
    {
        private CustomBorderFrameLayout _row;
        private TextView _title;
        private ImageView _icon;
        private SideBarAttributes _attributes;
        private IFontManager<Typeface> _fontManager;
        private MenuViewModel _viewModel;
        private View _view;
        /// <summary>
        /// Base title font attributes; their Size is the title size at index 0.
        /// </summary>
        private FontAttributes _titleFA;


        public SettingsTextSizeViewHolder()
        {
        }

        public override void Initialize(View view, MenuViewModel viewModel, object activeItem)
        {
            _view = view;
            _viewModel = viewModel;
            SideBarAttributes sideBarAttributes = viewModel.ApplicationAttributes.SideBar.Attributes;
            _titleFA = new FontAttributes(sideBarAttributes.ItemFontAttributes);
      
            _row = view.FindViewById<CustomBorderFrameLayout>(Resource.Id.listrow_sizesetting);
            _icon = view.FindViewById<ImageView>(Resource.Id.sizesetting_icon);

            SideBarAttributes sideBarAttr = viewModel.ApplicationAttributes.SideBar.Attributes;
            IconAttributes iconAttributes = new IconAttributes(sideBarAttr.SettingsIconAttributes);
            _icon.SetColorFilter(Color.ParseColor(iconAttributes.Color));

            _attributes = viewModel.ApplicationAttributes.SideBar.Attributes;
            _title = view.FindViewById<TextView>(Resource.Id.sizesetting_title);

            _row.LayoutParameters.Height = DroidAttributes.SIDEBAR_ROW_HEIGHT;    
            _row.Click += OnClick;

            ChangeSize(true, _titleFA.Size);
            _row.BottomBorderSize = DroidAttributes.SIDEBAR_THIN_SEPARATOR;
            _row.SidebarSeparatorStyle = sideBarAttributes.SeparatorType;
            _row.BottomBorderColor = Color.ParseColor(sideBarAttributes.SeparatorColor);

            _row.SetBackgroundColor(Color.ParseColor(sideBarAttributes.ItemBackgroundColor));
            // Initialize marks the holder live; Dispose uses this flag to run its cleanup only
            // once.
            _disposed = false;
        }

        private bool _disposed;

        private void OnClick(object sender, EventArgs e)
        {
            ChangeSize(false, _titleFA.Size);

        }

        /// <summary>
        /// With init true the stored index is kept and written back unchanged. Otherwise it
        /// advances modulo SizeOfTextSizeArray, and FontSizeChangedCommand gets the array values at
        /// the old and new index before the index is saved. The title is the base size plus 2 sp
        /// per step: a base of 14 at index 2 gives 18 sp, and with a count of 3 the next tap wraps
        /// to index 0, giving 14 sp.
        /// </summary>
        private void ChangeSize(bool init, float size)
        {

           var settings = Mvx.Resolve<ISettings>();
            int index = settings.GetValue<int>(AttributesStrings.TEXT_SIZE_KEY);
            int old = index;
            if (!init)
            {
                index = (index + 1) % AttributesStrings.SizeOfTextSizeArray;
                FontSizeChangedArgs args = new FontSizeChangedArgs(AttributesStrings.TEXT_SIZE_ARRAY[old], AttributesStrings.TEXT_SIZE_ARRAY[index]);
                _viewModel.FontSizeChangedCommand.Execute(args);
            }
            settings.AddOrUpdateValue(AttributesStrings.TEXT_SIZE_KEY, index);
            _title.SetTextSize(ComplexUnitType.Sp, size + 2*index);
        }

        /// <summary>
        /// Only the label is set here; the size comes from Initialize and from clicks. The item is
        /// cast with as, so an item of another type is null here.
        /// </summary>
        public override void DoBind(ISectionItem activeSettingsItem)
        {
            ActiveSettingsMenuItem item = activeSettingsItem as ActiveSettingsMenuItem;
            _title.Text = item.Name;
        }

        /// <summary>
        /// Guarded by _disposed, so the click handler is removed and base disposal runs only once.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_disposed)
                return;
            if (disposing)
            {
                if(_row != null)
                    _row.Click -= OnClick;
            }
            _disposed = true;
            base.Dispose(disposing);
        }
    }
}
