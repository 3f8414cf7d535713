using System;
using Android.Content;
using Android.App;
using Android.Graphics;
using Android.Util;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Exceptions;
using Cirrious.CrossCore.Platform;
using Cirrious.CrossCore.Converters;
using Cirrious.MvvmCross.Binding.Bindings.Target.Construction;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.MvvmCross.Droid.FullFragging.Fragments;

using Synolor.Core;
using Synolor.Core.Helpers;
using Synolor.Droid;

using Evtevel.Core;
using Evtevel.Core.ViewModels;
using LorleTo.Fragments;
using LorleTo.Views;


namespace LorleTo.MvvmCross
{
	/// <summary>
	/// Custom view presenter is an extansion of MvxAndroidViewPresenter.
	/// Goes in hand with DroidBootstrap.
	/// This viewpresenter needs to be used because in hand with the DroidBootStrap,
	/// jumping into views is now possible without a horrible view stack.
	/// Note: every new "View" has to be defined in this CustomViewPresenter
	/// </summary>
	internal class CustomViewPresenter : MvxAndroidViewPresenter, ICustomPresenter {
		public CustomViewPresenter() {}

		/// <summary>
		/// Run effects when jumping the all views, define custom effects between views
		/// </summary>
		/// <param name="request">The view that should be jumped to</param>
		public override void Show(MvxViewModelRequest request)
		{
			// The top activity is taken before the new one starts, so the checks below refer to
			// the screen being left.
			Activity currentActivity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;

			this.Activity.StartActivity(this.CreateIntentForRequest(request));

			if( 
				currentActivity is MainCanvasView
			    || currentActivity is ReadingPaneView
  			 ){
				// Opening analytics from these screens keeps the default transition.
				if(typeof(AnalyticsViewModel) == request.ViewModelType)
				{
					return;
				}
					// OverridePendingTransition has to come right after StartActivity to apply to
					// that start.
					this.Activity.OverridePendingTransition(Resource.Animation.abc_fade_in, Resource.Animation.abc_fade_out);
			}


		}

		public override void Close(IMvxViewModel viewModel)
		{
			base.Close (viewModel);

			// The top activity is read after base.Close, and the zoom transition is used only when
			// it is one of these screens.
			Activity currentActivity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
			if(
				currentActivity is CommentsView
				|| currentActivity is ReadingPaneView
				|| currentActivity is BrowserView
				|| currentActivity is GalleryView
				|| currentActivity is WidgetView
			){
				this.Activity.OverridePendingTransition(Resource.Animation.zominB, Resource.Animation.zominA);
			}
		}



		protected override void Show(Intent intent)
		{
			base.Show(intent);
		}


		public Activity ExtractView(MvxViewModelRequest request)
		{

			var viewsContainer = Cirrious.CrossCore.Mvx.Resolve<IMvxViewsContainer>();

			Type viewType = viewsContainer.GetViewType(request.ViewModelType);

			if (viewType == null) {
				throw new MvxException("View Type not found for " + request.ViewModelType);
			}

			// The activity object is only constructed here and never started by Android. The view
			// type needs a public parameterless constructor, and the cast yields null for a type
			// that is not an Activity.
			var viewInstance = Activator.CreateInstance(viewType);

			if (viewInstance == null) {
				throw new MvxException("View not loaded for " + viewType);
			}

			var viewOfT = viewInstance as Activity;
			return viewOfT;
		}





		public void Register(Type viewModelType, IFragmentHost host)
		{

		}
	}
}
