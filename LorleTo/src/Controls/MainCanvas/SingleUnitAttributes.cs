/*
 * Holds the layout settings for one unit view as settable properties with no logic. These are
 * template enum choices for view type, positions and kinds, plus an image flag, a font name and
 * title line bounds.
 */
using Synolor.Core.Templates;

namespace LorleTo.Controls.MainCanvas {
	class SingleUnitAttributes {

		public SingleUnitViewType ViewType { get; set; }
		public CategoryLayoutPosition CategoryLayoutPosition { get; set; }
		public CategoryImagePosition CategoryImagePosition { get; set; }
		public ImagePosition ImagePosition { get; set; }
		public CaptionPosition CaptionPosition { get; set; }
		public CaptionType CaptionType {get;set;}
		public CategoryType CategoryType { get; set; }
		public CategoryMetaType CategoryMetaType { get; set; }
		public CategoryTextPosition CategoryTextPosition { get; set; }
		public ImageBorderType ImageBorderType { get; set; }
		public CategoryContainerPosition CategoryContainerPosition { get; set; }
		public bool HasImage {get;set;}
		public string FontType { get; set; }
		/// <summary>
		/// Nothing here keeps TitleMinLines at or below TitleMaxLines.
		/// </summary>
		public int TitleMaxLines { get; set; }
		public int TitleMinLines { get; set; }

	}


}
