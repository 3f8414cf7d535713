/*
 * Serves as the shared base for view holders of large article cells in the main canvas list.
 * Initialize must run first: it stores the item attributes and view model, looks up the common
 * child views, tints the bookmark icon, and adds a premium icon to the container. Subclasses
 * implement DoBind, assign the views this class does not look up (_contentConatiner,
 * _socialContainer and the social icons and counts), and set Article. They then call the protected
 * helpers to size the image, style the overlay and build annotations. The two property-changed
 * handlers keep the premium, bookmark and greyed-out state in step with the article, and
 * LoadImages controls whether the image is loaded now or later.
 */
using System.ComponentModel;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Synolor.Droid;
using Synolor.Core.Attributes;
using Synolor.Core.Helpers;
using Evtevel.Core.Converters;
using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;
using LorleTo.Controls;
using LorleTo.Controls.MainCanvas;
using LorleTo.Utilities;
using Exception = System.Exception;
using Evtevel.Core.Utils;
using Evtevel.Plugin.Logger;
using Java.Lang;

namespace LorleTo.ViewHolders
{
    public abstract class BaseLargeCellViewHolder : Java.Lang.Object
    {
        private static readonly ILog Logger = LogManager.GetLogger("BaseLargeCellViewHolder");
        protected FrameLayout _container;
        protected FrameLayout _overlay;
        protected UrlImageFrameControl _image;
        protected ImageView _videoIcon;
        protected ViewGroup _contentConatiner;
        protected EllipsizingTextViewSharp _category;
        protected EllipsizingTextViewSharp _title;
        protected RelativeLayout _annotationContainer;
        protected RelativeLayout _socialContainer;
        protected ImageView _likeIcon;
        protected ImageView _commentIcon;
        protected TextView _timeStamp;
        protected TextView _commentsCount;
        protected TextView _likesCount;
        protected PremiumIconItem _premiumIcon;
        protected ImageView _bookmarkIcon;
        protected bool _bindTitleTextColor;
        protected LorleTo.Adapters.ListItemAttributes ItemAttributes { get; set; }
        protected MainCanvasViewModel ViewModel { get; set; }
        protected ActiveArticle Article { get; set; }

        /// <summary>
        /// When there is a need to refresh the annotations set.
        /// </summary>
        /// <param name="article">The current active article.</param>
        public void BuildAnnotations(ActiveArticle article)
        {
            // Both flags come from the column attributes, so the same settings apply to every
            // large cell.
            Synolor.Core.Attributes.ArticleItemAttributes columnAttributes = ViewModel.ApplicationAttributes.MobileLayout.ColumnAttributes;
            bool isTimestampInside = columnAttributes.Timestamp;
            bool isAnnotationInside = columnAttributes.Annotation;

            // The timestamp text is always set, even when the flag hides it, so it is already
            // correct if the view is shown later.
            string timeStamp = TimeConverter.GetTimestampByType(article.TheItem.DataPublished, ViewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.TimestampFormat);
            _timeStamp.Text = timeStamp;
            _timeStamp.Visibility = isTimestampInside ? ViewStates.Visible : ViewStates.Gone;

            var iconAttrs = new IconAttributes(ViewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.AnnotationIconAttributes);

            //annotation code
            if (isAnnotationInside)
            {
                DroidViewUtilities.BuildSocialBarView(_likeIcon, _commentIcon, _likesCount, _commentsCount, article, iconAttrs);
                _socialContainer.Visibility = ViewStates.Visible;
                return;
            }

            if (_socialContainer != null)
            {
                _socialContainer.Visibility = ViewStates.Gone;
            }
        }
       
        /// <summary>
        /// Any view that is missing from the inflated layout is left null. SetPremiumIcon then
        /// needs _container, so fl_more_container must exist. Each call adds another premium icon
        /// to the container, so calling this twice on one view leaves two icons.
        /// </summary>
        public virtual void Initialize(View view, LorleTo.Adapters.ListItemAttributes itemAttributes, MainCanvasViewModel viewModel)
        {
            ItemAttributes = itemAttributes;
            ViewModel = viewModel;
            _container = view.FindViewById<FrameLayout>(Resource.Id.fl_more_container);
            _videoIcon = view.FindViewById<ImageView>(Resource.Id.iv_video_icon);
            _category = view.FindViewById<EllipsizingTextViewSharp>(Resource.Id.tv_metadata);
            _title = view.FindViewById<EllipsizingTextViewSharp>(Resource.Id.tv_more_title);
            _timeStamp = view.FindViewById<TextView>(Resource.Id.tv_time_stamp);
            _image = view.FindViewById<UrlImageFrameControl>(Resource.Id.iv_more_image);
            _overlay = view.FindViewById<FrameLayout>(Resource.Id.ol_gradients_overlay);

            _bookmarkIcon = view.FindViewById<ImageView>(Resource.Id.bookmarked_icon);
            if (_bookmarkIcon != null)
            {
                // BookmarkIconColor must be a string that Color.ParseColor accepts, or Initialize
                // throws before the premium icon is added.
                _bookmarkIcon.SetColorFilter(Color.ParseColor(ViewModel.BookmarkIconColor));
            }
            else
            {
                Logger.Debug("bookmarks icon not available");
            }

            SetPremiumIcon();
        }

        /// <summary>
        /// Called when the active article instance has changed, so we instantly add values.
        /// </summary>
        protected virtual void OnActiveArticlePrpertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Subscribed")
            {
                _premiumIcon.Unlock(!Article.Subscribed);
            }

            if (e.PropertyName == "IsBookmarkedArticle")
            {
                if (!Article.IsBookmarkedArticle && _bookmarkIcon != null)
                {
                    _bookmarkIcon.Visibility = ViewStates.Gone;
                }

                if (Article.IsBookmarkedArticle && _bookmarkIcon != null)
                {
                    // A bookmarked article shows the bookmark and hides the premium icon, so the
                    // two icons never appear together after this change.
                    _bookmarkIcon.Visibility = Article.IsBookmarkedArticle ? ViewStates.Visible : ViewStates.Gone;
                    _premiumIcon.Visibility = ViewStates.Gone;
                }
                else if (Article.Subscribed)
                {
                    _premiumIcon.Visibility = ViewStates.Visible;
                    SetPremiumItemViewState(Article, _premiumIcon);
                }
            }
        }

        protected void OnArticleItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The handler does not read the new IsViewed value, so every notification for that
            // property greys out the image, title and timestamp.
            if (e.PropertyName == "IsViewed")
            {
                //grey out image
                DroidViewUtilities.SetImageSaturation(_image, DroidAttributes.SINGLE_UNIT_IMAGE_GREY_OUT_SATURATION_LEVEL);
                //opacity
                DroidViewUtilities.GreyOutViews(_title, _timeStamp, DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL, null, null);
            }
        }

        protected void SetVideoIconResource(ImageView videoIcon, LorleTo.Adapters.ListItemAttributes itemAttributes)
        {
            DisplayMetrics metrics = videoIcon.Context.Resources.DisplayMetrics;
            int screenWidthPx = metrics.WidthPixels;

            // The small icon is used when the small image width is at most a third of the screen
            // width in pixels. For example, on a screen 1080 pixels wide the limit is 356.4, so a
            // width of 300 gets the small icon and 400 gets the regular one.
            videoIcon.SetImageDrawable(itemAttributes.ImageWidthSmall <= (screenWidthPx * 0.33)
                                            ? videoIcon
                                                  .Context.Resources
                                                  .GetDrawable(Resource.Drawable.ic_video_v2_small)
                                            : videoIcon.Context.Resources.GetDrawable(Resource.Drawable.ic_video_v2));
        }

        /// <summary>
        /// Returns true when either the annotation flag or the timestamp flag is on in the column
        /// attributes.
        /// </summary>
        public bool ValidateAnnotations()
        {
            Synolor.Core.Attributes.ArticleItemAttributes columnAttributes = ViewModel.ApplicationAttributes.MobileLayout.ColumnAttributes;
            bool isAnnotationInside = columnAttributes.Annotation;
            bool isTimestampInside = columnAttributes.Timestamp;

            if (!isAnnotationInside && !isTimestampInside)
            {
                return false;
            }

            return true;
        }

        protected void SetOverlayStyle()
        {
            // The content is measured at exactly the item width, with no height limit, so
            // MeasuredHeight is the height its content needs. The overlay is styled using that
            // height.
            var wMeasureSpec = View.MeasureSpec.MakeMeasureSpec(ItemAttributes.Width, MeasureSpecMode.Exactly);
            var hMeasureSpec = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            _contentConatiner.Measure(wMeasureSpec, hMeasureSpec);

            DroidViewUtilities.SetOverlayStyle(ViewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.OverlayStyle, _contentConatiner, _contentConatiner.MeasuredHeight, _title);
            // White is set after the overlay helper runs, so it is the colour the title ends up
            // with.
            if (_bindTitleTextColor)
            {
                _title.SetTextColor(Color.White);
            }
        }

        private void SetPremiumIcon()
        {
            // The icon is sized to its content and placed at the right edge of the container.
            // Because it is added last, it is drawn over the container's other children.
            _premiumIcon = new PremiumIconItem(_container.Context, true, true);
            var layoutparams = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent) { Gravity = GravityFlags.Right };
            _container.AddView(_premiumIcon, layoutparams);
        }

        protected void SetPremiumItemViewState(ActiveArticle activeArticle, PremiumIconItem premiumIcon)
        {
            // The icon is shown only for premium items. Unlock receives the inverse of the
            // Subscribed flag.
            premiumIcon.Visibility = activeArticle.TheItem.IsPremium ? ViewStates.Visible : ViewStates.Gone;
            premiumIcon.Unlock(!activeArticle.Subscribed);
        }

        protected void SetImageLayoutParams()
        {
            if (_image != null)
            {
                // The image view takes the large width and height from the item attributes,
                // replacing its layout parameters from the XML.
                _image.LayoutParameters = new FrameLayout.LayoutParams(ItemAttributes.ImageWidthLarge, ItemAttributes.ImageHeightLarge);
                _image.SetUseCach(true);
            }
        }

        /// <summary>
        /// A load starts only when loading changes from off to on and the image has not loaded yet.
        /// In every other case the flag is just stored, so turning it off does not remove an image
        /// that is already loaded.
        /// </summary>
        public void LoadImages(bool shouldLoad)
        {
            if (_image == null || _image == null)
            {
                return;
            }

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

        public abstract void DoBind(ActiveArticle activeArticle);
    }
}
