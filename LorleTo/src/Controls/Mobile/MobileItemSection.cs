/*
 * Pairs an article item with a menu view model. The constructor sets both once, and neither is
 * checked for null.
 */
using Android.Widget;
using Evtevel.Core.ViewModels;

namespace LorleTo.Controls.Mobile
{
    class MobileItemSection
    {
        #region Properties

        public MenuViewModel ViewModel { get; private set; }

        public ActiveArticle Article { get; private set; }

        #endregion

        #region Methods

        public MobileItemSection (ActiveArticle activeArticle, MenuViewModel viewModel)
        {
            this.Article = activeArticle;
            this.ViewModel = viewModel;
        }
        
        #endregion
    }
}
