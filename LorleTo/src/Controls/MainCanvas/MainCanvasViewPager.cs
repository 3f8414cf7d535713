/*
 * A ViewPager whose swiping can be switched off with SetSwipable(false). Touch intercepting and
 * touch handling then both return false, so page drags are ignored and touches are left to other
 * views.
 */
using System;
using Android.Content;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;

namespace LorleTo.Controls.MainCanvas
{
    class MainCanvasViewPager : ViewPager
    {
        /// <summary>
        /// Starts as true, so the pager swipes normally until SetSwipable(false) is called.
        /// </summary>
        private bool _isSwipable = true;

        protected MainCanvasViewPager(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
        public MainCanvasViewPager(Context context)
            : base(context)
        {
        }

        public MainCanvasViewPager(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            return _isSwipable && base.OnInterceptTouchEvent(ev);
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            return _isSwipable && base.OnTouchEvent(e);
        }

        public void SetSwipable(bool swipable)
        {
            _isSwipable = swipable;
        }
    }
}
