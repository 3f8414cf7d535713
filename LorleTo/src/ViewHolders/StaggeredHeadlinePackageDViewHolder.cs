/*
 * Headline variant of the large package D holder. It reuses all of that holder's binding and
 * changes only the container size.
 */
using Android.Views;
using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;
using LorleTo.Adapters;


namespace LorleTo.ViewHolders
{
    public class StaggeredHeadlinePackageDViewHolder : StaggeredLargePackageDViewHolder
    {
        public StaggeredHeadlinePackageDViewHolder()
        {
        }

        public override void Initialize(View view, ListItemAttributes itemAttributes, MainCanvasViewModel viewModel)
        {
            base.Initialize(view, itemAttributes, viewModel);
            
            // Replaces the screen-based size set by the base class with the large image height and
            // width from the item attributes.
            _container.LayoutParameters.Height = ItemAttributes.ImageHeightLarge;
            _container.LayoutParameters.Width = ItemAttributes.Width;
        }

        public override void DoBind(ActiveArticle activeArticle)
        {
            base.DoBind(activeArticle);
        }
    }
}
