// Stand-in for FortySevenDeg.SwipeListView (the 47deg swipe list for Xamarin.Android): plain stand-in, a working ListView on stubs/Android whose rows can be swiped sideways; nothing is drawn or animated.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace FortySevenDeg.SwipeListView
{
    /// <summary>
    /// What a SwipeListView asks and tells about its rows.
    /// </summary>
    public interface ISwipeListViewListener
    {
        /// <summary>
        /// The swipe mode for the row about to be swiped, or SwipeModeDefault (-1) for the list's own.
        /// </summary>
        int OnChangeSwipeMode(int position);

        /// <summary>
        /// Rows swiped away with the dismiss action, highest position first.
        /// </summary>
        void OnDismiss(int[] reverseSortedPositions);
    }

    public class BaseSwipeListViewListener : ISwipeListViewListener
    {
        public virtual int OnChangeSwipeMode(int position)
        {
            return SwipeListView.SwipeModeDefault;
        }

        public virtual void OnDismiss(int[] reverseSortedPositions)
        {
        }
    }

    /// <summary>
    /// A ListView whose rows follow a sideways drag. The mode (listener's OnChangeSwipeMode, else the
    /// swipeMode attribute, default both) says which directions a row may move. Released past half
    /// the row's width, the row takes the action of that side (swipeActionLeft/swipeActionRight:
    /// reveal by default, or dismiss): dismiss tells the listener OnDismiss after the animation time;
    /// reveal has no back view to show here, so the row springs back. Taps still click rows.
    /// </summary>
    public class SwipeListView : ListView
    {
        public const int SwipeModeDefault = -1;
        public const int SwipeModeNone = 0;
        public const int SwipeModeBoth = 1;
        public const int SwipeModeRight = 2;
        public const int SwipeModeLeft = 3;

        public const int SwipeActionReveal = 0;
        public const int SwipeActionDismiss = 1;
        public const int SwipeActionChoice = 2;
        public const int SwipeActionNone = 3;

        const string AppNamespace = "http://schemas.android.com/apk/res-auto";
        /// <summary>
        /// This is a fixed pixel slop here; the library takes the scaled touch slop from
        /// ViewConfiguration.
        /// </summary>
        const float TouchSlop = 24f;

        ISwipeListViewListener _listener;
        long _animationTime;
        int _swipeMode = SwipeModeBoth;
        int _swipeActionLeft = SwipeActionReveal;
        int _swipeActionRight = SwipeActionReveal;

        float _downX;
        float _downY;
        int _downPosition = InvalidPosition;
        Android.Views.View _downChild;
        bool _swiping;

        public SwipeListView(Context context)
            : base(context)
        {
        }

        public SwipeListView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            if (attrs == null)
            {
                return;
            }
            _swipeMode = ParseMode(attrs.GetAttributeValue(AppNamespace, "swipeMode"), _swipeMode);
            _swipeActionLeft = ParseAction(attrs.GetAttributeValue(AppNamespace, "swipeActionLeft"), _swipeActionLeft);
            _swipeActionRight = ParseAction(attrs.GetAttributeValue(AppNamespace, "swipeActionRight"), _swipeActionRight);
            long animationTime;
            if (long.TryParse(attrs.GetAttributeValue(AppNamespace, "swipeAnimationTime"), out animationTime))
            {
                _animationTime = animationTime;
            }
        }

        protected SwipeListView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public void SetAnimationTime(long animationTime)
        {
            // Zero or less means no delay before OnDismiss here. The library falls back to the
            // platform's short animation time when it is given zero or less.
            _animationTime = animationTime > 0 ? animationTime : 0;
        }

        public void SetSwipeListViewListener(ISwipeListViewListener swipeListViewListener)
        {
            _listener = swipeListViewListener;
        }

        static int ParseMode(string text, int fallback)
        {
            switch (text)
            {
                case "none":
                    return SwipeModeNone;
                case "both":
                    return SwipeModeBoth;
                case "right":
                    return SwipeModeRight;
                case "left":
                    return SwipeModeLeft;
                default:
                    return fallback;
            }
        }

        static int ParseAction(string text, int fallback)
        {
            switch (text)
            {
                case "reveal":
                    return SwipeActionReveal;
                case "dismiss":
                    return SwipeActionDismiss;
                case "choice":
                    return SwipeActionChoice;
                case "none":
                    return SwipeActionNone;
                default:
                    return fallback;
            }
        }

        int SwipeModeFor(int position)
        {
            var listener = _listener;
            var mode = listener == null ? SwipeModeDefault : listener.OnChangeSwipeMode(position);
            return mode == SwipeModeDefault ? _swipeMode : mode;
        }

        public override bool DispatchTouchEvent(MotionEvent e)
        {
            switch (e.ActionMasked)
            {
                case MotionEventActions.Down:
                    _swiping = false;
                    _downX = e.GetX();
                    _downY = e.GetY();
                    _downChild = null;
                    _downPosition = InvalidPosition;
                    for (var i = ChildCount - 1; i >= 0; i--)
                    {
                        var child = GetChildAt(i);
                        if (e.GetX() >= child.Left && e.GetX() < child.Right && e.GetY() >= child.Top && e.GetY() < child.Bottom)
                        {
                            _downChild = child;
                            _downPosition = FirstVisiblePosition + i;
                            break;
                        }
                    }
                    break;
                case MotionEventActions.Move:
                    if (!_swiping && _downChild != null)
                    {
                        var dx = e.GetX() - _downX;
                        var dy = e.GetY() - _downY;
                        if (Math.Abs(dx) > TouchSlop && Math.Abs(dx) > Math.Abs(dy))
                        {
                            var mode = SwipeModeFor(_downPosition);
                            _swiping = mode == SwipeModeBoth || (mode == SwipeModeRight && dx > 0) || (mode == SwipeModeLeft && dx < 0);
                            if (_swiping && Parent != null)
                            {
                                Parent.RequestDisallowInterceptTouchEvent(true);
                            }
                        }
                    }
                    if (_swiping)
                    {
                        _downChild.TranslationX = e.GetX() - _downX;
                        return true;
                    }
                    break;
                case MotionEventActions.Up:
                    if (_swiping)
                    {
                        _swiping = false;
                        ReleaseParents();
                        FinishSwipe(e.GetX() - _downX);
                        return true;
                    }
                    break;
                case MotionEventActions.Cancel:
                    if (_swiping)
                    {
                        _swiping = false;
                        ReleaseParents();
                        _downChild.TranslationX = 0;
                        return true;
                    }
                    break;
            }
            return base.DispatchTouchEvent(e);
        }

        void ReleaseParents()
        {
            if (Parent != null)
            {
                Parent.RequestDisallowInterceptTouchEvent(false);
            }
        }

        void FinishSwipe(float deltaX)
        {
            var child = _downChild;
            var position = _downPosition;
            child.TranslationX = 0;
            var rowWidth = child.Width > 0 ? child.Width : Width;
            // Only the distance counts here. The library also completes a swipe released with a
            // fast enough fling, even short of half the row.
            if (Math.Abs(deltaX) <= rowWidth / 2f)
            {
                return;
            }
            var action = deltaX > 0 ? _swipeActionRight : _swipeActionLeft;
            if (action != SwipeActionDismiss)
            {
                return;
            }
            PostDelayed(() =>
            {
                var listener = _listener;
                if (listener != null)
                {
                    listener.OnDismiss(new[] { position });
                }
            }, _animationTime);
        }
    }
}
