using System;
using Android.Content;
using Android.Support.V4.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using ApplicationContext = Android.App.Application;

namespace LorleTo.Controls.MainCanvas
{
    /// <summary>
    /// SwipeRefreshLayout that decides whether pull-to-refresh may start from the position of the
    /// ListView given to SetView.
    /// </summary>
    class CustomSwipeRefreshLayout : SwipeRefreshLayout
    {
        private ListView listView;

        protected CustomSwipeRefreshLayout(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
        public CustomSwipeRefreshLayout(Context p0) : base(p0)
        {
        }

        public CustomSwipeRefreshLayout(Context p0, IAttributeSet p1) : base(p0, p1)
        {
        }

        public void SetView(ListView view)
        {
            this.listView = view;
        }
        /// <summary>
        /// True when the list can still scroll up, which blocks the refresh gesture. Without a list
        /// it is always false, so refresh is always allowed.
        /// </summary>
        public override bool CanChildScrollUp()
        {
            if (listView != null && listView.FirstVisiblePosition == 0)
            {

                // first item is visible. Must check if its fully visible.
                View topChild = listView.GetChildAt(0);
                if (topChild != null)
                {

                    // Check if the top of the first item is visible or not
                    var topChildVisibleDownRange = -topChild.Top;
                    var firstChildIsFullyVisible = topChildVisibleDownRange == 0;

                    // if the top of the first item is hidden, this means that the whole first item is not visible.
                    return !firstChildIsFullyVisible;
                }
                else
                {
                    // first child is null
                    // For safety, say that you can't scroll further up.
                    return false;
                }
            }

            // either the first item is not visible or the list is empty.
            // If the first item is not visible, we have scrolled down and can safely scroll up.
            // if the list is empty, this method will be invoked again when the list has something.
            return listView != null && listView.FirstVisiblePosition != 0;
        }
    }
}
