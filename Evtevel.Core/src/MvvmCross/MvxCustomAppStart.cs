/*
 * App-start hook that navigates to the TViewModel type when Start is called, passing the optional
 * hint along.
 */
using Cirrious.MvvmCross.ViewModels;

namespace Evtevel.Core.MvvmCross
{
	public class MvxCustomAppStart<TViewModel> : MvxNavigatingObject, IMvxAppStart 
		where TViewModel : IMvxViewModel
	{
		public MvxCustomAppStart()
		{

		}

		public void Start(object hint = null)
		{
			this.ShowViewModel<TViewModel>(hint);
		}

	}
}
