/*
 * Holds per-cell layout settings that the list's view holders read in Initialize: image sizes,
 * padding and margins in pixels, the cell and annotation types, and a click command.
 */
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Synolor.Droid;

namespace LorleTo.Adapters
{
    public class ListItemAttributes
    {
        public ListItemAttributes()
        {
        }

        public IMvxCommand OnClickCommand { get; set; }

        /// <summary>
        /// Gallery and video holders use this as the exact width when measuring their title to size
        /// its gradient.
        /// </summary>
        public int Width { get; set; }

        public int SemiWidth { get; set; }

        public int ImageHeightSmall { get; set; }

        /// <summary>
        /// The phone holders compare this with a third of the screen width to choose the video
        /// icon.
        /// </summary>
        public int ImageWidthSmall { get; set; }

        public int ImageHeightLarge { get; set; }

        /// <summary>
        /// With ImageHeightLarge, this sets the gallery and video image size; it also decides which
        /// icon those tiles use.
        /// </summary>
        public int ImageWidthLarge { get; set; }

        public string ImagePosition { get; set; }

        public int HeadlineImageHeight { get; set; }

        public int HeadlineImageWidth { get; set; }

        public int ItemPaddingSides { get; set; }

        public int HeadlineImageWidthSmall { get; set; }

        public int ItemPaddingSidesSmall { get; set; }

        public int ItemPaddingBottom { get; set; }

        public int ItemPaddingBottomSmall { get; set; }

        /// <summary>
        /// Holders pad a cell with the full margin left and right and half of it top and bottom. A
        /// margin of 16 gives 16, 8, 16, 8, so two stacked cells are 16 apart. Odd values round
        /// down: 15 gives 7.
        /// </summary>
        public int CellMargin { get; set; }
        
        public int AnnotationWidth { get; set; }

        public int AnnotationWidthSmall { get; set; }

        public CellType CellType { get; set; }

        public AnnotationType AnnotationType { get; set; }

        public bool FullImageMode { get; set; }
        public double ImageSizeMaxFitFactor { get; set; }
    }
}
