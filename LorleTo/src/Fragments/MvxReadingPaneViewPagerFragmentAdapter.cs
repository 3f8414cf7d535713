/*
 * Supplies a ViewPager with one ReadingPaneFragmentPage per item of the ReadingPaneViewModel.
 * Pages that have been created but not yet destroyed are tracked in _currentFragmentPages, and the
 * primary page is remembered for GetCurrentItem. Each page receives the full-screen container,
 * toggle callback and non-video view given at construction.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Support.V13.App;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Evtevel.Core.ViewModels;

namespace LorleTo.Fragments
{
	public class MvxReadingPaneViewPagerFragmentAdapter : FragmentStatePagerAdapter
	{
		public List<ReadingPaneFragmentPage> _currentFragmentPages = new List<ReadingPaneFragmentPage>();
		private readonly FrameLayout _fullScreenViewContainer;
		private readonly Action<bool> _toggledFullscreenCallback;
		private readonly ViewGroup _activityNonVideoView;
		private readonly Context _context;

		private ReadingPaneFragmentPage _activeFragment;

		public ReadingPaneViewModel ViewModel;

		public MvxReadingPaneViewPagerFragmentAdapter(Context context, FragmentManager fragmentManager, IMvxAndroidBindingContext bindingContext, 
			Android.Widget.FrameLayout fullScreenViewContainer, Action<bool> toggledFullscreenCallback, ViewGroup activityNonVideoView)
			:base(fragmentManager)
		{
			_context = context;
			_fullScreenViewContainer = fullScreenViewContainer;
			_toggledFullscreenCallback = toggledFullscreenCallback;
			_activityNonVideoView = activityNonVideoView;
			ViewModel = (ReadingPaneViewModel)bindingContext.DataContext;
		}

		public override int Count
		{
			// The pager shows zero pages while Items is null.
			get { return ViewModel.Items != null ? ViewModel.Items.Count : 0; }
		}

		public override int GetItemPosition(Java.Lang.Object @object)
		{
			// PositionNone marks every page as stale, so a data-set change recreates all pages
			// instead of keeping existing ones.
			return PositionNone;
		}

		public override Android.App.Fragment GetItem(int position)
		{
			var article = ViewModel.Items[position];
			var fragment = new ReadingPaneFragmentPage(ViewModel, article, _fullScreenViewContainer, _toggledFullscreenCallback, _activityNonVideoView, ViewModel.SyndicationUnits)
			{
				ViewModel = ViewModel
			};

			// Each call builds a new page; it is tracked here and removed again in DestroyItem.
			_currentFragmentPages.Add(fragment);

			return fragment;
		}

		public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
		{
			var fragment = (ReadingPaneFragmentPage) @object;
			_currentFragmentPages.Remove(fragment);
			
			base.DestroyItem(container, position, @object);
		}

		public override void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object)
		{
			base.SetPrimaryItem(container, position, @object);

			// The pager calls this as the shown page changes, and GetCurrentItem returns null
			// until the first call.
			_activeFragment = (ReadingPaneFragmentPage)@object;
		}

		public ReadingPaneFragmentPage GetCurrentItem()
		{
			return _activeFragment;
		}


		protected virtual string FragmentJavaName(Type fragmentType)
		{
			// Lower-cases only the namespace, giving for example
			// "evtevel.droid.fragments.ReadingPaneFragmentPage".
			var packageName = fragmentType.Namespace ?? string.Empty;
			// A type without a namespace yields just its bare name, with no leading dot.
			if (packageName.Length > 0)
				packageName = packageName.ToLowerInvariant() + ".";

			return packageName + fragmentType.Name;
		}
	}
}
