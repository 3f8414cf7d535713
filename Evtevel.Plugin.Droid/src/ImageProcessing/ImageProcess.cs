/*
 * Android Bitmap helpers. One computes the largest rectangle with the required aspect ratio that
 * fits in the image, centered on a point and clamped inside it. The others are a thin crop wrapper
 * and two header-only decodes that return the image size and a downsampling factor.
 */
using System;
using Android.Graphics;

namespace Evtevel.Plugin.ImageProcessing
{
	class ImageProcess : IImageProcess<Bitmap>
	{
		public DrawingRectangle CalculateImageRect(DrawingPoint center, int imageWidth, int imageHeight, int requiredWidth, int requiredHeight)
		{
			// Any zero dimension returns an empty rectangle instead of dividing by zero.
			if (imageWidth == 0 || imageHeight == 0 || requiredWidth == 0 || requiredHeight == 0)
			{
				return new DrawingRectangle();
			}

			double widthHeigthRatio = (double) imageWidth/imageHeight;
			double requiredWidthHeigthRatio = (double) requiredWidth/requiredHeight;

			if (widthHeigthRatio == requiredWidthHeigthRatio)
			{
				return new DrawingRectangle(0, 0, imageWidth, imageHeight);
			}
			
			var rect = new DrawingRectangle();
			// When the image is relatively taller than required, the full width is kept and the
			// height shrinks. For example, 100x200 (ratio 0.5) cropped to 1:1 gets height
			// 200*0.5/1 = 100. A wider image such as 400x200 keeps height 200 and gets width
			// 400*1/2 = 200.
			if (widthHeigthRatio < requiredWidthHeigthRatio)
			{
				rect.Width = imageWidth;
				rect.Height = (int) (imageHeight * widthHeigthRatio/requiredWidthHeigthRatio);
			}
			else
			{
				rect.Width = (int) (imageWidth * requiredWidthHeigthRatio / widthHeigthRatio);
				rect.Height = imageHeight;
			}

			// rect position
			rect.X = center.X - rect.Width/2;
			rect.Y = center.Y - rect.Height/2;

			// Centering can push the rectangle past an edge, so it is shifted back inside without
			// being resized.
			rect = CheckBoundaries(rect, imageWidth, imageHeight);
			return rect;
		}

		private static DrawingRectangle CheckBoundaries(DrawingRectangle rect, int imageWidth, int imageHeight)
		{
			if (rect.X < 0)
			{
				rect.X = 0;
			}
			if (rect.Y < 0)
			{
				rect.Y = 0;
			}

			// The width never exceeds imageWidth, so shifting left here cannot make X negative;
			// the same holds for Y.
			if (rect.X + rect.Width > imageWidth)
			{
				rect.X = imageWidth - rect.Width;
			}

			if (rect.Y + rect.Height > imageHeight)
			{
				rect.Y = imageHeight - rect.Height;
			}

			return rect;
		}
		
		public Bitmap CropImage(Bitmap image, int x, int y, int width, int height)
		{
			return Bitmap.CreateBitmap(image, x, y, width, height);
		}

		public DrawingSize GetImageSize(byte[] imageInBytes)
		{
			var bounds = new BitmapFactory.Options
			{
				InJustDecodeBounds = true
			};
			// InJustDecodeBounds fills OutWidth and OutHeight from the header without allocating
			// pixels.
			BitmapFactory.DecodeByteArray(imageInBytes, 0, imageInBytes.Length, bounds);
			
			return new DrawingSize(bounds.OutWidth, bounds.OutHeight);
		}

		public int GetDesiredSamplingRatio(byte[] imageInBytes, int desiredWidth, int desiredHeight)
		{
			var bounds = new BitmapFactory.Options
			{
				InJustDecodeBounds = true
			};

			BitmapFactory.DecodeByteArray(imageInBytes, 0, imageInBytes.Length, bounds);

			return CalculateInSampleSize(bounds, desiredWidth, desiredHeight);
		}

		/// <summary>
		///     Sets inSampleSize
		/// </summary>
		/// <param name="options">For getting image dimensions(outWidth, outHeight)</param>
		/// <param name="reqWidth">Required width</param>
		/// <param name="reqHeight">Required Height</param>
		/// <returns>Sampling ratio</returns>
		private static int CalculateInSampleSize(BitmapFactory.Options options, int reqWidth, int reqHeight)
		{
			int originalHeight = options.OutHeight;
			int originalWidth = options.OutWidth;

			int sampling = 1;

			if (originalHeight <= reqHeight && originalWidth <= reqWidth)
			{
				return sampling;
			}

			// For example, a 3000x2000 image with 1000x1000 requested gives a height ratio of 2
			// and a width ratio of 3. The smaller ratio, 2, is used, which downsamples less.
			var heightRatio = (int) Math.Round((double) originalHeight/reqHeight);
			var widthRatio = (int) Math.Round((double) originalWidth/reqWidth);

			// Download with min sampling between these two ratio
			sampling = heightRatio < widthRatio ? heightRatio : widthRatio;

			return sampling;
		}
	}
}
