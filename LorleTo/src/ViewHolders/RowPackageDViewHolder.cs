/*
 * Adds a divider and a category label to the plain article row. Binding shows or hides the divider
 * from the border flag, then runs the one-argument row binding for the article itself.
 */
using Android.Views;
using Android.Content.Res;
using Android.Widget;
using Evtevel.Core.ViewModels;
using LorleTo.Adapters;
using Synolor.Droid;

namespace LorleTo.ViewHolders
{
	public class RowPackageDViewHolder : RowSingleUnitViewHolder
	{
		private View _divider;
		private TextView _category;

		public RowPackageDViewHolder()
		{
		}

		public override void Initialize(View view, ListItemAttributes itemAttributes, MainCanvasViewModel viewModel)
		{
			base.Initialize(view, itemAttributes, viewModel);
			_divider = view.FindViewById(Resource.Id.divider);
			_category = view.FindViewById<TextView>(Resource.Id.category);
		}

		public override void DoBind(ActiveArticle activeArticle, bool showBorder)
		{
			_divider.Visibility = showBorder ? ViewStates.Visible : ViewStates.Gone;
			// This calls the one-argument overload, so the base class's own divider toggle, which
			// finds the same view id, is not run a second time.
			base.DoBind(activeArticle);
		}
	}

}
