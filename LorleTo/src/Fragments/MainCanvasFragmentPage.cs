/*
 * Builds the main canvas of a fragment from a view model's sections. OnCreateView loads the view
 * model if none was given, subscribes to its PropertyChanged, and passes the container, the grid
 * template and the fragment itself to TemplateViewBuilder.CreateTemplateLayout. The fragment acts
 * as the IViewBuilder, so TemplateWidth and TemplateHeight report the container's size.
 * GetItemView turns each section into a cell according to the section's runtime type. Article,
 * gallery and video cells are recorded in three view-to-item dictionaries, and shared click
 * handlers use them to run the item's ClickCommand. Dispose unhooks those handlers, clears the
 * dictionaries, detaches from the view model and disposes the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.Droid.FullFragging.Fragments;
using Cirrious.MvvmCross.ViewModels;
using Evtevel.Core.ViewModels;
using LorleTo.AppLayer;
using LorleTo.Controls;
using LorleTo.Controls.MainCanvas;
using LorleTo.Controls.MainCanvas.PackageB;
using LorleTo.Controls.MainCanvas.PackageD;
using LorleTo.Controls.MainCanvas.PackageQ;
using LorleTo.Utilities;
using Evtevel.Plugin.CrashReports.RayGun;
using Evtevel.Plugin.FontsManager;
using Evtevel.Plugin.Logger;
using Evtevel.Plugins.Ads.Proxy;
using Synolor.Core.Attributes;
using Synolor.Core.Templates;
using Color = Android.Graphics.Color;
using Resource = LorleTo.Resource;

namespace LorleTo.Fragments
{
    using Android.Util;
    using LorleTo.Converters;

    /// <summary>
    /// Serves both as the fragment that shows the canvas and as the builder that the template
    /// layout queries. Nothing can be built before OnCreateView runs, because the inflater and
    /// parent are assigned there.
    /// </summary>
    public class MainCanvasFragmentPage : MvxFragment, IViewBuilder
    {
        #region Fields

        private static readonly ILog Logger = LogManager.GetLogger("MainCanvasFragmentPage");

        /// <summary>
        /// Set only by the two-argument constructor. OnCreateView casts it to
        /// ITemplateItemsGridLayout, so a fragment made with another constructor reaches the
        /// template builder with null.
        /// </summary>
        private readonly ITemplateItemsLayout _templateItemLayout;
        /// <summary>
        /// Assigned in OnCreateView. Every cell builder takes its Context from this inflater, so
        /// GetItemView depends on OnCreateView having run first.
        /// </summary>
        private MvxSimpleLayoutInflater _inflater;

        /// <summary>
        /// The container given to OnCreateView. TemplateWidth and TemplateHeight read it directly,
        /// so they rely on a container having been supplied.
        /// </summary>
        private ViewGroup _parent;

        private IFontManager<Typeface> _fontManager;
        /// <summary>
        /// The root view that OnCreateView returns. It is recoloured when ApplicationAttributes
        /// changes and is disposed and nulled in Dispose.
        /// </summary>
        private ViewGroup _gridViewLayoutView;
        private EmptyChannelFrameControl _emptyChannelView;
        private ICrashReportService _reportCrash;

        /// <summary>
        /// Maps each built article cell to its item so UnitArticleContainerClick can find the item
        /// from the click sender. Every entry uses a freshly created cell as its key, so Add never
        /// sees a duplicate. DisposeActiveViews clears the map after removing the handlers.
        /// </summary>
        private readonly Dictionary<View, ActiveArticle> _activeArticleViews =
            new Dictionary<View, ActiveArticle>();

        /// <summary>
        /// Holds gallery cells for UnitPhotoContainerClick, under the same key and cleanup rules as
        /// the article map.
        /// </summary>
        private readonly Dictionary<View, ActiveGallery> _activePhotoViews =
            new Dictionary<View, ActiveGallery>();

        /// <summary>
        /// Holds video cells for UnitVideoContainerClick, under the same key and cleanup rules as
        /// the article map.
        /// </summary>
        private readonly Dictionary<View, ActiveVideo> _activeVideoViews =
            new Dictionary<View, ActiveVideo>();

        #endregion

        #region Constructors

        public MainCanvasFragmentPage(MainCanvasViewModel viewModel, ITemplateItemsLayout templateItemLayout)
        {
            _templateItemLayout = templateItemLayout;
            MainCanvasViewModel = viewModel;
        }

        /// <summary>
        /// Used by the Android runtime to wrap an existing Java object. It sets nothing, so
        /// OnCreateView must load the view model itself.
        /// </summary>
        protected MainCanvasFragmentPage(IntPtr javaReference, JniHandleOwnership transfer) { }
        
        /// <summary>
        /// Lets Android recreate the fragment after state is saved. The view model is then loaded
        /// in OnCreateView.
        /// </summary>
        public MainCanvasFragmentPage() { }

        #endregion
        #region properties

        public MainCanvasViewModel MainCanvasViewModel { get; set; }

        /// <summary>
        /// Resolved lazily through Mvx.TryResolve. If no service is registered, the field stays
        /// null, the property returns null, and the next access tries the resolve again.
        /// </summary>
        private ICrashReportService ReportCrash
        {
            get
            {
                if (_reportCrash == null)
                {
                    Mvx.TryResolve(out _reportCrash);                    
                }

                return _reportCrash;
            }
        }

        /// <summary>
        /// Built on first access through CreateMainCanvasEmptyChannel and cached afterwards, so
        /// that first access needs _inflater to be set already.
        /// </summary>
        private EmptyChannelFrameControl EmptyChannelView
        {
            get
            {
                if (_emptyChannelView == null)
                {
                    _emptyChannelView = (EmptyChannelFrameControl)CreateMainCanvasEmptyChannel();
                }
                return _emptyChannelView;
            }
        }

        #endregion
        #region Override Methods
        /// <summary>
        /// Runs Dispose(true) before the base call, so the click handlers and the view model
        /// subscription are removed while the fragment is still intact.
        /// </summary>
        public override void OnDestroy()
        {
            Dispose(true);
            base.OnDestroy();
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            // Saving instance state fails on fragments that don't declare a Default Constructor
            outState.PutString("saved_instance_bug", GetType().FullName);
            base.OnSaveInstanceState(outState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // If the app has not finished initialising, the fragment gets no view and nothing else
            // in this method runs.
            if (!App.Current.IsInitialized) return null;

            if (MainCanvasViewModel == null)
            {
                // This is the path taken when the fragment was created without a view model, for
                // example after the runtime recreated it.
                var viewModelLoader = Mvx.Resolve<IMvxViewModelLoader>();
                MainCanvasViewModel = (MainCanvasViewModel)viewModelLoader.LoadViewModel(
                        new MvxViewModelRequest(typeof(MainCanvasViewModel), null, null,
                        null), null);
            }

            try
            {
                Mvx.TryResolve(out _fontManager);

                // Removing the handler before adding it keeps exactly one subscription when
                // OnCreateView runs again for the same view model. Without this, each colour
                // change would be applied once per earlier call.
                MainCanvasViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
                MainCanvasViewModel.PropertyChanged += ViewModelOnPropertyChanged;

                _inflater = new MvxSimpleLayoutInflater(inflater);
                if (container == null)
                {
                    Logger.Debug("container is null");
                }

                _parent = container;

                if (container != null)
                {
                    // Clears the container's background so the grid's own colour, set below, is
                    // what shows.
                    container.SetBackgroundDrawable(null);

                    // Passes this fragment as the IViewBuilder, so the layout can read
                    // TemplateWidth and TemplateHeight from the container stored just above.
                    _gridViewLayoutView = TemplateViewBuilder.CreateTemplateLayout(inflater.Context, container, (ITemplateItemsGridLayout)_templateItemLayout, MainCanvasViewModel, this);
                }
                if (MainCanvasViewModel != null)
                {
                    // An empty BackgroundColor falls back to "#A4A4A4". If the value cannot be
                    // parsed, ParseColor throws and the catch below turns the grid white. With a
                    // null container the grid was never built, so the colour call throws, the
                    // catch skips its recolour, and the method returns null.
                    var appBackgroundColor = MainCanvasViewModel.ApplicationAttributes.General.GeneralAttrs.BackgroundColor != string.Empty ? MainCanvasViewModel.ApplicationAttributes.General.GeneralAttrs.BackgroundColor : "#A4A4A4";
                    _gridViewLayoutView.SetBackgroundColor(Color.ParseColor(appBackgroundColor));
                }
                else
                {
                    _gridViewLayoutView.SetBackgroundColor(Color.White);
                }

            }
            catch (Exception e)
            {
                if (_gridViewLayoutView != null) _gridViewLayoutView.SetBackgroundColor(Color.White);

                Logger.ErrorFormat("Problem occured during cell creation : {0}", e.StackTrace);
            }


            // Returns null when no container was given or when the layout build threw before
            // assigning the grid.
            return _gridViewLayoutView;
        }
        /// <summary>
        /// Reacts only to "ApplicationAttributes". Unlike OnCreateView, there is no fallback for an
        /// empty string here; a value that ParseColor rejects is ignored, and the previous colour
        /// stays.
        /// </summary>
        void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName.Equals("ApplicationAttributes"))
            {
                try
                {
                    if (_gridViewLayoutView != null)
                    {
                        var color = Android.Graphics.Color.ParseColor(MainCanvasViewModel.ApplicationAttributes.General.GeneralAttrs.BackgroundColor);
                        _gridViewLayoutView.SetBackgroundColor(color);
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// A null section yields the empty channel view, and an unknown section type yields a blank
        /// View. The article, widget, gallery and video builders can return null, either when the
        /// slot size is not positive or when the section's Item has the wrong type.
        /// </summary>
        public View GetItemView(Section section, ViewGroup.LayoutParams viewLayoutParams)
        {
            if (section == null) return CreateMainCanvasEmptyChannel();
            if (section is ArticleSection) return CreateMainCanvasUnit(section as ArticleSection, viewLayoutParams);
            // The caller gets a holder of the slot's size at once. The ad view is added to it on
            // the UI thread when the async ad lookup completes.
            if (section is AdsSection)
            {
                var adsHolder = new FrameLayout(_inflater.LayoutInflater.Context) { LayoutParameters = viewLayoutParams };
                CreateAdsSection(section as AdsSection, viewLayoutParams).ContinueWith(t =>
                {
                    // A faulted or canceled lookup, or a null result, leaves the holder empty.
                    if (t.Status == TaskStatus.RanToCompletion && t.Result != null) adsHolder.AddView(t.Result);
                }, TaskScheduler.FromCurrentSynchronizationContext());
                return adsHolder;
            }
            if (section is WidgetSection) return CreateWidgetSection(section as WidgetSection, viewLayoutParams);
            if (section is GallerySection) return CreateGallerySection(section as GallerySection, viewLayoutParams);
            if (section is VideoSection) return CreateVideoSection(section as VideoSection, viewLayoutParams);

            return new View(_inflater.LayoutInflater.Context);
        }

        private View CreateMainCanvasEmptyChannel()
        {
            // Builds the empty-channel view from the menu view model. This needs both _inflater
            // and MainCanvasViewModel to be set.
            return DroidViewUtilities.BuildEmptyChannelView(_inflater.LayoutInflater.Context, MainCanvasViewModel.MenuViewModel);
        }

        private View CreateMainCanvasUnit(ArticleSection articleSection, ViewGroup.LayoutParams viewLayoutParams)
        {
            // A zero or negative width or height means there is no slot to fill, so no cell is
            // built.
            if (viewLayoutParams.Width <= 0 || viewLayoutParams.Height <= 0)
            {
                return null;
            }

            var article = articleSection.Item as ActiveArticle;
            if (article == null)
            {
                // The section says article but carries a different item. The mismatch is reported
                // and no view is returned.
                SendToCrashReportService(articleSection);
                return null;
            }

            // The tag checks run in a fixed order: D, then B, then Q. A tag listed in both
            // PACKAGE_D and PACKAGE_B therefore gets a D cell.
            if (AttributesStrings.PACKAGE_D.Contains(articleSection.Tag))
            {
                return CreatePackageDUnit(articleSection, viewLayoutParams);
            }

            if (AttributesStrings.PACKAGE_B.Contains(articleSection.Tag))
            {
                return CreatePackageBUnit(articleSection, viewLayoutParams);
            }

            if (AttributesStrings.PACKAGE_Q.Contains(articleSection.Tag))
            {
                return CreatePackageQUnit(articleSection, viewLayoutParams);
            }

            // Lower-casing makes the check ignore case, so "Full" or "FULL" also selects the
            // image-browse cell.
            if (articleSection.Attributes.ImagePosition.ToLower() == "full")
            {
                return CreateImageBrowseUnit(articleSection, viewLayoutParams);
            }

            return CreateStandardMainCanvasUnit(articleSection, viewLayoutParams, article);
        }

        /// <summary>
        /// Picks the cell by grid size. H=1 with W=2 gives the medium horizontal cell; any H above
        /// 1 with W of at least 1 gives the vertical cell; everything else, such as 1x1, W=3 with
        /// H=1, or H=0, gives the small cell.
        /// </summary>
        private View CreatePackageBUnit(ArticleSection articleSection, ViewGroup.LayoutParams viewLayoutParams)
        {
            View packageBCell;

            if (articleSection.H == 1 && articleSection.W == 2)
            {
                packageBCell = new MediumHorizontalPackageBCell(_inflater.LayoutInflater.Context, articleSection, MainCanvasViewModel) { LayoutParameters = viewLayoutParams };
            }
            else if (articleSection.H > 1 && articleSection.W >= 1)
            {
                packageBCell = new VerticalPackageBCell(_inflater.LayoutInflater.Context, articleSection, MainCanvasViewModel) { LayoutParameters = viewLayoutParams };
            }
            else
            {
                packageBCell = new SmallPackageBCell(_inflater.LayoutInflater.Context, articleSection, MainCanvasViewModel) { LayoutParameters = viewLayoutParams };
            }

            ((ICellBuilder)packageBCell).Build();


            // The item is cast again here. CreateMainCanvasUnit has already rejected non-article
            // items, so the stored value is never null.
            _activeArticleViews.Add(packageBCell, articleSection.Item as ActiveArticle);
            packageBCell.Click += UnitArticleContainerClick;

            return packageBCell;
        }

        /// <summary>
        /// Any H above 1 gives the large cell whatever the width, and exactly 1x1 gives the small
        /// cell. Everything else, such as W=2 or W=3 with H=1, gives the medium cell. Each cell
        /// also receives the font manager resolved in OnCreateView.
        /// </summary>
        private View CreatePackageDUnit(ArticleSection articleSection, ViewGroup.LayoutParams viewLayoutParams)
        {
            var article = articleSection.Item as ActiveArticle;

            View packageDCell;

            if (articleSection.H > 1)
            {
                packageDCell = new LargePackageDCell(_inflater.LayoutInflater.Context, articleSection, MainCanvasViewModel, _fontManager) { LayoutParameters = viewLayoutParams };
                ((LargePackageDCell)packageDCell).Build();
            }
            else if (articleSection.W == 1 && articleSection.H == 1)
            {
                packageDCell = new SmallCellPackageD(_inflater.LayoutInflater.Context, articleSection, MainCanvasViewModel, _fontManager) { LayoutParameters = viewLayoutParams };
                ((SmallCellPackageD)packageDCell).Build();
            }
            else
            {
                packageDCell = new MediumPackageDCell(_inflater.LayoutInflater.Context, articleSection, MainCanvasViewModel, _fontManager) { LayoutParameters = viewLayoutParams };
                ((MediumPackageDCell)packageDCell).Build();
            }


            _activeArticleViews.Add(packageDCell, article);
            packageDCell.Click += UnitArticleContainerClick;

            return packageDCell;
        }

        /// <summary>
        /// Uses the same size rule as package D (H above 1 is large, 1x1 is small, anything else is
        /// medium), but without the font manager.
        /// </summary>
        private View CreatePackageQUnit(ArticleSection articleSection, ViewGroup.LayoutParams viewLayoutParams)
        {
            var article = articleSection.Item as ActiveArticle;

            View packageQCell;

            if (articleSection.H > 1)
            {
                packageQCell = new LargePackageQCell(_inflater.LayoutInflater.Context, articleSection, MainCanvasViewModel) { LayoutParameters = viewLayoutParams };
                ((LargePackageQCell)packageQCell).Build();
            }
            else if (articleSection.W == 1 && articleSection.H == 1)
            {
                packageQCell = new SmallPackageQCell(_inflater.LayoutInflater.Context, articleSection, MainCanvasViewModel) { LayoutParameters = viewLayoutParams };
                ((SmallPackageQCell)packageQCell).Build();
            }
            else
            {
                packageQCell = new MediumPackageQCell(_inflater.LayoutInflater.Context, articleSection, MainCanvasViewModel) { LayoutParameters = viewLayoutParams };
                ((MediumPackageQCell)packageQCell).Build();
            }

            _activeArticleViews.Add(packageQCell, article);
            packageQCell.Click += UnitArticleContainerClick;

            return packageQCell;
        }

        private View CreateImageBrowseUnit(ArticleSection articleSection, ViewGroup.LayoutParams viewLayoutParams)
        {
            var cell = new ImageBrowseArticleCell(_inflater.LayoutInflater.Context, articleSection, MainCanvasViewModel) { LayoutParameters = viewLayoutParams };
            ((ICellBuilder)cell).Build();

            var article = articleSection.Item as ActiveArticle;
            // ParseColor throws on a value it cannot parse. Nothing here catches it, so the
            // exception reaches GetItemView's caller.
            var color = Android.Graphics.Color.ParseColor(articleSection.Attributes.BackgroundColor);

            var border = cell.Context.Resources.GetDrawable(Resource.Drawable.main_canvas_item_border);

            cell.SetPadding(0, 0, 0, 0);
            // LayerDrawable draws its layers in array order, so the colour layer is drawn on top
            // of the border drawable.
            cell.SetBackgroundDrawable(new LayerDrawable(new Drawable[]{
                border,
                new ColorDrawable(color)}));

            _activeArticleViews.Add(cell, article);
            cell.Click += UnitArticleContainerClick;

            return cell;
        }

        private View CreateStandardMainCanvasUnit(ArticleSection articleSection, ViewGroup.LayoutParams viewLayoutParams, ActiveArticle article)
        {
            var cell = new ArticleCell(_inflater.LayoutInflater.Context, articleSection, MainCanvasViewModel) { LayoutParameters = viewLayoutParams };
            cell.Build();

            var converter = new TextColorValueConverter();
            // The colour goes through TextColorValueConverter instead of ParseColor. The
            // converter's result is cast straight to Color.
            cell.SetBackgroundColor((Color)converter.Convert(articleSection.Attributes.BackgroundColor, null, null, null));

            _activeArticleViews.Add(cell, article);
            cell.Click += UnitArticleContainerClick;

            return cell;
        }

        /// <summary>
        /// Looks up the clicked view in the article map. A view that was never registered, or one
        /// whose entry is null, is ignored.
        /// </summary>
        private void UnitArticleContainerClick(object sender, EventArgs e)
        {
            var view = sender as View;
            if (view == null) return;

            ActiveArticle activeArticle;
            if (_activeArticleViews.TryGetValue(view, out activeArticle) && activeArticle != null)
            {
                activeArticle.ClickCommand.Execute();
            }
        }

        private View CreateWidgetSection(WidgetSection widgetSection, ViewGroup.LayoutParams viewLayoutParams)
        {
            // The wrapper is bound to the widget section using the fragment's own layout resource.
            var wrapper = new MvxListItemView(_inflater.LayoutInflater.Context, _inflater, widgetSection, Resource.Layout.MainCanvasFragmentPage) { LayoutParameters = viewLayoutParams };

            var wp = new LinearLayout(wrapper.Context) { LayoutParameters = viewLayoutParams };

            var activeWidget = widgetSection.Item as ActiveWidget;
            if (activeWidget == null)
            {
                SendToCrashReportService(widgetSection);
                // The wrapper built above is discarded when the item is not an ActiveWidget.
                // Widget cells get no click handler and no dictionary entry.
                return null;
            }

            var icon = new UrlImageFrameControl(wrapper.Context);
            icon.SetScaleType(ImageView.ScaleType.FitXy);
            // Sizes the icon to the full slot, so FitXy stretches the image to those exact pixels.
            icon.LayoutParameters = new LinearLayout.LayoutParams(viewLayoutParams.Width, viewLayoutParams.Height);
            icon.ImageUrl = activeWidget.TheItem.Icon;

            wp.AddView(icon);
            wrapper.AddView(wp);

            return wrapper;
        }

        /// <summary>
        /// Uses the same guards as article cells: a non-positive size returns null, and a
        /// mismatched item is reported and returns null.
        /// </summary>
        private View CreateGallerySection(GallerySection gallerySection, ViewGroup.LayoutParams viewLayoutParams)
        {
            if (viewLayoutParams.Width <= 0 || viewLayoutParams.Height <= 0)
            {
                return null;
            }

            var gallery = gallerySection.Item as ActiveGallery;
            if (gallery == null)
            {
                SendToCrashReportService(gallerySection);
                return null;
            }

            var galleryCell = new GalleryCell(_inflater.LayoutInflater.Context, gallerySection, MainCanvasViewModel) { LayoutParameters = viewLayoutParams };
            galleryCell.Build();


            _activePhotoViews.Add(galleryCell, gallery);
            galleryCell.Click += UnitPhotoContainerClick;

            return galleryCell;
        }

        /// <summary>
        /// Runs the gallery's ClickCommand for a registered gallery cell and ignores any other
        /// sender.
        /// </summary>
        private void UnitPhotoContainerClick(object sender, EventArgs e)
        {
            var view = sender as View;
            if (view == null) return;

            ActiveGallery activeGallery;
            if (_activePhotoViews.TryGetValue(view, out activeGallery) && activeGallery != null)
            {
                activeGallery.ClickCommand.Execute();
            }
        }

        private View CreateVideoSection(VideoSection videoSection, ViewGroup.LayoutParams viewLayoutParams)
        {
            if (viewLayoutParams.Width <= 0 || viewLayoutParams.Height <= 0)
            {
                return null;
            }

            var video = videoSection.Item as ActiveVideo;
            if (video == null)
            {
                SendToCrashReportService(videoSection);
                return null;
            }

            var videoCell = new VideoCell(_inflater.LayoutInflater.Context, videoSection, MainCanvasViewModel) { LayoutParameters = viewLayoutParams };
            videoCell.Build();


            _activeVideoViews.Add(videoCell, video);
            videoCell.Click += UnitVideoContainerClick;

            return videoCell;
        }

        /// <summary>
        /// Runs the video's ClickCommand for a registered video cell and ignores any other sender.
        /// </summary>
        private void UnitVideoContainerClick(object sender, EventArgs e)
        {
            var view = sender as View;
            if (view == null) return;

            ActiveVideo activeVideo;
            if (_activeVideoViews.TryGetValue(view, out activeVideo) && activeVideo != null)
            {
                activeVideo.ClickCommand.Execute();
            }
        }

        /// <summary>
        /// With a null banner, the wrapper is returned empty, because the inner layout is only
        /// added when there is an icon.
        /// </summary>
        private View GetHouseBannerView(AdsSection adsSection, HouseAdBanner houseAdBanner, ViewGroup.LayoutParams viewLayoutParams)
        {
            var wrapper = new MvxListItemView(_inflater.LayoutInflater.Context, _inflater, adsSection, Resource.Layout.MainCanvasFragmentPage) { LayoutParameters = viewLayoutParams };
            var wp = new LinearLayout(wrapper.Context) { LayoutParameters = viewLayoutParams };
            if (houseAdBanner == null)
            {
                return wrapper;
            }

            var icon = new UrlImageFrameControl(wrapper.Context);
            icon.SetScaleType(ImageView.ScaleType.FitXy);
            icon.LayoutParameters = new LinearLayout.LayoutParams(viewLayoutParams.Width, viewLayoutParams.Height);
            icon.ImageUrl = houseAdBanner.Icon;
            wp.AddView(icon);

            wrapper.AddView(wp);

            return wrapper;
        }

        /// <summary>
        /// The inner layout is created before the await, on the calling thread, and the await
        /// resumes on the captured context. When no banner is present, the lookup returns null, or
        /// it returns something that is neither a HouseAdBanner nor a View, the empty slot-sized
        /// layout is returned. A HouseAdBanner result returns a separate wrapper instead of this
        /// layout.
        /// </summary>
        private async Task<View> CreateAdsSection(AdsSection adsSection, ViewGroup.LayoutParams viewLayoutParams)
        {
            var wp = new LinearLayout(_inflater.LayoutInflater.Context) { LayoutParameters = viewLayoutParams };

            var activeBanner = adsSection.Item as ActiveBanner;

            if (activeBanner != null && activeBanner.TheItem != null)
            {
                //if the ads has failed to load we will try and display a house ad
                View child = null;
                var houseAdView = await activeBanner.TheItem.GetBannerView(adsSection.Attributes);
                if (houseAdView == null)
                {
                    return wp;
                }

                if (houseAdView is HouseAdBanner)
                {
                    return GetHouseBannerView(adsSection, houseAdView as HouseAdBanner, viewLayoutParams);
                }

                if (houseAdView is View)
                    child = houseAdView as View;

                if (child != null)
                {
                    wp.AddView(child);
                }
            }


            return wp;
        }
        #endregion
       
        #region IViewBuilder implementation

        public int TemplateWidth
        {
            get
            {
                // Width is 0 until the container's first layout pass, so the measured width is
                // used instead. For example, a container measured at 1080 but not yet laid out
                // reports 1080. If it is neither measured nor laid out, the result is 0.
                return _parent.Width == 0 ? _parent.MeasuredWidth : _parent.Width;
            }
        }

        public int TemplateHeight
        {
            get
            {
                // Uses the same fallback as TemplateWidth: the measured height is used while the
                // laid-out height is still 0.
                return _parent.Height == 0 ? _parent.MeasuredHeight : _parent.Height;
            }
        }

        #endregion

        /// <summary>
        /// Each handler is removed before its map is cleared, so the cells stop calling into this
        /// fragment and the items are released. The views themselves are not disposed here.
        /// </summary>
        private void DisposeActiveViews()
        {
            foreach (var article in _activeArticleViews)
            {
                var view = article.Key;
                if (view == null) continue;
                view.Click -= UnitArticleContainerClick;

            }
            _activeArticleViews.Clear();

            foreach (var gallery in _activePhotoViews)
            {
                var view = gallery.Key;
                if (view == null) continue;
                view.Click -= UnitPhotoContainerClick;
            }
            _activePhotoViews.Clear();

            foreach (var video in _activeVideoViews)
            {
                var view = video.Key;
                if (view == null) continue;
                view.Click -= UnitVideoContainerClick;
            }
            _activeVideoViews.Clear();
        }

        /// <summary>
        /// The message is always logged. It is sent only when a crash report service resolves, and
        /// it is tagged with CONTENT_ALLOCATION_TAG.
        /// </summary>
        protected void SendToCrashReportService(Section section)
        {
            var errorMessage = "Section type and item are not matching, section type: " + section.GetType();
            errorMessage += "section.Item type: " + ((section.Item != null) ? section.Item.GetType().ToString() : "null");

            Logger.Error(errorMessage);

            if (ReportCrash == null) return;

            ReportCrash.Send(
                new Exception(errorMessage),
                new List<string>
                {
                    AttributesStrings.CONTENT_ALLOCATION_TAG
                }
            );
        }

        #region Public Methods

        /// <summary>
        /// Exceptions from unhooking the handlers are swallowed so that the grid is still disposed.
        /// A second call finds the maps empty and the grid null, so the grid is disposed only once.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (MainCanvasViewModel != null)
                    {
                        MainCanvasViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
                    }
                    DisposeActiveViews();
                }
                catch { }

                if (_gridViewLayoutView != null)
                {
                    _gridViewLayoutView.Dispose();
                    _gridViewLayoutView = null;
                }
            }

            // Dispose of the Java side bits.
            base.Dispose(disposing);
        }

        #endregion
    }
}
