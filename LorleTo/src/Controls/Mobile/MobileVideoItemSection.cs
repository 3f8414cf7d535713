/*
 * Pairs a video item with a menu view model. The constructor sets both once, and neither is
 * checked for null.
 */
using Android.Widget;
using Evtevel.Core.ViewModels;

namespace LorleTo.Controls.Mobile
{
    class MobileVideoItemSection
    {
        #region Properties

        public MenuViewModel ViewModel { get; private set; }

        public ActiveVideo Video { get; private set; }

        #endregion

        #region Methods

        public MobileVideoItemSection(ActiveVideo activeVideo, MenuViewModel viewModel)
        {
            this.Video = activeVideo;
            this.ViewModel = viewModel;
        }
        
        #endregion
	}
}
