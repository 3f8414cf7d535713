/*
 * Shows an image gallery full-screen as a swipeable pager, with each image's description, credit
 * and an "n of m" counter, and a tap that shows or hides the action bar and the info panel
 * together. The activity builds everything in GenerateView, from OnCreate when the view model
 * already holds a gallery, from OnResume, or later when the view model reports a "Gallery" change.
 * GenerateView hands the view model to GalleryPagerAdapter, which makes one image control per page
 * and runs the info panel's fade animations when the activity calls ChangeVisibility. A separate
 * list adapter and view holder draw thumbnails and highlight the selected one. Pause, resume and
 * page swipes are published as system event messages when a messenger can be resolved.
 */
#region
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.View;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;

using Evtevel.Core.Events;
using Evtevel.Core.Messages;
using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;
using LorleTo.Controls;
using Evtevel.Plugin.FontsManager;
using Evtevel.Plugin.Logger;

using Synolor.Core.Helpers;
#endregion

namespace LorleTo.Views
{
    /// <summary>
    /// Because orientation, keyboard and screen-size changes are declared as handled, rotating the
    /// device does not recreate the activity, so the pager, fields and handlers survive rotation.
    /// </summary>
    [Activity(Label = "Gallery", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize, Theme = "@style/EvtevelOverlayActionBarTheme")]
    internal class GalleryView : BaseActionBarActivity
    {
        private ViewPager _pager;
        private TextView _description;
        private TextView _credit;
        private TextView _indicator;
        /// <summary>
        /// Set by InitContentFields from the gallery's image list and read by UpdateContent by page
        /// position, so it must be filled before any page is selected.
        /// </summary>
        private List<GallerySingleImage> _images;
        private ImageView _menuLogoView;
        private RelativeLayout _imageInfo;
        private TextView _galleryTitle;
        private bool _isActionBarShown;
        private RelativeLayout _loadingIndicator;

        private static readonly ILog Logger = LogManager.GetLogger("GalleryView");

        /// <summary>
        /// The "as" cast yields null when the bound view model is of another type.
        /// </summary>
        public PhotoGalleryViewModel ViewModel
        {
            get { return base.ViewModel as PhotoGalleryViewModel; }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // The gallery may arrive after creation, so changes are watched from the start;
            // Dispose removes this handler.
            ViewModel.PropertyChanged += ViewModelOnPropertyChanged;

            SetContentView(Resource.Layout.GalleryView);

            _imageInfo = FindViewById<RelativeLayout>(Resource.Id.image_info);
            _pager = FindViewById<ViewPager>(Resource.Id.image_gallery);
            _pager.Click += OnClickToggleActionBar;
            _pager.PageSelected += PagerOnPageSelected;

            // With no gallery yet, nothing is built here; the "Gallery" property change triggers
            // GenerateView later.
            if (ViewModel.Gallery != null)
            {
                GenerateView();
            }
        }

        /// <summary>
        /// Order matters: InitContentFields finds the loading indicator and sets _images and the
        /// text views, so it must run before they are used. Any exception, including one thrown
        /// while the gallery is still missing during OnResume, is only logged with its stack trace,
        /// leaving the steps already done in place.
        /// </summary>
        private void GenerateView()
        {
            try
            {
                _pager.Adapter = new GalleryPagerAdapter(this, ViewModel, _imageInfo, OnClickToggleActionBar);

                InitContentFields();
                _loadingIndicator.Visibility = ViewStates.Gone;
                UpdateContent(0);

                BuildActionBar();
            }
            catch (Exception e)
            {
                Logger.Error(e.StackTrace, "GenerateView");
            }
        }

        /// <summary>
        /// Names are matched exactly: an "ApplicationAttributes" change rebuilds only the action
        /// bar, while a "Gallery" change rebuilds the whole view.
        /// </summary>
        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("ApplicationAttributes"))
            {
                BuildActionBar();
            }

            if (e.PropertyName.Equals("Gallery"))
            {
                GenerateView();
            }
        }

        /// <summary>
        /// Returns early until the header attributes exist, then replaces the stock action bar
        /// content with an inflated custom view: a menu icon tinted in the header icon colour that
        /// acts as a back button, and the gallery title in the configured font and the same colour.
        /// </summary>
        private void BuildActionBar()
        {
            if (ViewModel.ApplicationAttributes == null || ViewModel.ApplicationAttributes.Header.Attributes == null)
            {
                return;
            }

            ActionBar actionBar = ActionBar;
            actionBar.SetDisplayShowCustomEnabled(true);
            actionBar.SetDisplayHomeAsUpEnabled(false);
            actionBar.SetHomeButtonEnabled(false);
            actionBar.SetDisplayShowTitleEnabled(false);
            actionBar.SetDisplayShowHomeEnabled(false);
            actionBar.SetDisplayUseLogoEnabled(false);

            var typeFaceManager = Mvx.Resolve<IFontManager<Typeface>>();
            var icon = new IconAttributes(ViewModel.ApplicationAttributes.Header.Attributes.MenuIconAttributes);

            // ParseColor accepts forms such as "#RRGGBB" or "#AARRGGBB" (for example "#FF0000"
            // gives opaque red) and throws on a string it cannot parse.
            Color nativeColor = Color.ParseColor(icon.Color);

            RelativeLayout view = (RelativeLayout)LayoutInflater.Inflate(Resource.Layout.GalleryActionBarTitle, null);
            view.SetBackgroundDrawable(new ColorDrawable(Resources.GetColor(Resource.Color.gallery_action_bar_bg)));
            _menuLogoView = view.FindViewById<ImageView>(Resource.Id.gallery_menu_image);
            _menuLogoView.SetColorFilter(Color.ParseColor(icon.Color));
            _galleryTitle = view.FindViewById<TextView>(Resource.Id.gallery_toolbar_title);

            // The support-library layout parameters are wrapped with MatchParent in both
            // directions so the custom view fills the whole bar.
            actionBar.SetCustomView(view,
                                new ActionBar.LayoutParams(
                                    new Android.Support.V7.App.ActionBar.LayoutParams(Android.Support.V7.App.ActionBar.LayoutParams.MatchParent, Android.Support.V7.App.ActionBar.LayoutParams.MatchParent)));
            actionBar.SetBackgroundDrawable(new ColorDrawable(Resources.GetColor(Resource.Color.gallery_action_bar_bg)));

            _menuLogoView.Click += OnMenuBack;

            var typeface = Mvx.Resolve<IFontManager<Typeface>>().GetTypeFace(ViewModel.ApplicationAttributes.General.GeneralAttrs.FontType, String.Empty);

            _galleryTitle.SetTypeface(typeface, TypefaceStyle.Normal);
            _galleryTitle.SetTextColor(nativeColor);
            // The title is trimmed of leading and trailing whitespace before display.
            _galleryTitle.Text = ViewModel.Gallery.TheItem.Info.Title.Trim();
        }

        /// <summary>
        /// Flips the action bar based on its current state and passes the new state to the adapter,
        /// which fades the image info panel to match, so the bar and the panel appear and disappear
        /// together.
        /// </summary>
        private void OnClickToggleActionBar(object sender, EventArgs eventArgs)
        {
            bool visibility;
            if (ActionBar.IsShowing)
            {
                ActionBar.Hide();
                visibility = false;
            }
            else
            {
                ActionBar.Show();
                visibility = true;
            }
            ((GalleryPagerAdapter)_pager.Adapter).ChangeVisibility(visibility);
        }

        private void OnMenuBack(object sender, EventArgs eventArgs)
        {
            ViewModel.GoBackCommand.Execute();
        }

        /// <summary>
        /// Detaches the handlers added in OnCreate and BuildActionBar so the view model and views
        /// stop calling into a disposed activity; the null checks cover an activity that never got
        /// that far.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
                if (_pager != null)
                {
                    _pager.PageSelected -= PagerOnPageSelected;
                    _pager.Click -= OnClickToggleActionBar;
                }
                if (_menuLogoView != null)
                {
                    _menuLogoView.Click -= OnMenuBack;
                }
            }
            base.Dispose(disposing);
        }

        protected override void OnPause()
        {
            base.OnPause();
            PublishEvent(new SystemPauseEventMessage(this));
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Rebuilding on each resume installs a fresh adapter and resets the info fields to the
            // first image.
            GenerateView();
            PublishEvent(new SystemResumeEventMessage(this));
        }

        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
        }

        /// <summary>
        /// TryResolve returns false instead of throwing when no messenger is registered, so
        /// publishing is silently skipped; a failure during Publish is logged with the event name.
        /// </summary>
        private void PublishEvent(SystemEventMessage eventMessage)
        {
            try
            {
                IMvxMessenger messenger;
                if (Mvx.TryResolve(out messenger))
                {
                    messenger.Publish(eventMessage);
                }
            }
            catch (Exception e)
            {
                Logger.ErrorFormat("MvxMessenger could not be reached, EventNames: {0}, {1}", eventMessage.Event, e.Message);
            }
        }

        /// <summary>
        /// Positions are zero-based: swiping to the third of five images gives 2, and the indicator
        /// reads "3 of 5". A swipe event tagged with the gallery follows each change.
        /// </summary>
        private void PagerOnPageSelected(object sender, ViewPager.PageSelectedEventArgs pageSelectedEventArgs)
        {
            UpdateContent(pageSelectedEventArgs.Position);

            PublishEvent(new SystemEventMessage(ViewModel.Gallery, EventNames.GallerySwipe));
        }

        /// <summary>
        /// The base implementation is not called, so the back key does not finish the activity
        /// directly and navigation is left to GoBackCommand.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel.GoBackCommand.Execute();
        }

        /// <summary>
        /// If TheItem is not an ImageGallery, gallery is null and the next line throws; an empty
        /// image list makes Images[0] throw. GenerateView catches both cases and logs them.
        /// UpdateContent(0) runs right after this and overwrites the raw first-image text with its
        /// trimmed and visibility-checked form.
        /// </summary>
        private void InitContentFields()
        {
            var gallery = ViewModel.Gallery.TheItem as ImageGallery;
            var firstImage = gallery.Images[0];

            _images = gallery.Images;

            _description = FindViewById<TextView>(Resource.Id.image_description);
            _credit = FindViewById<TextView>(Resource.Id.image_credit);
            _loadingIndicator = FindViewById<RelativeLayout>(Resource.Id.loadingIndicator);
                      
            _indicator = FindViewById<TextView>(Resource.Id.image_indicator);
            _description.Text = firstImage.Description;
            _credit.Text = firstImage.Credit;
            _indicator.Text = String.Format("{0} of {1}", 1, gallery.Images.Count);
        }

        /// <summary>
        /// Positions at or past the end are ignored. A null image or text hides its field, and a
        /// single leading space is stripped: " Sunset" shows as "Sunset", while "  Sunset" still
        /// shows as " Sunset".
        /// </summary>
        private void UpdateContent(int position)
        {
            if (position >= _images.Count)
                return;

            var gallerySingleImage = _images[position];

            if (gallerySingleImage == null || gallerySingleImage.Description == null)
            {
                _description.Visibility = ViewStates.Gone;
            }
            else
            {
                _description.Visibility = ViewStates.Visible;
                _description.Text = gallerySingleImage.Description.StartsWith(" ") ? gallerySingleImage.Description.Remove(0, 1) : gallerySingleImage.Description;
            }
            if (gallerySingleImage == null || gallerySingleImage.Credit == null)
            {
                _credit.Visibility = ViewStates.Gone;
            }
            else
            {
                _credit.Visibility = ViewStates.Visible;
                _credit.Text = gallerySingleImage.Credit.StartsWith(" ") ? gallerySingleImage.Credit.Remove(0, 1) : gallerySingleImage.Credit;
            }

            _indicator.Text = String.Format("{0} of {1}", position + 1, _images.Count);
        }
    }

    /// <summary>
    /// Thumbnail list adapter whose item ids are the positions themselves; SelectedItemPosition
    /// starts at 0 and marks the one row drawn with a green background. A null list reports a count
    /// of 0.
    /// </summary>
    class ImagePreviewListAdapter : BaseAdapter<GallerySingleImage>
    {
        private readonly List<GallerySingleImage> _images;

        public ImagePreviewListAdapter(List<GallerySingleImage> images)
        {
            _images = images;
            SelectedItemPosition = 0;
        }

        public int SelectedItemPosition { get; set; }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Only a fresh row inflates the layout and stores a holder in its Tag; a recycled row
        /// reuses the holder from its Tag, and the holder created at the top of the method is then
        /// discarded.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var holder = new ImagePreviewItemViewHolder();
            if (convertView == null)
            {
                convertView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ImagePreviewItem, null);
                holder.Initialize(convertView);
                convertView.Tag = holder;
            }
            holder = ((ImagePreviewItemViewHolder)convertView.Tag);
            holder.DoBind(_images[position], SelectedItemPosition == position);

            return convertView;
        }

        public override int Count
        {
            get { return _images != null ? _images.Count : 0; }
        }

        public override GallerySingleImage this[int position]
        {
            get { return _images[position]; }
        }

        public void UpdateSelectedItem()
        {
        }
    }

    /// <summary>
    /// One page per gallery image. The image list is captured at construction, so a changed gallery
    /// needs a new adapter, which GenerateView supplies.
    /// </summary>
    class GalleryPagerAdapter : PagerAdapter
    {
        private readonly Context _context;
        private PhotoGalleryViewModel _viewModel;
        private readonly ImageGallery _imageGallery;
        private RelativeLayout _imageInfo;
        private EventHandler _toggleActionBar;

        public GalleryPagerAdapter(Context context, PhotoGalleryViewModel viewModel, RelativeLayout imageInfo, EventHandler toggleActionBar)
        {
            _context = context;
            _viewModel = viewModel;

            if (_viewModel.Gallery != null)
            {
                _imageGallery = _viewModel.Gallery.TheItem as ImageGallery;
            }
            _imageInfo = imageInfo;
            _toggleActionBar = toggleActionBar;
        }

        /// <summary>
        /// Used by the Xamarin runtime to wrap an existing Java instance; its fields stay unset, so
        /// Count returns 0.
        /// </summary>
        public GalleryPagerAdapter(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        { }

        /// <summary>
        /// InstantiateItem returns the page view itself as its key, so an identity comparison is
        /// enough.
        /// </summary>
        public override bool IsViewFromObject(View view, Java.Lang.Object @object)
        {
            return view == @object;
        }

        public override int Count
        {
            get { return _imageGallery != null && _imageGallery.Images != null ? _imageGallery.Images.Count : 0; }
        }

        /// <summary>
        /// ScaleType.Center draws the image at its own size, centred and cropped if larger than the
        /// page. The control is inserted at index 0 of the container, and a tap on it toggles the
        /// action bar.
        /// </summary>
        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var imageControl = new GalleryUrlImageControl(_context)
            {
                LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent)
            };

            imageControl.SetScaleType(ImageView.ScaleType.Center);
            if (_imageGallery != null) imageControl.ImageUrl = _imageGallery.Images[position].Image;
            imageControl.SetPadding(10, 10, 10, 10);
            container.AddView(imageControl, 0);
            imageControl.Click += _toggleActionBar;
            return imageControl;
        }

        /// <summary>
        /// Undoes InstantiateItem: the click handler is removed before the view is detached and
        /// disposed, so the discarded page no longer calls the activity.
        /// </summary>
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            var imageControl = (UrlImageFrameControl)@object;
            imageControl.Click -= _toggleActionBar;
            container.RemoveView(imageControl);
            imageControl.Dispose();
        }

        /// <summary>
        /// When showing, the panel becomes visible at once and fades in. When hiding, it stays
        /// visible through the fade-out and is set to Gone only when that animation ends.
        /// </summary>
        public void ChangeVisibility(bool visibility)
        {
            Animation anim = null;
            if (visibility)
            {
                anim = AnimationUtils.LoadAnimation(_imageInfo.Context, Resource.Animation.FadeIn);
                _imageInfo.Visibility = ViewStates.Visible;
            }
            else
            {
                anim = AnimationUtils.LoadAnimation(_imageInfo.Context, Resource.Animation.FadeOut);
                anim.AnimationEnd += AnimOnFadeOutEnd;
            }
            if (anim != null) _imageInfo.StartAnimation(anim);
        }

        /// <summary>
        /// Removes the panel from layout after the fade-out, then detaches this handler so the
        /// animation holds no reference back to the adapter.
        /// </summary>
        private void AnimOnFadeOutEnd(object sender, Animation.AnimationEndEventArgs animationEndEventArgs)
        {
            _imageInfo.Visibility = ViewStates.Gone;
            var animation = sender as Animation;
            if (animation != null)
            {
                animation.AnimationEnd -= AnimOnFadeOutEnd;
            }
        }
    }

    /// <summary>
    /// Derives from Java.Lang.Object so it can be stored in a view's Tag. Initialize must run
    /// before DoBind, because DoBind uses the container and image control created there.
    /// </summary>
    class ImagePreviewItemViewHolder : Java.Lang.Object
    {
        private FrameLayout _container;
        private UrlImageFrameControl _image;

        public void Initialize(View view)
        {
            _container = view.FindViewById<FrameLayout>(Resource.Id.preview_image_container);
            // Wraps its width and fills the row height; FitCenter scales the whole thumbnail into
            // that box.
            var imageControl = new GalleryUrlImageControl(view.Context)
            {
                LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent)
            };
            imageControl.SetScaleType(ImageView.ScaleType.FitCenter);
            _container.AddView(imageControl);
            _image = imageControl;
        }

        public ImagePreviewItemViewHolder()
        {
        }

        /// <summary>
        /// Loads the thumbnail from the image's URL and paints the container green when this row is
        /// the selected one, transparent otherwise.
        /// </summary>
        public void DoBind(GallerySingleImage imageData, bool selected)
        {
            _image.ImageUrl = imageData.Image;
            _container.SetBackgroundColor(selected ? Color.Green : Color.Transparent);
        }
    }
}
