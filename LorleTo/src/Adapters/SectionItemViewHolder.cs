/*
 * Styles and fills a side-bar section header. Initialize does the layout work: it takes the first
 * title from activeItem's string form and hides the header when that string is empty. It then
 * sizes the header from TitleHeight and places the text either centred or at the bottom, depending
 * on how ItemHeight compares with TitleHeight. DoBind only replaces the text.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Evtevel.Core.Infratsructure;
using Evtevel.Core.ViewModels;
using LorleTo.Controls.SideBar;
using Synolor.Core.Attributes;
using Synolor.Core.Helpers;
using Cirrious.CrossCore;
using Evtevel.Plugin.FontsManager;
using Synolor.Droid;

namespace LorleTo.Adapters
{
    internal class SectionItemViewHolder : MenuSectionItemViewHolder
    {
        private CustomBorderFrameLayout _container;
        private TextView _sectionName;
        private SideBarAttributes _attributes;
        private IFontManager<Typeface> _fontManager;

        public override void Initialize(View view, MenuViewModel viewModel, object activeItem)
        {
            _container = view.FindViewById<CustomBorderFrameLayout>(Resource.Id.section_item_container);
            _sectionName = view.FindViewById<TextView>(Resource.Id.section_name);

            _attributes = viewModel.ApplicationAttributes.SideBar.Attributes;
            _fontManager = Mvx.Resolve<IFontManager<Typeface>>();

            var titleFont = new FontAttributes(_attributes.TitleFontAttributes);
            // The typeface comes from the app font type and the title font style, with DroidUtils
            // mapping the style for SetTypeface.
            _sectionName.SetTypeface(_fontManager.GetTypeFace(viewModel.ApplicationAttributes.General.GeneralAttrs.FontType, titleFont.Style), DroidUtils.GetTypefaceStyle(titleFont.Style));

            // activeItem must not be null, or ToString throws here.
            _sectionName.Text = activeItem.ToString();
            // Visibility is decided only here; DoBind neither shows a hidden header again nor
            // hides one whose new name is empty.
            if (_sectionName.Text == string.Empty)
            {
                _container.Visibility = ViewStates.Gone;
            }
            // TitleHeight is in dp and goes through DroidUtils.ConvertDpToPixel before it becomes
            // the layout height.
            _container.LayoutParameters.Height = DroidUtils.ConvertDpToPixel(_attributes.TitleHeight);
            _container.SetBackgroundColor(Color.ParseColor(_attributes.TitleBackgroundColor));
            
            // With ItemHeight 48 and TitleHeight 30, the text is centred vertically at the left
            // and the container keeps only its left padding. With 30 and 30, or a taller title,
            // the text sits at the bottom left and the padding is untouched.
            if (_attributes.ItemHeight > _attributes.TitleHeight)
            {
                _sectionName.LayoutParameters = new FrameLayout.LayoutParams(Android.Views.ViewGroup.LayoutParams.WrapContent,Android.Views.ViewGroup.LayoutParams.WrapContent, GravityFlags.Left | GravityFlags.CenterVertical);
                _container.SetPadding(_container.PaddingLeft, 0, 0, 0);
            }
            else
            {
                _sectionName.LayoutParameters = new FrameLayout.LayoutParams(Android.Views.ViewGroup.LayoutParams.WrapContent, Android.Views.ViewGroup.LayoutParams.WrapContent, GravityFlags.Bottom | GravityFlags.Left);
            }

            _container.BottomBorderSize = DroidAttributes.SIDEBAR_THIN_SEPARATOR;
            _container.SidebarSeparatorStyle = _attributes.SeparatorType;
            _container.BottomBorderColor = Color.ParseColor(_attributes.SeparatorColor);
        }

        /// <summary>
        /// Only the text changes here; the layout and visibility from Initialize stay as they were.
        /// </summary>
        public override void DoBind(string sectionName)
        {
            _sectionName.Text = sectionName;
        }
    }
}
