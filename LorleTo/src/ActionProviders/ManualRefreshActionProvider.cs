/*
 * An action-bar item that shows a tinted refresh icon. Tapping the icon swaps it for a progress
 * spinner and runs the view model's refresh command. The item listens to both the main canvas view
 * model and its menu view model. When IsBusy turns false, the icon returns. When the bookmarks
 * channel choice changes, the icon hides or shows. When ApplicationAttributes changes, the icon is
 * re-tinted. Dispose unhooks all three handlers.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Synolor.Core.Helpers;
using Evtevel.Core.ViewModels;
using LorleTo.Views;
using System;
using System.ComponentModel;
using Android.Graphics;

namespace LorleTo.ActionProviders
{
	[Android.Runtime.Register("evtevel.droid.actionproviders.ManualRefreshActionProvider")]
	public class ManualRefreshActionProvider : ActionProvider
	{
		ImageView _refreshButton;
		ProgressBar _progress;
		MainCanvasView _mainCanvasView;

		public ManualRefreshActionProvider(Context context)
			: base(context)
		{
			// The context must be a MainCanvasView, or these casts throw InvalidCastException.
			_viewModel = ((MainCanvasView)context).ViewModel;
			_mainCanvasView = (MainCanvasView)context;			
		}

		MainCanvasViewModel _viewModel { get; set; }

		public override View OnCreateActionView()
		{
			LayoutInflater inflater = LayoutInflater.FromContext(_mainCanvasView);
			View view = inflater.Inflate(Resource.Layout.action_title_main_refresh, null);

			_refreshButton = view.FindViewById<ImageView>(Resource.Id.title_menu_refresh);			
			// SetAttributes tints _refreshButton, so it must run after the button is found.
			SetAttributes ();
			_refreshButton.Click += OnRefreshButtonClick;
			((MainCanvasViewModel)_viewModel).PropertyChanged += ViewModelOnPropertyChanged;
			((MenuViewModel)_viewModel.MenuViewModel).PropertyChanged += ViewModelOnPropertyChanged;

			_progress = view.FindViewById<ProgressBar>(Resource.Id.title_menu_progress);
			return view;
		}

		void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName.Equals ("ApplicationAttributes")) {
				SetAttributes ();
			} else {
				// Only the change to false is handled here; the switch to the spinner happens in
				// the click handler.
				if (e.PropertyName.Equals ("IsBusy") && !_viewModel.IsBusy) {
					_refreshButton.Visibility = ViewStates.Visible;
					_progress.Visibility = ViewStates.Gone;				
				} else if (e.PropertyName.Equals ("IsBookmarksChannelChosen")) {
					_refreshButton.Visibility = _viewModel.MenuViewModel.IsBookmarksChannelChosen ? ViewStates.Gone : ViewStates.Visible;
				}						
			}
		}
		void SetAttributes()
		{
		
			// If attributes are not loaded yet, the icon stays untinted until an
			// ApplicationAttributes change arrives.
			if (_viewModel == null || _viewModel.ApplicationAttributes == null)
				return;

			var menuIconAttributes = new IconAttributes(_viewModel.ApplicationAttributes.Header.Attributes.MenuIconAttributes);
			_refreshButton.SetColorFilter(Color.ParseColor(menuIconAttributes.Color));
		}

		void OnRefreshButtonClick(object sender, EventArgs e)
		{
			_refreshButton.Visibility = ViewStates.Gone;
			_progress.Visibility = ViewStates.Visible;

            _viewModel.RefreshCommand.Execute();            
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(_viewModel != null) {
					((MainCanvasViewModel)_viewModel).PropertyChanged -= ViewModelOnPropertyChanged;
					((MenuViewModel)_viewModel.MenuViewModel).PropertyChanged -= ViewModelOnPropertyChanged;
				}
				if (_refreshButton != null)
					_refreshButton.Click -= OnRefreshButtonClick;
			}
			base.Dispose (disposing);
		}
	}
}
