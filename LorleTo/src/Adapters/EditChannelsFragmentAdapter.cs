/*
 * Adapter for the edit-channels list. Rows use the EditChannelRow layout and are styled from the
 * sidebar attributes of MainCanvasViewModel. A newly inflated row gets an EditChannelRowViewHolder
 * stored in its Tag. Initialize finds the title and checkbox views, fixes the checkbox size and
 * caches the attribute objects. Every GetView call then passes the ActiveChannel at that position
 * to DoBind. DoBind sets the title as styled spannable text and colors the checkbox icon by
 * whether the channel is enabled.
 */
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Evtevel.Core.ViewModels;
using Android.Views;
using Cirrious.CrossCore;
using Java.Lang;
using LorleTo.Views;
using Synolor.Core.Attributes;
using Synolor.Core.Helpers;
using Synolor.Droid;
using Evtevel.Plugin.FontsManager;
using Android.Text;
using Color = Android.Graphics.Color;
using Math = System.Math;

namespace LorleTo.Adapters
{
    public class EditChannelsFragmentAdapter : MvxAdapter
    {
        private readonly MainCanvasViewModel _viewModel;
        private IFontManager<Typeface> _fontManager; 

        public EditChannelsFragmentAdapter(Context context, IMvxAndroidBindingContext bindingContext)
            : base(context, bindingContext)
        {
            // Throws if the binding context's data is not a MainCanvasViewModel.
            _viewModel = (MainCanvasViewModel)bindingContext.DataContext;
            // Resolved once and shared by every row holder.
            _fontManager = Mvx.Resolve<IFontManager<Typeface>>();
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            EditChannelRowViewHolder holder;
            View view = convertView;
            // Only a freshly inflated row gets a new holder. A recycled row is expected to still
            // carry its holder in Tag, which is read below.
            if (view == null)
            {
                view = GetBindableView(convertView, GetRawItem(position), Resource.Layout.EditChannelRow);
                holder = new EditChannelRowViewHolder();
                holder.Initialize(view, _viewModel, _fontManager);
                view.Tag = holder;
            }
            else
            {
                view = GetBindableView(convertView, GetRawItem(position), Resource.Layout.EditChannelRow);
            }

            // Throws if the item at this position is not an ActiveChannel.
            var viewModel = (ActiveChannel)GetRawItem(position);

            holder = (EditChannelRowViewHolder) view.Tag;
            holder.DoBind(viewModel);

            return view;

        }

        /// <summary>
        /// Derives from Java.Lang.Object so it can be stored in View.Tag.
        /// </summary>
        private class EditChannelRowViewHolder : Object
        {
            private TextView _checkBoxIcon, _title;
            private LinearLayout _container;
            private SideBarAttributes _attributes;
            private FontAttributes _textAttributes;
            private IconAttributes _iconAttributes;
            private IFontManager<Typeface> _fontManager;
            private GeneralAttributes _generalAttributes;
            public void Initialize(View view, MainCanvasViewModel viewModel, IFontManager<Typeface> fontManager)
            {
                this._fontManager = fontManager;

                _container = view.FindViewById<LinearLayout>(Resource.Id.editChannelRowContainer);
                _checkBoxIcon = _container.FindViewById<TextView>(Resource.Id.editChannelsCheckBox);
                _title = _container.FindViewById<TextView>(Resource.Id.editChannelsTitle);

                // The size is set in pixels, converted from 28 dp.
                _checkBoxIcon.SetTextSize(Android.Util.ComplexUnitType.Px,
                   DroidUtils.ConvertDpToPixel(28f));
                _container.SetBackgroundColor(Color.Transparent);

                _attributes = viewModel.ApplicationAttributes.SideBar.Attributes;
                // Used for the title's plain size and color in DoBind.
                _textAttributes = new FontAttributes(_attributes.ItemFontAttributes);

                _generalAttributes = viewModel.ApplicationAttributes.General.GeneralAttrs;
            }

            public void DoBind(ActiveChannel channel)
            {
                // Padding, layout and size are reapplied on every bind, because the holder's views
                // are reused for different channels.
                _title.SetPadding(DroidAttributes.SIDEBAR_CHANNEL_TEXT_PADDING, 0, 0, 0);
                _title.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, DroidAttributes.SIDEBAR_ROW_HEIGHT);
                _title.SetTextSize(Android.Util.ComplexUnitType.Px, _textAttributes.Size);
                _title.SetTextColor(Color.ParseColor(_textAttributes.Color));

               
                // A fresh FontAttributes from the same source feeds the spannable. Its typeface
                // comes from the general FontType and the item font style.
                var fontAttrs = new FontAttributes(_attributes.ItemFontAttributes);
                SpannableString name = DroidUtils.GetSpannableText(channel.TheItem.Name,
                _fontManager.GetTypeFace(_generalAttributes.FontType,
                fontAttrs.Style), fontAttrs.Color, fontAttrs.Size);
                // The spannable replaces the plain text, so its own typeface, color and size apply
                // to the title.
                _title.TextFormatted = name;

                // Enabled channels use the checked icon attributes and disabled ones the unchecked
                // attributes. Only the color is used here.
                _iconAttributes = channel.Enabled
                    ? new IconAttributes(_attributes.CheckedItemIconAttributes)
                    : new IconAttributes(_attributes.UnCheckedItemIconAttributes);

                _checkBoxIcon.SetPadding(DroidAttributes.SIDEBAR_CHANNEL_TEXT_PADDING, 0, 0, 0);
                // The icon uses the typeface at DroidAttributes.TORVEDOR_TYPEFACE_URI.
                _checkBoxIcon.SetTypeface(_fontManager.GetTypeFace(DroidAttributes.TORVEDOR_TYPEFACE_URI), TypefaceStyle.Normal);
                _checkBoxIcon.SetBackgroundColor(Color.Transparent);
                _checkBoxIcon.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, DroidAttributes.SIDEBAR_ROW_HEIGHT);
                // Color.ParseColor throws on a malformed color string.
                _checkBoxIcon.SetTextColor(Color.ParseColor(_iconAttributes.Color));
            }
        }
    }

}
