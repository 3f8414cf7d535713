/*
 * Page indicator contract. It is itself a ViewPager page-change listener, binds to a pager with an
 * optional start position, and takes a second listener and data-change notices.
 */
using Android.Runtime;
using Android.Support.V4.View;

namespace LorleTo.Controls.ViewPageIndicator
{
	public interface IPageIndicator : ViewPager.IOnPageChangeListener
	{
		void SetViewPager (ViewPager view);

		void SetViewPager (ViewPager view, int initialPosition);

		void SetCurrentItem (int item);

		void SetOnPageChangeListener (ViewPager.IOnPageChangeListener listener);

		void NotifyDataSetChanged ();
	}
}
