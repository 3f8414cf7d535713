/*
 * Builds the grid layout for a template's items. The static factory hands the context, container,
 * items, view builder and view model to a GridViewLayout and sets it to fill its parent in both
 * directions. The instance constructor does nothing; callers use the static method.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Synolor.Core.Templates;
using Evtevel.Core.Models;
using Synolor.Core.Attributes;
using Synolor.Core.Helpers;
using Mindscape.Raygun4Net;
using Evtevel.Core.Infratsructure;
using LorleTo.Utilities;
using Evtevel.Core.ViewModels;
using Evtevel.Plugin.FontsManager;
using Evtevel.Plugin.Logger;

namespace LorleTo.Controls.MainCanvas
{

	public class TemplateViewBuilder
	{
		#region Methods

		public TemplateViewBuilder ()
		{
		}

		public static ViewGroup CreateTemplateLayout (Context context, ViewGroup container, ITemplateItemsGridLayout templateItems, MainCanvasViewModel viewModel, IViewBuilder viewBuilder)
		{
			var templateLayout = new GridViewLayout (context, container, templateItems, viewBuilder, viewModel) {
				LayoutParameters = new LinearLayout.LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent)
			};
			return templateLayout;
		}

		#endregion
	}
}
