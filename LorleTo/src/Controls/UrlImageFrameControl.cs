/*
 * An ImageView that shows a remote image cropped and scaled to the view's own size. Setting
 * ImageArticle or ImageUrl stores a URL, rewritten for the view width when an article is set, and
 * LoadImage clears the current picture. LoadImage then either takes a ready bitmap from an LRU
 * cache keyed by URL, width and height, or hands the URL to the MvvmCross image helper. The
 * helper's ImageChanged event delivers bytes, which are decoded, crop-scaled off the UI thread,
 * optionally cached, and shown with a fade-in unless the URL changed meanwhile or ShouldLoad is
 * false. Every constructor calls SetAnimation and then InitImageHelper, and size changes reload
 * because both the URL and the cache key depend on the dimensions.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Platform;
using Evtevel.Plugin.Logger;
using Evtevel.Core.Models;
using LorleTo.Utilities;
using Evtevel.Plugin.Droid.DownloadCache;
using Evtevel.Plugin.ImageProcessing;

namespace LorleTo.Controls
{

    [Register("evtevel.droid.controls.UrlImageFrameControl")]
    public class UrlImageFrameControl : ImageView
    {
        protected const int BitmapsCreatedGCThreshold = 100;
        protected static readonly ILog Logger = LogManager.GetLogger("UrlImageFrameControl");
        protected static int InstanceCounterBeforeGC = 0;
        protected IMvxImageHelper<MvxImageInfo> ImageHelper;
        protected IImageProcess<Bitmap> ImageProcess;

        protected LorleTo.Utilities.ILruCache<string, Bitmap> ImageCache;

        private Article _imageArticle;

        /// <summary>
        /// Holds the possibly size-rewritten URL, and ImageChanged results are matched against it.
        /// </summary>
        private string _imageUrl;
        /// <summary>
        /// False unless set by the useCache constructor or SetUseCach; it controls only whether
        /// scaled bitmaps are Put, since LoadImage reads the cache either way.
        /// </summary>
        private bool _useCache;
        private readonly Context _context;

        private ScaleType _scaleType;
        private Animation _anim;
        private const int ANIMATION_DURATION = 300;

        /// <summary>
        /// Reset to false at the start of each LoadImage and set true only when SetImage shows a
        /// bitmap.
        /// </summary>
        public bool IsImageLoaded;
        /// <summary>
        /// When false, finished bitmaps are still decoded and cached but dropped in SetImage.
        /// </summary>
        public bool ShouldLoad = true;

        /// <summary>
        /// Used by Resource Managers as a default constructor
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="transfer"></param>
        public UrlImageFrameControl(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
            : base(handle, transfer)
        {
            _context = Context;
            SetAnimation();
            InitImageHelper();
        }

        /// <summary>
        /// Basic constructor
        /// </summary>
        /// <param name="context"></param>
        public UrlImageFrameControl(Context context)
            : base(context)
        {
            _context = context;
            SetAnimation();
            InitImageHelper();
        }

        /// <summary>
        /// Constructor which excepts the use chache flag
        /// </summary>
        /// <param name="context"></param>
        /// <param name="useCache"></param>
        public UrlImageFrameControl(Context context, bool useCache)
            : base(context)
        {
            _useCache = useCache;
            _context = context;
            SetAnimation();
            InitImageHelper();
        }

        /// <summary>
        /// Constructor used when the LayoutManager inflate the xml
        /// </summary>
        /// <param name="context"></param>
        /// <param name="attrs"></param>
        public UrlImageFrameControl(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            _context = context;
            SetAnimation();
            InitImageHelper();
        }

        /// <summary>
        /// Constructor used when the LayoutManager inflate the xml
        /// </summary>
        /// <param name="context"></param>
        /// <param name="attrs"></param>
        /// <param name="defStyle"></param>
        public UrlImageFrameControl(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            _context = context;
            SetAnimation();
            InitImageHelper();
        }

        private int WidthDp{ get { return (int)(Synolor.Droid.DroidUtils.ConvertPixelsToDp() * Width); } }
        private int HeightDp { get { return (int)(Synolor.Droid.DroidUtils.ConvertPixelsToDp() * Height); } }

        public Article ImageArticle 
        {
            get { return _imageArticle; }
            set
            {
                // A reference comparison, so assigning the same article again does nothing, and
                // the field is set before ImageUrl so the setter sees the new article when
                // rewriting for width.
                if (_imageArticle != value)
                {
                    _imageArticle = value;
                    ImageUrl = _imageArticle != null
                                      ? _imageArticle.ImageUrl : string.Empty;
                }
            }
        }

        public float CenterX { get; set; }
        public float CenterY { get; set; }

        protected void SetAnimation()
        {
            // define alpha animation
            _anim = new AlphaAnimation(0f, 1f);
            _anim.Duration = ANIMATION_DURATION;
        }

        protected void StartImageAnimation()
        {
            // _anim is always an AlphaAnimation here, so each call builds a fresh 0-to-1 fade of
            // 300 ms before starting it.
            if (_anim is AlphaAnimation)
            {
                SetAnimation();
            }
            this.StartAnimation(_anim);
        }

        /// <summary>
        /// Routing the Java finalizer through Dispose(true) detaches the ImageChanged handler even
        /// when the managed side never disposes the view.
        /// </summary>
        protected override void JavaFinalize()
        {
            Dispose(true);
            base.JavaFinalize();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && ImageHelper != null)
            {
                // The handler is unsubscribed before the helper is disposed, so no further results
                // reach this view.
                ImageHelper.ImageChanged -= ImageHelperOnImageChanged;
                ImageHelper.Dispose();
            }

            base.Dispose(disposing);
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            if (ImageArticle != null)
            {
                // Re-setting the URL recomputes the width-specific address, and the setter reloads
                // by itself if the address changed.
                ImageUrl = ImageArticle.ImageUrl;
                // This is true only on the first layout from zero height to a nonzero size, and it
                // loads explicitly because the URL may not have changed; oldh is tested twice, so
                // it reduces to oldh == 0, w > 0 and h > 0.
                if ((oldh == 0 && w > 0) && (oldh == 0 && h > 0))
                {
                    LoadImage();
                }
            }
            else
            {
                // Without an article every size change reloads, because the cache key includes
                // Width and Height.
                LoadImage();
            }
        }

        public string ImageUrl
        {
            get { return _imageUrl; }
            set
            {
                string imageUrl = value;
                // Before layout Width is 0 and the raw value is kept; OnSizeChanged sets it again
                // once the view has a size.
                if ((ImageArticle != null) && (Width > 0))
                {
                    imageUrl = Evtevel.Core.Helper.ImageHelper.GetImageSizeUrl(ImageArticle, Width, value);
                }

                // An equal URL causes no reload, which keeps repeated assignments cheap.
                if (_imageUrl != imageUrl)
                {
                    _imageUrl = imageUrl;
                    LoadImage();
                }
            }
        }

        public Boolean IsVisble { get; set; }

        public void LoadImage()
        {
            IsImageLoaded = false;
            // The old drawable is detached and cleared first, so the previous image does not stay
            // visible while the new one loads.
            if (Drawable != null)
            {
                Drawable.SetCallback(null);
                SetImageDrawable(null);
            }
            // With no size or no URL the view stays empty until OnSizeChanged or a new URL calls
            // this again.
            if (!(Width == 0 || Height == 0) && !string.IsNullOrEmpty(ImageUrl))
            {
                // This branch only logs; it does not change loading.
                if (ImageUrl.Contains("pbcsi.dll"))
                {
                    var appId = _context.ApplicationContext.GetString(Resource.Integer.app_id);
                    Logger.InfoFormat("Image url : {0} , app ID : {1}", ImageUrl, appId);
                }
                // The cache is checked whatever _useCache says, and a hit is shown at once without
                // involving the helper.
                var scaledBmp = ImageCache.Get(ImageUrl+Width+Height);
                if (scaledBmp != null)
                {
                    SetImage(scaledBmp);
                    return;
                }
                
                // Assigning the URL starts the helper's fetch, and the bytes come back through
                // ImageHelperOnImageChanged.
                ImageHelper.ImageUrl = ImageUrl;
            }
        }

        public void SetUseCach(bool useCache)
        {
            _useCache = useCache;
        }

        /// <summary>
        /// Greys the picture out for read articles (see DroidViewUtilities.SetImageSaturation).
        /// </summary>
        public void SetImageSaturation(float saturationLevel)
        {
            DroidViewUtilities.SetImageSaturation(this, saturationLevel);
        }

        private void InitImageHelper()
        {
            IsVisble = false;
            Mvx.TryResolve(out ImageHelper);
            ImageHelper.ImageChanged += ImageHelperOnImageChanged;

            ImageCache = Mvx.Resolve<ILruCache<string, Bitmap>>();
        }

        /// <summary>
        /// Runs as async void, so the outer catch logs every exception instead of letting it
        /// escape; events with no value, no bytes, or a URL other than the current one are ignored.
        /// </summary>
        protected virtual async void ImageHelperOnImageChanged(object sender, MvxValueEventArgs<MvxImageInfo> mvxValueEventArgs)
        {
            try
            {
                if (mvxValueEventArgs == null || mvxValueEventArgs.Value == null ||
                    mvxValueEventArgs.Value.Url != _imageUrl || mvxValueEventArgs.Value.Bytes == null)
                {
                    return;
                }
                var data = mvxValueEventArgs.Value.Bytes;
                // Decoding uses the view's current Width and Height with crop logic, and a null
                // result ends the handler silently.
                var unscaledBitmap =  await ScalingUtilities.DecodeByteArrayAsync(data, Width, Height, ScalingUtilities.ScalingLogic.Crop);

                if (unscaledBitmap == null)
                    return;

                // Scaling runs on a worker thread; on OutOfMemoryError it forces a GC, empties the
                // whole bitmap cache and retries once, returning null if the retry also runs out
                // of memory.
                var result = await Task.Run(() =>
                    {
                        Bitmap scaledBmp = null;
                        try
                        {
                            scaledBmp = ScalingUtilities.CreateScaledBitmap(unscaledBitmap, Width, Height, ScalingUtilities.ScalingLogic.Crop);
                        }
                        catch (Java.Lang.OutOfMemoryError)
                        {
                            Logger.Error("Preforming GC frst try", "ImageHelperOnImageChanged");
                            try
                            {
                                GC.Collect();
                                Logger.Info("Scaling Image second try, clearing cached images.....", "ImageHelperOnImageChanged");
                                ImageCache.ClearAll();
                                scaledBmp = ScalingUtilities.CreateScaledBitmap(unscaledBitmap, Width, Height, ScalingUtilities.ScalingLogic.Crop);                            Logger.Info("Image scaling complete", "ImageHelperOnImageChanged");
                            }
                            catch (Java.Lang.OutOfMemoryError e)
                            {
                                Logger.ErrorFormat("Image scaling failed : ", e.StackTrace);
                                scaledBmp = null;
                            }
                        }
                        return scaledBmp;
                    });

                // The key uses Width and Height as they are now, which can differ from those used
                // by LoadImage if the view resized during decoding.
                if (_useCache && result != null)
                {
                    ImageCache.Put(mvxValueEventArgs.Value.Url+Width+Height, result);
                }
                else if (_useCache)
                {
                    Logger.DebugFormat("Failed loading image bitmap url:{0} width:{1} height:{2}", mvxValueEventArgs.Value.Url, Width, Height);
                }
                // The URL may have changed during the awaits, so a stale result is cached above
                // but not shown.
                if (mvxValueEventArgs.Value.Url != _imageUrl)
                {
                    return;
                }
                // A null result, after two failed scaling attempts, still reaches SetImage, which
                // sets a null bitmap and marks the image loaded.
                SetImage(result);
            }
            catch (Exception e)
            {
                Logger.ErrorFormat("ImageHelperOnImageChanged Error: {0}", e);
            }
        }

        

        private void SetImage(Bitmap scaledBitmap1)
        {
            if (ShouldLoad)
            {
                SetImageBitmap(scaledBitmap1);
                StartImageAnimation();
                IsImageLoaded = true;
            }
            else
            {
                Logger.Info("Image Bitmap discarded...", "SetImage");
            }
        }
    }
}
