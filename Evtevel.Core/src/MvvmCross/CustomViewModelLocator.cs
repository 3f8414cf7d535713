/*
 * Extends MvvmCross's default view-model locator, adding only a field that holds a view model.
 */
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

namespace Evtevel.Core.MvvmCross
{
	internal class CustomViewModelLocator : MvxDefaultViewModelLocator
	{
		private IMvxViewModel _mainCanvasViewModel;

		public CustomViewModelLocator ()
		{
			
		}
	}
}
