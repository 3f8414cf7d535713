using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Platform;
using Evtevel.Plugin.Droid.DownloadCache;
using LorleTo.Utilities;

namespace LorleTo.Controls
{
    /// <summary>
    /// The image view of the gallery pages and thumbnails. Unlike UrlImageFrameControl, which
    /// crops every picture to fill its frame, it keeps the whole picture: the bitmap is scaled to
    /// fit inside the view and the view's scale type places it. Gallery pictures are not put in
    /// the shared bitmap cache.
    /// </summary>
    public class GalleryUrlImageControl : UrlImageFrameControl
    {
        public GalleryUrlImageControl(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public GalleryUrlImageControl(Context context)
            : base(context)
        {
        }

        public GalleryUrlImageControl(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public GalleryUrlImageControl(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        protected override async void ImageHelperOnImageChanged(object sender, MvxValueEventArgs<MvxImageInfo> mvxValueEventArgs)
        {
            try
            {
                // A response for another URL is stale: the view was given a new one meanwhile.
                if (mvxValueEventArgs == null || mvxValueEventArgs.Value == null ||
                    mvxValueEventArgs.Value.Url != ImageUrl || mvxValueEventArgs.Value.Bytes == null)
                {
                    return;
                }
                int width = Width;
                int height = Height;
                var unscaledBitmap = await ScalingUtilities.DecodeByteArrayAsync(mvxValueEventArgs.Value.Bytes, width, height, ScalingUtilities.ScalingLogic.Fit);
                if (unscaledBitmap == null)
                {
                    return;
                }

                var result = await Task.Run(() =>
                {
                    try
                    {
                        return ScalingUtilities.CreateScaledBitmap(unscaledBitmap, width, height, ScalingUtilities.ScalingLogic.Fit);
                    }
                    catch (Java.Lang.OutOfMemoryError e)
                    {
                        // The decoded bitmap is already sampled down near the view size, so it
                        // is shown unscaled rather than not at all.
                        Logger.ErrorFormat("Gallery image scaling failed : {0}", e.StackTrace);
                        return unscaledBitmap;
                    }
                });

                // The URL may have changed while decoding; only the current picture is shown.
                if (mvxValueEventArgs.Value.Url != ImageUrl)
                {
                    return;
                }
                if (ShouldLoad)
                {
                    SetImageBitmap(result);
                    StartImageAnimation();
                    IsImageLoaded = true;
                }
            }
            catch (Exception e)
            {
                Logger.ErrorFormat("GalleryUrlImageControl ImageHelperOnImageChanged Error: {0}", e);
            }
        }
    }
}
