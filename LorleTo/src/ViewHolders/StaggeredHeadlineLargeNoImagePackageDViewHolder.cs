/*
 * Uses the large text-only package cell unchanged, then sizes the cell's container to the
 * large-image height and the item width.
 */
using Android.Views;
using Android.Content.Res;
using Android.Widget;
using Synolor.Core.Attributes;
using Evtevel.Core.ViewModels;
using LorleTo.Adapters;
using RelativeLayout = Android.Widget.RelativeLayout;
using Evtevel.Core.Models;
using LorleTo.Controls.MainCanvas;
using LorleTo.Utilities;
using Synolor.Droid;

namespace LorleTo.ViewHolders
{
	public class StaggeredHeadlineLargeNoImagePackageDViewHolder : StaggeredLargeNoImagePackageDViewHolder
	{
		
		public StaggeredHeadlineLargeNoImagePackageDViewHolder()
		{
		}

		public override void Initialize(View view, ListItemAttributes itemAttributes, MainCanvasViewModel viewModel)
		{
			base.Initialize(view, itemAttributes, viewModel);

			// Runs after the base Initialize, so these sizes are applied on top of whatever the
			// base set up.
			_container.LayoutParameters.Height = ItemAttributes.ImageHeightLarge;
			_container.LayoutParameters.Width = ItemAttributes.Width;

		}

		public override void DoBind(ActiveArticle activeArticle)
		{
			base.DoBind(activeArticle);
		}
	}
}
