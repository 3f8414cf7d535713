/*
 * Gives article cell holders the same shared fields and helpers as the phone holder base, without
 * its annotation methods: video icon choice, image binding, timestamp span, social typeface,
 * premium icon state and on-demand image loading. Subclasses implement Initialize and both DoBind
 * overloads. They must assign ViewModel, FontManager and _image before calling the helpers that
 * read them.
 */
using System;
using Android.Views;
using Android.Widget;
using Evtevel.Core.ViewModels;
using LorleTo.Controls;
using Cirrious.CrossCore.Core;
using Evtevel.Plugin.FontsManager;
using Android.Graphics;
using Evtevel.Core.Helpers;
using Synolor.Core.Helpers;
using Synolor.Droid;
using Android.Util;
using Android.Text;
using Evtevel.Core.Converters;
using LorleTo.Utilities;
using Evtevel.Plugins.Ads.Droid;
using Evtevel.Core.Models;
using LorleTo.Controls.MainCanvas;
using Cirrious.CrossCore;

namespace LorleTo.Adapters
{
    public abstract class QPhoneSingleUnitViewHolder : Java.Lang.Object
    {
        protected MainCanvasViewModel ViewModel;
        protected ListItemAttributes ItemAttributes;
        protected IFontManager<Typeface> FontManager;
        
        protected UrlImageFrameControl _image;

        /// <summary>
        /// BindImage reads this field, and nothing in this class assigns it.
        /// </summary>
        protected ActiveArticle _activeArticle;
        
        public abstract void Initialize(View view, ListItemAttributes itemAttributes, MainCanvasViewModel viewModel);

        public abstract void DoBind(ActiveArticle activeArticle);

        public abstract void DoBind(ActiveArticle activeArticle, bool showBorder);

        protected void SetVideoIconResource(ImageView videoIcon, ListItemAttributes itemAttributes)
        {
            var context = videoIcon.Context;
            var metrics = context.Resources.DisplayMetrics;
            int width = metrics.WidthPixels;

            // The threshold is a third of the screen width. At 720 px the limit is 237.6, so an
            // ImageWidthSmall of 200 gets ic_playvideo_mipmap and 300 gets ic_video_mipmap.
            videoIcon.SetImageDrawable(itemAttributes.ImageWidthSmall <= (width * 0.33)
                ? context.Resources.GetDrawable(Resource.Drawable.ic_playvideo_mipmap)
                : context.Resources.GetDrawable(Resource.Drawable.ic_video_mipmap));
        }

        protected void BindImage(ActiveArticle activeArticle)
        {

            // ImageArticle is set only when the _activeArticle field has images, while ImageUrl
            // always comes from the parameter, so the field must match the parameter for both to
            // describe one article.
            if (_image != null && _activeArticle != null && _activeArticle.TheItem != null && _activeArticle.TheItem.Images.Count > 0)
            {
                _image.ImageArticle = _activeArticle.TheItem;
            }
            if (_image != null)
            {
                _image.ImageUrl = activeArticle.TheItem.ImageUrl;
            }

        }

        protected SpannableString TimeStampSpan(Article article, MainCanvasViewModel viewModel, IFontManager<Android.Graphics.Typeface> fontManager)
        {
            var f = new FontAttributes(viewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.TimestampFontAttributes);
            var timestampText = Evtevel.Core.Converters.TimeConverter.GetTimestampByType(article.DataPublished,
                viewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.TimestampFormat);
            var timestampTypefaceInfo = fontManager.GetTypeFace( viewModel.ApplicationAttributes.General.GeneralAttrs.FontType, f.Style);
            // The trailing space keeps the timestamp apart from text appended after it, styled
            // with the timestamp font's color and size.
            var timestamp_text = DroidUtils.GetSpannableText(timestampText + " ",
                timestampTypefaceInfo,
                f.Color,
                f.Size);
            return timestamp_text;
        }

        protected void SetSocialTypeface(TextView social)
        {
            var socialTypeface = FontManager.GetTypeFace(DroidAttributes.TORVEDOR_TYPEFACE_URI);
            // Keeps the loaded typeface's own style.
            social.SetTypeface(socialTypeface, socialTypeface.Style);
        }

        protected void SetPremiumItemViewState(ActiveArticle activeArticle, PremiumIconItem premiumIcon)
        {
            // The premium icon is visible only for premium items, and Unlock gets true when the
            // reader is not subscribed.
            premiumIcon.Visibility = activeArticle.TheItem.IsPremium ? ViewStates.Visible : ViewStates.Gone;

            premiumIcon.Unlock(!activeArticle.Subscribed);
        }
        public void LoadImages(bool shouldLoad)
        {
            if (_image != null)
            {
                // Starts a load only on a change from not loading to loading, and only when
                // nothing is loaded yet; otherwise it only stores the flag.
                if (!_image.ShouldLoad && shouldLoad)
                {
                    _image.ShouldLoad = true;

                    if (!_image.IsImageLoaded)
                    {
                        _image.LoadImage();
                    }

                }
                else
                {
                    _image.ShouldLoad = shouldLoad;
                }
            }
        }

    }
}
