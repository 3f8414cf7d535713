/*
 * Renders one article row of a simple phone list. Initialize runs once per inflated row: it caches
 * the child views and applies column settings such as the title font, separator, padding and the
 * visibility of timestamp, annotations and category. DoBind then runs for each article the row
 * shows, setting the image, video icon, bookmark and premium indicators and greying out viewed
 * articles. It also subscribes to the article and its item, so later subscription, bookmark or
 * viewed changes update the row in place; rebinding and disposal remove those subscriptions.
 */
using System.ComponentModel;
using Android.Content.Res;
using Android.Graphics;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using Evtevel.Core;
using LorleTo.Controls;
using LorleTo.Controls.MainCanvas;
using Evtevel.Core.Helpers;
using Synolor.Core.Helpers;
using Evtevel.Core.ViewModels;
using LorleTo.Utilities;
using Synolor.Core.Attributes;
using Synolor.Droid;

namespace LorleTo.Adapters
{
    internal class QSimpleListItemViewHolder : QPhoneSingleUnitViewHolder
    {
        #region Private Fields

        private TextView _title;
        private EllipsizingTextViewSharp _category;
        private FrameLayout _imageFrame;
        private ConfigurableBorderedLinearLayout _rowContainer;
        private RelativeLayout _social;
        private TextView _timeStamp;
        private ImageView _videoIcon;
        private ImageView _bookmarkIcon;
        private string _timeStampFormat;
        private bool _showTimestamp;
        private bool _showSocial;
        private bool _showTimeStamp;
        private RelativeLayout _annotationsContainer;
        private PremiumIconItem _premiumIcon;
        private FrameLayout _rowFrame;
        private bool _showCategory;
        private View _view;

        #endregion Private Fields

        #region Public Constructors

        public QSimpleListItemViewHolder()
        {
        }

        #endregion Public Constructors

        #region Public Methods

        public override void Initialize(View view, ListItemAttributes itemAttributes, MainCanvasViewModel viewModel)
        {
            // Column attributes supply the timestamp, annotation and category flags, so the view
            // model's application attributes must be loaded before any row is initialised.
            var attributes = viewModel.ApplicationAttributes.MobileLayout.ColumnAttributes;
            ViewModel = viewModel;
            _view = view;
            // ItemAttributes must be set before GetImageFrame runs, because that method reads its
            // image position.
            ItemAttributes = itemAttributes;
            _rowFrame = view.FindViewById<FrameLayout>(Resource.Id.RowFrame);
            _rowContainer = view.FindViewById<ConfigurableBorderedLinearLayout>(Resource.Id.RowContainer);
            _imageFrame = GetImageFrame(view);
            // _image is looked up inside the chosen frame, so it comes from either the left or the
            // right frame, never both.
            _image = _imageFrame.FindViewById<UrlImageFrameControl>(Resource.Id.ImageView);
            _category = view.FindViewById<EllipsizingTextViewSharp>(Resource.Id.Category);
            _title = view.FindViewById<EllipsizingTextViewSharp>(Resource.Id.Title);
            var titleFontAttributes = new FontAttributes(ViewModel.ApplicationAttributes.MobileLayout.ColumnAttributes.TitleSmallFontAttributes);
            Typeface titleTypeFace = titleFontAttributes.Family.GetTypeface(titleFontAttributes.Style);
            _title.SetTypeface(titleTypeFace, titleFontAttributes.Style.GetTypefaceStyle());
            _timeStamp = view.FindViewById<TextView>(Resource.Id.TimeStamp);
            _social = view.FindViewById<RelativeLayout>(Resource.Id.Social);
            _annotationsContainer = view.FindViewById<RelativeLayout>(Resource.Id.AnnotationsContainer);
            _videoIcon = view.FindViewById<ImageView>(Resource.Id.VideoIcon);

            DisplayMetrics dm = view.Context.Resources.DisplayMetrics;
            
            // The phone play icon is used when the small image is at most a third of the screen
            // width. Example: on a 1080 px wide screen the limit is 356.4 px, so a 300 px image
            // gets the phone icon and a 400 px image gets the standard one.
            _videoIcon.SetImageDrawable(itemAttributes.ImageWidthSmall <= dm.WidthPixels * 0.33 ?
                                                         view.Context.Resources.GetDrawable(Resource.Drawable.playicon_transparent_phone) :
                                                         view.Context.Resources.GetDrawable(Resource.Drawable.playicon_transparent));
            _bookmarkIcon = view.FindViewById<ImageView>(Resource.Id.BookmarkIcon);
            // Color.ParseColor throws on a colour string it cannot parse, so BookmarkIconColor,
            // like SeparatorsColor below, must be a valid colour string.
            _bookmarkIcon.SetColorFilter(Color.ParseColor(ViewModel.BookmarkIconColor));

            _showTimestamp = attributes.Timestamp;
            _timeStampFormat = attributes.TimestampFormat;
            // Invisible rather than Gone keeps the timestamp's space in the layout when timestamps
            // are turned off.
            _timeStamp.Visibility = _showTimestamp ? ViewStates.Visible : ViewStates.Invisible;

            // Add separator bar based on viewModel's separatorsColor
            _rowContainer.BottomBorderSize = 1;
            _rowContainer.SidebarSeparatorStyle = "solid";
            _rowContainer.BottomBorderColor = Color.ParseColor(viewModel.ApplicationAttributes.MobileLayout.MobileLayoutAttributes.SeparatorsColor);
            // Android padding values are in pixels, in the order left, top, right, bottom.
            _rowContainer.SetPadding(30, 15, 30, 15);

            // A new premium badge is added to the top-right of the row frame on every call, so
            // Initialize must run only once per inflated view.
            _premiumIcon = new PremiumIconItem(view.Context, true, true);
            var layoutParams = new FrameLayout.LayoutParams(FrameLayout.LayoutParams.WrapContent, FrameLayout.LayoutParams.WrapContent, GravityFlags.Right | GravityFlags.Top);
            _rowFrame.AddView(_premiumIcon, layoutParams);

            _showTimeStamp = attributes.Timestamp;
            _showSocial = attributes.Annotation;
            _showCategory = attributes.Category;

            if (attributes.Timestamp && attributes.Category)
            {
                // Set the Category max width relative to the size of the title since that's the only thing that changes 
                int unconstrainedwidthSpec = View.MeasureSpec.MakeMeasureSpec(itemAttributes.Width - itemAttributes.ImageWidthSmall, MeasureSpecMode.Exactly);
                int unconstrainedheightSpec = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
                _title.Measure(unconstrainedwidthSpec, unconstrainedheightSpec);
                // Example: Width 1000 and ImageWidthSmall 300 give an exact 700 px spec, so the
                // title measures 700 and the category is capped at 231 px, a third truncated to an
                // int.
                _category.SetMaxWidth((int)(_title.MeasuredWidth * 0.33));
            }
            // These flags only turn views on. When a flag is false, the view keeps the visibility
            // its layout gives it, except the timestamp, which was already set to Invisible above.
            if ((bool)_showTimeStamp)
            {
                _timeStamp.Visibility = ViewStates.Visible;
            }

            if ((bool)_showSocial)
            {
               _social.Visibility = ViewStates.Visible;
               
            }
            if ((bool)_showCategory)
            {
               _category.Visibility = ViewStates.Visible;
            }

            if (_image != null)
            {
                _image.SetUseCach(true);
            }
        }

        public override void DoBind(ActiveArticle activeArticle)
        {
            // Holders are reused for other articles, so the handlers on the previous article and
            // its item are removed first; otherwise that article's later changes would still
            // update this row.
            if(_activeArticle != null)
            {
               _activeArticle.PropertyChanged -= OnPropertyChanged; 

                if(_activeArticle.TheItem != null) 
                {
 	               _activeArticle.TheItem.PropertyChanged -= OnArticlePropertyChanged; 
                }
            }

            _activeArticle = activeArticle;
            // The bookmark icon and title padding are reset on every bind, because a reused row
            // still shows the state of the article it displayed before.
            _bookmarkIcon.Visibility = ViewStates.Gone;
            _title.SetPadding(0, 0, 0, 0);

            // The image is replaced only when the article has at least one image; otherwise the
            // control keeps whatever it showed before.
            if (_image != null && _activeArticle != null && _activeArticle.TheItem != null && _activeArticle.TheItem.Images.Count > 0)
            {
                _image.ImageArticle = _activeArticle.TheItem;
            }

            // Without an image URL the whole image frame is hidden and the video icon is left
            // untouched. With a URL, the play icon shows only for articles that have video.
            if (string.IsNullOrEmpty(activeArticle.TheItem.ImageUrl))
            {
                _imageFrame.Visibility = ViewStates.Gone;
            }
            else
            {
                _imageFrame.Visibility = ViewStates.Visible;
                _videoIcon.Visibility = activeArticle.TheItem.HasVideo ? ViewStates.Visible : ViewStates.Gone;
            }

            // A bookmark takes precedence over the premium badge: the badge is hidden and the
            // title gets right padding of BookmarkTextPadding pixels.
            if (_activeArticle.IsBookmarkedArticle)
            {
                _bookmarkIcon.Visibility = ViewStates.Visible;
                _premiumIcon.Visibility = ViewStates.Gone;
                int bookmarkPadding = _view.Resources.GetDimensionPixelSize(Resource.Dimension.BookmarkTextPadding);
                _title.SetPadding(0, 0, bookmarkPadding, 0);
            }
            else
            {
                SetPremiumItemViewState(activeArticle, _premiumIcon);		
            }

            // The subscriptions are added after the initial state has been drawn, and they are
            // removed again on the next bind or on dispose.
            activeArticle.PropertyChanged += OnPropertyChanged;

            if (_activeArticle.TheItem != null)
            {
                _activeArticle.TheItem.PropertyChanged += OnArticlePropertyChanged;

                // Viewed articles get the grey-out saturation and opacity, and others get the
                // normal levels, so a reused row that showed a viewed article is restored for an
                // unviewed one.
                DroidViewUtilities.SetImageSaturation(_image, _activeArticle.TheItem.IsViewed ? DroidAttributes.SINGLE_UNIT_IMAGE_GREY_OUT_SATURATION_LEVEL
                                                                                                : DroidAttributes.SINGLE_UNIT_IMAGE_NORMAL_SATURATION_LEVEL);
                DroidViewUtilities.GreyOutViews(_title, _timeStamp, _activeArticle.TheItem.IsViewed ? DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL
                                                                                                            : DroidAttributes.SINGLE_UNIT_NORMAL_OPACITY_LEVEL);
            }
        }

        public override void DoBind(ActiveArticle activeArticle, bool showBorder)
        {
        }
        

        #endregion Public Methods

        #region Private Methods

        private FrameLayout GetImageFrame(View view)
        {

            // Rows configured with the right image position use the right frame; every other value
            // falls back to the left frame.
            if (ItemAttributes.ImagePosition == AttributesStrings.IMAGE_POSITION_RIGHT)
            {
                return view.FindViewById<FrameLayout>(Resource.Id.ImageFrameRight);
            }
            return view.FindViewById<FrameLayout>(Resource.Id.ImageFrameLeft);
        }
        
        /// <summary>
        /// Changes the image to greyscale and the title and timestamp to grey once the article is viewed.
        /// </summary>
        /// <param name="sender">The article that changed.</param>
        /// <param name="property">The changed property.</param>
        private void OnArticlePropertyChanged(object sender, PropertyChangedEventArgs property)
        {
            // Only the IsViewed change is handled, and it greys the row out whatever the new value
            // is.
            if (property.PropertyName == "IsViewed")
            {
                DroidViewUtilities.SetImageSaturation(_image, DroidAttributes.SINGLE_UNIT_IMAGE_GREY_OUT_SATURATION_LEVEL);
                DroidViewUtilities.GreyOutViews(_title, _timeStamp, DroidAttributes.SINGLE_UNIT_GREY_OUT_OPACITY_LEVEL);
            }
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs property)
        {
            if (property.PropertyName == "Subscribed")
            {
                _premiumIcon.Unlock(!_activeArticle.Subscribed);
            }

            // This mirrors the bookmark handling in DoBind. When bookmarked, the icon is shown,
            // the badge is hidden and the title is padded. When not, the icon is hidden and the
            // padding cleared, and the badge is shown again only if the article is Subscribed.
            if (property.PropertyName == "IsBookmarkedArticle")
            {
                if (_activeArticle.IsBookmarkedArticle)
                {
                    _bookmarkIcon.Visibility = ViewStates.Visible;
                    _premiumIcon.Visibility = ViewStates.Gone;

                    int bookmarkPadding = _view.Resources.GetDimensionPixelSize(Resource.Dimension.BookmarkTextPadding);
                    _title.SetPadding(0, 0, bookmarkPadding, 0);
                }
                else if (_activeArticle.Subscribed)
                { 
                    _premiumIcon.Visibility = ViewStates.Visible;
                    SetPremiumItemViewState(_activeArticle, _premiumIcon);
                }

                if (!_activeArticle.IsBookmarkedArticle)
                {
                    _bookmarkIcon.Visibility = ViewStates.Gone;
                    _title.SetPadding(0, 0, 0, 0);
                }
            }
        }

        /// <summary>
        /// Unsubscribes the property changed handlers of the bound article.
        /// </summary>
        /// <param name="disposing">If set to <c>true</c> disposing all.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                // With no bound article there are no handlers to remove.
                if(_activeArticle == null)
                {
                   return;
                }

                _activeArticle.PropertyChanged -= OnPropertyChanged; 

                if(_activeArticle.TheItem != null) 
                {
                    _activeArticle.TheItem.PropertyChanged -= OnArticlePropertyChanged; 
                }
            }

            base.Dispose(disposing);
        }
     
        #endregion Private Methods
    }
}
