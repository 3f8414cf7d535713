/*
 * Decodes image bytes into Android bitmaps shrunk toward a target size, and rescales or
 * recompresses existing bitmaps. Decoding first reads only the image bounds and turns them into a
 * sample size with CalculateSampleSize. It then decodes at that sample size, raising it after each
 * OutOfMemoryError. CreateScaledBitmap asks CalculateSrcRect and CalculateDstRect for the source
 * area and output size that suit the chosen ScalingLogic. The async variants repeat the same steps
 * with awaited decode calls.
 */
using System.IO;
using System.Threading.Tasks;
using Android.Graphics;

namespace LorleTo.Utilities
{
    class ScalingUtilities
    {
        /// Utility function for decoding an image resource. The image resource will be decoded
        /// such that the resulting image will occupy an area on the screen that is as small or
        /// smaller than the specified dimensions. This is a very powerful method for loading an
        /// image from the resources since you can save a lot of memory by only keeping in memory
        /// the minimum required by your user interface and not the full sized image loaded from
        /// the resources.
        /// 
        /// Another powerful point about this method is that the loaded image will maintain its aspect ratio.
        public static Bitmap DecodeByteArray(byte[] data, int dstWidth, int dstHeight, ScalingLogic scalingLogic)
        {
            // With InJustDecodeBounds set, the decode only fills OutWidth and OutHeight and
            // allocates no pixels, so its return value is ignored.
            var options = new BitmapFactory.Options
                          {
                              InPurgeable = true,
                              InJustDecodeBounds = true
                          };
            BitmapFactory.DecodeByteArray(data, 0, data.Length, options);
            options.InJustDecodeBounds = false;
            options.InSampleSize = CalculateSampleSize(options.OutWidth, options.OutHeight, dstWidth, dstHeight, scalingLogic);

            // SafeDecodeByteArray builds fresh options, so only the computed sample size carries
            // over from this pass.
            Bitmap bitmap = SafeDecodeByteArray(data, options.InSampleSize, dstWidth, dstHeight, scalingLogic);
            return bitmap;
        }

        public static Bitmap SafeDecodeByteArray(byte[] imageInBytes, int minSampleSize, int dstWidth, int dstHeight, ScalingLogic scalingLogic)
        {
            var options = new BitmapFactory.Options
                          {
                              InPurgeable = true
                          };
            options.InSampleSize = minSampleSize;
            // Returns the result of the first attempt that does not throw OutOfMemoryError. Each
            // failure raises InSampleSize by one, so a start of 30 allows three attempts (30, 31,
            // 32) before null is returned.
            while (options.InSampleSize <= 32)
            {
                try
                {
                    var scaledBitmap = BitmapFactory.DecodeByteArray(imageInBytes, 0, imageInBytes.Length, options);
                    return scaledBitmap;
                }
                catch (Java.Lang.OutOfMemoryError)
                {
                }
                options.InSampleSize++;
            }
            return null;
        }

        public static async Task<Bitmap> DecodeByteArrayAsync(byte[] data, int dstWidth, int dstHeight, ScalingLogic scalingLogic)
        {
            var options = new BitmapFactory.Options
                          {
                              InPurgeable = true,
                              InJustDecodeBounds = true
                          };
            // Same bounds-only pass as DecodeByteArray; ConfigureAwait(false) lets the rest
            // continue without returning to the caller's synchronization context.
            await BitmapFactory.DecodeByteArrayAsync(data, 0, data.Length, options).ConfigureAwait(false);
            options.InJustDecodeBounds = false;
            options.InSampleSize = CalculateSampleSize(options.OutWidth, options.OutHeight, dstWidth, dstHeight, scalingLogic);

            Bitmap bitmap = await SafeDecodeByteArrayAsync(data, options.InSampleSize, dstWidth, dstHeight, scalingLogic).ConfigureAwait(false);
            return bitmap;
        }

        public static async Task<Bitmap> SafeDecodeByteArrayAsync(byte[] imageInBytes, int minSampleSize, int dstWidth, int dstHeight,
                                                                  ScalingLogic scalingLogic)
        {
            var options = new BitmapFactory.Options
                          {
                              InPurgeable = true
                          };
            options.InSampleSize = minSampleSize;
            // Same retry rule as SafeDecodeByteArray, with null after sample size 32 also fails.
            while (options.InSampleSize <= 32)
            {
                try
                {
                    var scaledBitmap = await BitmapFactory.DecodeByteArrayAsync(imageInBytes, 0, imageInBytes.Length, options).ConfigureAwait(false);
                    return scaledBitmap;
                }
                catch (Java.Lang.OutOfMemoryError)
                {
                }
                options.InSampleSize++;
            }
            return null;
        }

        public static async Task<Bitmap> CompressBitmap(Bitmap srcBitmap, int quality)
        {
            // Round-trips the bitmap through JPEG at the given quality, so the returned bitmap
            // carries JPEG loss and no alpha channel.
            MemoryStream msCompressed = new MemoryStream();
            await srcBitmap.CompressAsync(Bitmap.CompressFormat.Jpeg, quality, msCompressed);
            msCompressed.Close();
            // MemoryStream.ToArray still returns the written bytes after Close.
            var imageData = msCompressed.ToArray();
            var decodedBitmap = await BitmapFactory.DecodeByteArrayAsync(imageData, 0, imageData.Length, new BitmapFactory.Options { InPurgeable = true });
            return decodedBitmap;
        }

        /// <summary>
        /// Uses integer division on one axis. Fit divides on the axis where the source is
        /// relatively larger, so the whole image fits the target. Crop divides on the other axis,
        /// so the target stays covered. Example: a 4000x3000 source and an 800x800 target give
        /// srcAspect 1.33 &gt; 1, so Fit gives 4000/800 = 5 and Crop gives 3000/800 = 3. A source
        /// smaller than the target gives 0.
        /// </summary>
        public static int CalculateSampleSize(int srcWidth, int srcHeight, int dstWidth, int dstHeight, ScalingLogic scalingLogic)
        {
            if (scalingLogic == ScalingLogic.Fit)
            {
                float srcAspect = (float)srcWidth / (float)srcHeight;
                float dstAspect = (float)dstWidth / (float)dstHeight;

                return srcAspect > dstAspect ? srcWidth / dstWidth : srcHeight / dstHeight;
            }
            else
            {
                float srcAspect = (float)srcWidth / (float)srcHeight;
                float dstAspect = (float)dstWidth / (float)dstHeight;

                return srcAspect > dstAspect ? srcHeight / dstHeight : srcWidth / dstWidth;
            }
        }

        public static Bitmap CreateScaledBitmap(Bitmap unscaledBitmap, int dstWidth, int dstHeight, ScalingLogic scalingLogic)
        {
            // The source area and output size are computed separately; the canvas then stretches
            // srcRect into dstRect with bitmap filtering.
            Rect srcRect = CalculateSrcRect(unscaledBitmap.Width, unscaledBitmap.Height, dstWidth, dstHeight, scalingLogic);
            Rect dstRect = CalculateDstRect(unscaledBitmap.Width, unscaledBitmap.Height, dstWidth, dstHeight, scalingLogic);
            Bitmap scaledBitmap = Bitmap.CreateBitmap(dstRect.Width(), dstRect.Height(), Bitmap.Config.Argb8888);
            Canvas canvas = new Canvas(scaledBitmap);
            canvas.DrawBitmap(unscaledBitmap, srcRect, dstRect, new Paint(PaintFlags.FilterBitmap));

            return scaledBitmap;
        }

        /// <summary>
        /// Crop keeps the largest centered area of the source that has the target's aspect ratio
        /// and trims the excess sides. Example: a 4000x3000 source with an 800x800 target gives
        /// width 3000*1 = 3000 and left (4000-3000)/2 = 500, so the area is (500, 0, 3500, 3000).
        /// Fit keeps the whole source.
        /// </summary>
        public static Rect CalculateSrcRect(int srcWidth, int srcHeight, int dstWidth, int dstHeight, ScalingLogic scalingLogic)
        {
            if (scalingLogic == ScalingLogic.Crop)
            {
                float srcAspect = (float)srcWidth / (float)srcHeight;
                float dstAspect = (float)dstWidth / (float)dstHeight;

                if (srcAspect > dstAspect)
                {
                    int srcRectWidth = (int)(srcHeight * dstAspect);
                    int srcRectLeft = (srcWidth - srcRectWidth) / 2;
                    return new Rect(srcRectLeft, 0, srcRectLeft + srcRectWidth, srcHeight);
                }
                else
                {
                    int srcRectHeight = (int)(srcWidth / dstAspect);
                    int scrRectTop = (int)(srcHeight - srcRectHeight) / 2;
                    return new Rect(0, scrRectTop, srcWidth, scrRectTop + srcRectHeight);
                }
            }
            else
            {
                return new Rect(0, 0, srcWidth, srcHeight);
            }
        }

        /// <summary>
        /// Fit shrinks one output side to keep the source's aspect ratio. Example: a 4000x3000
        /// source with an 800x800 target gives (0, 0, 800, 600). Crop fills the whole target.
        /// </summary>
        public static Rect CalculateDstRect(int srcWidth, int srcHeight, int dstWidth, int dstHeight, ScalingLogic scalingLogic)
        {
            if (scalingLogic == ScalingLogic.Fit)
            {
                float srcAspect = (float)srcWidth / (float)srcHeight;
                float dstAspect = (float)dstWidth / (float)dstHeight;

                if (srcAspect > dstAspect)
                {
                    return new Rect(0, 0, dstWidth, (int)(dstWidth / srcAspect));
                }
                else
                {
                    return new Rect(0, 0, (int)(dstHeight * srcAspect), dstHeight);
                }
            }
            else
            {
                return new Rect(0, 0, dstWidth, dstHeight);
            }
        }

        /// <summary>
        /// Crop fills the target exactly and trims the source; Fit keeps the whole source and may
        /// produce a smaller output on one side.
        /// </summary>
        public enum ScalingLogic
        {
            Crop, Fit
        }
    }
}
