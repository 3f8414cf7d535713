namespace Evtevel.Plugin.ImageProcessing
{
	/// <summary>
	/// A portable rectangle in pixels: the crop area IImageProcess works out.
	/// </summary>
	public class DrawingRectangle
	{
		public DrawingRectangle ()
		{
		}

		public DrawingRectangle (int x, int y, int width, int height)
		{
			X = x;
			Y = y;
			Width = width;
			Height = height;
		}

		public int X { get; set; }
		public int Y { get; set; }
		public int Width { get; set; }
		public int Height { get; set; }
	}

	/// <summary>
	/// A portable width and height in pixels.
	/// </summary>
	public class DrawingSize
	{
		public DrawingSize (int width, int height)
		{
			Width = width;
			Height = height;
		}

		public int Width { get; private set; }
		public int Height { get; private set; }
	}

	/// <summary>
	/// A portable point in pixels.
	/// </summary>
	public class DrawingPoint
	{
		public int X { get; set; }
		public int Y { get; set; }
	}
}
