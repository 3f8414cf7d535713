/*
 * Pairs a gallery item with a menu view model. The constructor sets both once, and neither is
 * checked for null.
 */
using Android.Widget;
using Evtevel.Core.ViewModels;

namespace LorleTo.Controls.Mobile
{
    class MobileGalleryItemSection
    {
        #region Properties

        public MenuViewModel ViewModel { get; private set; }

        public ActiveGallery Gallery { get; private set; }

        #endregion

        #region Methods

        public MobileGalleryItemSection(ActiveGallery activeArticle, MenuViewModel viewModel)
        {
            this.Gallery = activeArticle;
            this.ViewModel = viewModel;
        }
        
        #endregion
	}
}
