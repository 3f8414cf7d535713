/*
 * Builds a side-bar row for a subsection. Initialize applies row height, font size, typeface and
 * separator from the side-bar attributes, and DoBind writes the subsection's name into the title.
 * No click handler is attached in this holder.
 */
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Evtevel.Core.ViewModels;
using LorleTo.Controls.SideBar;
using Evtevel.Core.Infratsructure;
using Synolor.Core.Attributes;
using Synolor.Core.Helpers;
using Cirrious.CrossCore;
using Evtevel.Plugin.FontsManager;
using Synolor.Droid;

namespace LorleTo.Adapters
{
    internal class SubSectionItemViewHolder : MenuListItemViewHolder
    {
        private ImageView _cursor;
        private MenuViewModel _viewModel;
        private CustomBorderFrameLayout _row;
        private TextView _title;

        public override void Initialize(View view, MenuViewModel viewModel, object activeItem)
        {
            SideBarAttributes sidebarAttrs = viewModel.ApplicationAttributes.SideBar.Attributes;
            var fontAttributes = new FontAttributes(sidebarAttrs.ItemFontAttributes);
            // The typeface is chosen from the app font type and the item font style, in the same
            // way as the other item rows.
            var typeface = Mvx.Resolve<IFontManager<Typeface>>().GetTypeFace(viewModel.ApplicationAttributes.General.GeneralAttrs.FontType, fontAttributes.Style);

            _viewModel = viewModel;
            _row = view.FindViewById<CustomBorderFrameLayout>(Resource.Id.sidebarItemContainer);
            _row.LayoutParameters.Height = DroidAttributes.SIDEBAR_ROW_HEIGHT;
            _title = view.FindViewById<TextView>(Resource.Id.sidebarItemTitle);
            _title.SetTextSize(ComplexUnitType.Dip, fontAttributes.Size);
            _title.SetTypeface(typeface, DroidUtils.GetTypefaceStyle(fontAttributes.Style));

            _row.BottomBorderSize = DroidAttributes.SIDEBAR_THIN_SEPARATOR;
            _row.SidebarSeparatorStyle = sidebarAttrs.SeparatorType;
            // The separator settings match the other side-bar rows, so sections and items draw the
            // same bottom border; Color.ParseColor throws on an unparsable colour.
            _row.BottomBorderColor = Color.ParseColor(sidebarAttrs.SeparatorColor);
            _cursor = view.FindViewById<ImageView>(Resource.Id.imageCursor);
        }

        public override void DoBind(ISectionItem activeItem)
        {
            // This is a hard cast, so any item that is not an ActiveSubSection throws
            // InvalidCastException; the title shows TheItem.SectionName.
            _title.Text = ((ActiveSubSection)activeItem).TheItem.SectionName;
        }
    }
}
