/*
 * Gives article cell holders their shared state: view model, item attributes, font manager, image
 * control and current article. It also supplies helpers for the timestamp and social annotations,
 * image binding, video and premium icons, timestamp text spans and on-demand image loading.
 * Subclasses implement Initialize and both DoBind overloads. They must assign ViewModel,
 * FontManager and _image before using the helpers that read them.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Java.Lang;
using Evtevel.Core.Converters;
using Evtevel.Core.Helpers;
using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;
using LorleTo.Controls;
using LorleTo.Controls.MainCanvas;
using LorleTo.Converters;
using LorleTo.Utilities;
using Evtevel.Plugin.Logger;
using Synolor.Core.Helpers;
using Synolor.Droid;
using System;
using Cirrious.CrossCore.Core;
using Evtevel.Plugins.Ads.Droid;
using Evtevel.Plugin.FontsManager;

namespace LorleTo.Adapters
{
    public abstract class PhoneSingleUnitViewHolder : Java.Lang.Object
    {
        protected MainCanvasViewModel ViewModel;
        protected ListItemAttributes ItemAttributes;
        protected IFontManager<Typeface> FontManager;

        protected UrlImageFrameControl _image;
        
        /// <summary>
        /// BindImage and subclasses such as the link click handler read this; nothing in this class
        /// assigns it.
        /// </summary>
        protected ActiveArticle _activeArticle;


        public abstract void Initialize(View view, ListItemAttributes itemAttributes, MainCanvasViewModel viewModel);

        public abstract void DoBind(ActiveArticle activeArticle);

        public abstract void DoBind(ActiveArticle activeArticle, bool showBorder);
        
        /// <summary>
        /// Fills the time and social views inside the given container from the article and the
        /// column attributes. The container must hold TextView time and RelativeLayout social
        /// children.
        /// </summary>
        public void BuildAnnotations(ActiveArticle article, View view)
        {
            var attributes = ViewModel.ApplicationAttributes.MobileLayout.ColumnAttributes;
            var showTimestamp = attributes.Timestamp;
            var showLikes = attributes.Annotation;

            var time = view.FindViewById<TextView>(Resource.Id.time);

            string timestampText = Evtevel.Core.Converters.TimeConverter.GetTimestampByType(article.TheItem.DataPublished,
                ViewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.TimestampFormat);
            // The text is always filled, even when timestamps are switched off.
            time.Text = timestampText;

            // This only ever turns the time view on; with the flag off, its visibility stays as
            // the layout or an earlier bind left it.
            if (showTimestamp)
            {
                time.Visibility = ViewStates.Visible;
            }

            var social = view.FindViewById<RelativeLayout>(Resource.Id.social);

            var lparams = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.WrapContent, RelativeLayout.LayoutParams.WrapContent);

            // Same rule as in the full-image holder: "right" in any case pins the bar to the
            // parent's right edge, and anything else places it right of the time view.
            if (ViewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.AnnotationPosition.ToLower() == "right")
            {
                lparams.AddRule(LayoutRules.AlignParentRight);
            }
            else
            {
                lparams.AddRule(LayoutRules.RightOf, time.Id);
            }

            social.LayoutParameters = lparams;

            var iconAttributes = new IconAttributes(ViewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.AnnotationIconAttributes);

            // Hidden first so that a reused view whose earlier article showed the bar does not
            // keep it when likes are switched off.
            social.Visibility = ViewStates.Gone;

            if (showLikes)
            {
                DroidViewUtilities.BuildSocialBarView(view, article, social, iconAttributes);
                social.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Returns false only when both likes and timestamp are switched off, and true if either is
        /// on.
        /// </summary>
        public bool checkAnnotations()
        {
            var attributes = ViewModel.ApplicationAttributes.MobileLayout.ColumnAttributes;
            var showLikes = attributes.Annotation;
            var showTimestamp = attributes.Timestamp;

            if (!showLikes && !showTimestamp)
            {
                return false;
            }
            return true;
        }

        protected void SetVideoIconResource(ImageView videoIcon, ListItemAttributes itemAttributes)
        {
            var context = videoIcon.Context;
            var metrics = context.Resources.DisplayMetrics;
            int width = metrics.WidthPixels;

            // The threshold is a third of the screen width. At 1080 px, an ImageWidthSmall of 340
            // gets ic_playvideo_mipmap and 400 gets ic_video_mipmap.
            videoIcon.SetImageDrawable(itemAttributes.ImageWidthSmall <= (width * 0.33)
                ? context.Resources.GetDrawable(Resource.Drawable.ic_playvideo_mipmap)
                : context.Resources.GetDrawable(Resource.Drawable.ic_video_mipmap));
        }

        protected void BindImage(ActiveArticle activeArticle)
        {

            // ImageArticle comes from the _activeArticle field, and only when that field has at
            // least one image; ImageUrl comes from the parameter. The field must already point at
            // the same article for both to describe one item.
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
            var timestampTypefaceInfo = fontManager.GetTypeFace(viewModel.ApplicationAttributes.General.GeneralAttrs.FontType, f.Style);
            // The trailing space keeps the timestamp apart from any text appended after the span;
            // color and size come from the timestamp font attributes.
            var timestamp_text = DroidUtils.GetSpannableText(timestampText + " ",
                timestampTypefaceInfo,
                f.Color,
                f.Size);
          
            return timestamp_text;
        }

        protected void SetSocialTypeface(TextView social)
        {
            var socialTypeface = FontManager.GetTypeFace(DroidAttributes.TORVEDOR_TYPEFACE_URI);
            // The social typeface keeps its own style rather than one taken from the column
            // attributes.
            social.SetTypeface(socialTypeface, socialTypeface.Style);
        }

        protected void SetPremiumItemViewState(ActiveArticle activeArticle, PremiumIconItem premiumIcon)
        {
            // The premium icon shows only for premium items, and Unlock receives true when the
            // reader is not subscribed.
            premiumIcon.Visibility = activeArticle.TheItem.IsPremium ? ViewStates.Visible : ViewStates.Gone;

            premiumIcon.Unlock(!activeArticle.Subscribed);
        }
        /// <summary>
        /// Only a change from not loading to loading starts a load, and only if no image is loaded
        /// yet. Every other combination just copies the flag to the control.
        /// </summary>
        public void LoadImages(bool shouldLoad)
        {
            if(_image != null)
            {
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
