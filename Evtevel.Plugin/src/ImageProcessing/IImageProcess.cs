/*
 * Declares image helpers over an image type T: reading size and a sampling ratio from raw bytes,
 * cropping, and fitting a rectangle around a center point.
 */
namespace Evtevel.Plugin.ImageProcessing
{
	public interface IImageProcess<T>
	{
		int GetDesiredSamplingRatio (byte[] imageInBytes, int desiredWidth, int desiredHeight);
		T CropImage (T image, int x, int y, int width, int height);
		DrawingRectangle CalculateImageRect (DrawingPoint center, int imageWidth, int imageHeight, int requiredWidth, int requiredHeight);
		DrawingSize GetImageSize (byte[] imageInBytes);
	}
}
