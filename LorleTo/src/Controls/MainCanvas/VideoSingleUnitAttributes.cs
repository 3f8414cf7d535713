/*
 * Holds the image size, border type, title line limit and font type that VideoCell.InitAttributes
 * fills in for one tile.
 */
namespace LorleTo.Controls.MainCanvas
{
	class VideoSingleUnitAttributes
	{
		#region Properties

		public int ImageHeight { get; set; }

		public int ImageWidth { get; set; }

		public ImageBorderType ImageBorderType { get; set; }

		public int TitleMaxLines { get; set; }

		public string FontType { get; set; }

		#endregion
	}
}
