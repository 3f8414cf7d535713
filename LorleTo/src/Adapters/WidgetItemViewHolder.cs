/*
 * Shows a side-bar widget row made of a one-character icon drawn with a bundled icon font next to
 * the widget's title. Initialize resolves the font manager, finds both text views inside
 * widget_item_container, and applies fonts, colours, size and separator. DoBind picks the icon
 * character from the title and sets the text.
 */
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Evtevel.Core.ViewModels;
using Cirrious.CrossCore;
using Evtevel.Plugin.FontsManager;
using LorleTo.Controls.SideBar;
using Evtevel.Core.Infratsructure;
using Synolor.Core.Attributes;
using Synolor.Core.Helpers;
using Synolor.Droid;

namespace LorleTo.Adapters
{
    internal class WidgetItemViewHolder : MenuListItemViewHolder
    {
        private TextView _icon;
        private TextView _title;
        private CustomSectionLayout _row;
        private SideBarAttributes _attributes;
        private IFontManager<Typeface> _fontManager;

        public override void Initialize(View view, MenuViewModel viewModel, object activeItem)
        {
            _fontManager = Mvx.Resolve<IFontManager<Typeface>>();
            _row = view.FindViewById<CustomSectionLayout>(Resource.Id.widget_item_container);
            // Both views are searched within the row, not within the whole item view.
            _icon = _row.FindViewById<TextView>(Resource.Id.widget_icon);
            _title = _row.FindViewById<TextView>(Resource.Id.widget_title);

            _attributes = viewModel.ApplicationAttributes.SideBar.Attributes;
            _row.LayoutParameters.Height = DroidAttributes.SIDEBAR_ROW_HEIGHT;

            SideBarAttributes sidebarAttrs = viewModel.ApplicationAttributes.SideBar.Attributes;
            var iconAttributes = new IconAttributes(_attributes.CheckedItemIconAttributes);

            // The single letters that DoBind sets are drawn in the bundled fonts/rumlwidget.ttf,
            // coloured from CheckedItemIconAttributes.
            _icon.SetTypeface(_fontManager.GetTypeFace("fonts/rumlwidget.ttf"), TypefaceStyle.Normal);
            _icon.SetTextColor(Color.ParseColor(iconAttributes.Color));
            var fontAttributes = new FontAttributes(_attributes.ItemFontAttributes);
            var typeface = Mvx.Resolve<IFontManager<Typeface>>().GetTypeFace(viewModel.ApplicationAttributes.General.GeneralAttrs.FontType, fontAttributes.Style);
            _title.SetTypeface(typeface, typeface.Style);
            _title.SetTextSize(ComplexUnitType.Dip, fontAttributes.Size);
            _title.SetTextColor(Color.ParseColor(fontAttributes.Color));

            
            _row.BottomBorderSize = DroidAttributes.SIDEBAR_THIN_SEPARATOR;
            _row.SidebarSeparatorStyle = sidebarAttrs.SeparatorType;
            _row.RightBorderColor = Color.ParseColor(sidebarAttrs.SeparatorColor);
        }

        public override void DoBind(ISectionItem activeItem)
        {
            // The as-cast gives null for non-widget items, and the next line then throws
            // NullReferenceException.
            var activeWidget = activeItem as ActiveWidget;
            _title.Text = activeWidget.TheItem.Title;

            // Matching uses the lower-cased title, and "sport" is tested before "coupon". For
            // example, "Sport Coupons" becomes "sport coupons" and gets "c", "Daily Coupon" gets
            // "a", and "News" falls through to "i". ToLower uses the current culture.
            string searchedWidgetTitle = activeWidget.TheItem.Title.ToLower();
            if (searchedWidgetTitle.Contains("sport"))
            {
                _icon.Text = "c";
            }
            else if (searchedWidgetTitle.Contains("coupon"))
            {
                _icon.Text = "a";
            }
            else
            {
                _icon.Text = "i";
            }
            _title.Text = activeWidget.TheItem.Title;
        }
    }
}
