// Stand-in for the Android Support Library v4 (Android.Support.V4.Widget: DrawerLayout, SwipeRefreshLayout): plain stand-in, working layouts on stubs/Android; drawers and the refresh gesture keep their state, nothing is drawn or animated.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.Widget
{
    /// <summary>
    /// A content view with sliding drawers. The first child is the content; children with a
    /// horizontal layout_gravity (start, left, end, right) are drawers. A closed drawer lies off the
    /// edge and is Invisible; an open one lies over the content and is Visible. Opening and closing
    /// raise DrawerOpened/DrawerClosed; a tap on the content beside an open drawer closes it unless
    /// the lock mode forbids it.
    /// </summary>
    public class DrawerLayout : ViewGroup
    {
        public const int LockModeUnlocked = 0;
        public const int LockModeLockedClosed = 1;
        public const int LockModeLockedOpen = 2;

        readonly HashSet<Android.Views.View> _openDrawers = new HashSet<Android.Views.View>();
        int _lockMode = LockModeUnlocked;

        public DrawerLayout(Context context)
            : base(context)
        {
        }

        public DrawerLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        protected DrawerLayout(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public event EventHandler<DrawerOpenedEventArgs> DrawerOpened;

        public event EventHandler<DrawerClosedEventArgs> DrawerClosed;

        public void OpenDrawer(Android.Views.View drawerView)
        {
            var drawer = DrawerFor(drawerView);
            if (drawer == null)
            {
                throw new Java.Lang.IllegalArgumentException("View " + drawerView + " is not a sliding drawer");
            }
            SetDrawerOpen(drawer, true);
        }

        public void CloseDrawer(Android.Views.View drawerView)
        {
            var drawer = DrawerFor(drawerView);
            if (drawer == null)
            {
                throw new Java.Lang.IllegalArgumentException("View " + drawerView + " is not a sliding drawer");
            }
            SetDrawerOpen(drawer, false);
        }

        public void CloseDrawers()
        {
            foreach (var drawer in _openDrawers.ToList())
            {
                SetDrawerOpen(drawer, false);
            }
        }

        public bool IsDrawerOpen(Android.Views.View drawer)
        {
            var child = DrawerFor(drawer);
            return child != null && _openDrawers.Contains(child);
        }

        /// <summary>
        /// Locks every drawer: LockModeLockedClosed closes them, LockModeLockedOpen opens them. The
        /// app's own Open/CloseDrawer calls still work; only the user's taps are held back.
        /// </summary>
        public void SetDrawerLockMode(int lockMode)
        {
            _lockMode = lockMode;
            if (lockMode == LockModeLockedClosed)
            {
                CloseDrawers();
            }
            else if (lockMode == LockModeLockedOpen)
            {
                foreach (var drawer in Drawers())
                {
                    SetDrawerOpen(drawer, true);
                }
            }
        }

        IEnumerable<Android.Views.View> Drawers()
        {
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (IsDrawerChild(child))
                {
                    yield return child;
                }
            }
        }

        static int HorizontalGravity(Android.Views.View child)
        {
            var lp = child.LayoutParameters as LayoutParams;
            if (lp == null)
            {
                return 0;
            }
            // Start is always taken as left and end as right here, whatever the layout direction,
            // because the mask keeps only the left and right bits; the support library resolves
            // start and end by the view's layout direction.
            return lp.Gravity & (int)GravityFlags.HorizontalGravityMask;
        }

        bool IsDrawerChild(Android.Views.View child)
        {
            var horizontal = HorizontalGravity(child);
            return horizontal == (int)GravityFlags.Left || horizontal == (int)GravityFlags.Right;
        }

        /// <summary>
        /// The drawer child holding the view: the view itself or the direct child it lies in.
        /// </summary>
        Android.Views.View DrawerFor(Android.Views.View view)
        {
            // Here a view lying anywhere inside a drawer counts as that drawer. The support
            // library's open and close calls check the gravity of the view they are given, so they
            // expect the drawer child itself.
            var current = view;
            while (current != null && current.Parent != this)
            {
                current = current.Parent as Android.Views.View;
            }
            return current != null && IsDrawerChild(current) ? current : null;
        }

        void SetDrawerOpen(Android.Views.View drawer, bool open)
        {
            if (open == _openDrawers.Contains(drawer))
            {
                return;
            }
            if (open)
            {
                _openDrawers.Add(drawer);
                drawer.Visibility = ViewStates.Visible;
            }
            else
            {
                _openDrawers.Remove(drawer);
                drawer.Visibility = ViewStates.Invisible;
            }
            // The drawer opens or closes at once here and the event is raised straight away. In
            // the support library the drawer slides, and DrawerOpened or DrawerClosed is raised
            // once the slide settles.
            RequestLayout();
            if (open)
            {
                var handler = DrawerOpened;
                if (handler != null)
                {
                    handler(this, new DrawerOpenedEventArgs(drawer));
                }
            }
            else
            {
                var handler = DrawerClosed;
                if (handler != null)
                {
                    handler(this, new DrawerClosedEventArgs(drawer));
                }
            }
        }

        public override void OnViewAdded(Android.Views.View child)
        {
            base.OnViewAdded(child);
            if (IsDrawerChild(child) && !_openDrawers.Contains(child))
            {
                child.Visibility = ViewStates.Invisible;
            }
        }

        public override void OnViewRemoved(Android.Views.View child)
        {
            _openDrawers.Remove(child);
            base.OnViewRemoved(child);
        }

        // ---- layout params

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams()
        {
            return new LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
        }

        protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p)
        {
            return p is LayoutParams drawerParams ? new LayoutParams(drawerParams) : new LayoutParams(p);
        }

        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs)
        {
            return new LayoutParams(Context, attrs);
        }

        protected override bool CheckLayoutParams(ViewGroup.LayoutParams p)
        {
            return p is LayoutParams;
        }

        // ---- measure and layout: the content fills the layout, drawers sit at their edge

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // The sizes are taken whatever the spec mode. The support library throws
            // IllegalArgumentException outside edit mode unless both specs are EXACTLY.
            var width = MeasureSpec.GetSize(widthMeasureSpec);
            var height = MeasureSpec.GetSize(heightMeasureSpec);
            SetMeasuredDimension(width, height);
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.Visibility == ViewStates.Gone)
                {
                    continue;
                }
                var lp = (MarginLayoutParams)child.LayoutParameters;
                // Here any child that is not a drawer is measured as content. The support library
                // throws IllegalStateException for a child whose layout_gravity is neither no
                // gravity, left nor right.
                if (IsDrawerChild(child))
                {
                    child.Measure(
                        GetChildMeasureSpec(widthMeasureSpec, lp.LeftMargin + lp.RightMargin, lp.Width),
                        GetChildMeasureSpec(heightMeasureSpec, lp.TopMargin + lp.BottomMargin, lp.Height));
                }
                else
                {
                    child.Measure(
                        MeasureSpec.MakeMeasureSpec(Math.Max(0, width - lp.LeftMargin - lp.RightMargin), MeasureSpecMode.Exactly),
                        MeasureSpec.MakeMeasureSpec(Math.Max(0, height - lp.TopMargin - lp.BottomMargin), MeasureSpecMode.Exactly));
                }
            }
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            var width = r - l;
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.Visibility == ViewStates.Gone)
                {
                    continue;
                }
                var lp = (MarginLayoutParams)child.LayoutParameters;
                if (!IsDrawerChild(child))
                {
                    child.Layout(lp.LeftMargin, lp.TopMargin, lp.LeftMargin + child.MeasuredWidth, lp.TopMargin + child.MeasuredHeight);
                    continue;
                }
                var open = _openDrawers.Contains(child);
                var childWidth = child.MeasuredWidth;
                int left;
                if (HorizontalGravity(child) == (int)GravityFlags.Left)
                {
                    left = open ? 0 : -childWidth;
                }
                else
                {
                    left = open ? width - childWidth : width;
                }
                child.Layout(left, lp.TopMargin, left + childWidth, lp.TopMargin + child.MeasuredHeight);
            }
        }

        // ---- touch: a tap beside an open drawer closes the drawers

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            // The drawers close on the down event here, and no edge swipe or drag opens or moves a
            // drawer. The support library closes the drawers on the up event of a tap on the
            // content, and lets edge drags open them.
            if (ev.ActionMasked != MotionEventActions.Down || _openDrawers.Count == 0 || _lockMode != LockModeUnlocked)
            {
                return false;
            }
            var x = (int)ev.GetX();
            var y = (int)ev.GetY();
            foreach (var drawer in _openDrawers)
            {
                if (x >= drawer.Left && x < drawer.Right && y >= drawer.Top && y < drawer.Bottom)
                {
                    return false;
                }
            }
            return true;
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            if (e.ActionMasked == MotionEventActions.Down && _openDrawers.Count > 0 && _lockMode == LockModeUnlocked)
            {
                CloseDrawers();
                return true;
            }
            return base.OnTouchEvent(e);
        }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height)
                : base(width, height)
            {
            }

            public LayoutParams(int width, int height, int gravity)
                : base(width, height)
            {
                Gravity = gravity;
            }

            public LayoutParams(LayoutParams source)
                : base(source)
            {
                Gravity = source.Gravity;
            }

            public LayoutParams(ViewGroup.LayoutParams source)
                : base(source)
            {
            }

            public LayoutParams(Context c, IAttributeSet attrs)
                : base(c, attrs)
            {
                Gravity = ParseHorizontalGravity(attrs == null ? null : attrs.GetAttributeValue(ResourceTable.AndroidNamespace, "layout_gravity"));
            }

            public int Gravity { get; set; }

            static int ParseHorizontalGravity(string text)
            {
                var gravity = 0;
                if (text == null)
                {
                    return gravity;
                }
                // Only the words left, start, right and end are read. Vertical and other gravity
                // words give no bits, so drawers always sit at their top margin. The support
                // library reads the whole layout_gravity and places drawers by their vertical
                // gravity too.
                foreach (var part in text.Split('|'))
                {
                    switch (part.Trim())
                    {
                        case "left":
                            gravity |= (int)GravityFlags.Left;
                            break;
                        case "start":
                            gravity |= (int)GravityFlags.Start;
                            break;
                        case "right":
                            gravity |= (int)GravityFlags.Right;
                            break;
                        case "end":
                            gravity |= (int)GravityFlags.End;
                            break;
                    }
                }
                return gravity;
            }
        }

        public class DrawerOpenedEventArgs : EventArgs
        {
            public DrawerOpenedEventArgs(Android.Views.View drawerView)
            {
                DrawerView = drawerView;
            }

            public Android.Views.View DrawerView { get; private set; }
        }

        public class DrawerClosedEventArgs : EventArgs
        {
            public DrawerClosedEventArgs(Android.Views.View drawerView)
            {
                DrawerView = drawerView;
            }

            public Android.Views.View DrawerView { get; private set; }
        }
    }

    /// <summary>
    /// Pull to refresh around one scrolling child. A downward drag that starts while the child
    /// cannot scroll up (CanChildScrollUp) and goes past the trigger distance sets Refreshing and
    /// calls the listener's OnRefresh. Setting Refreshing from code never calls the listener.
    /// </summary>
    public class SwipeRefreshLayout : ViewGroup
    {
        /// <summary>
        /// These are fixed pixel distances here. The support library takes the slop from
        /// ViewConfiguration and sets the trigger distance in dp scaled by the screen density.
        /// </summary>
        const float TouchSlop = 24f;
        const float TriggerDistance = 120f;

        IOnRefreshListener _listener;
        bool _refreshing;
        bool _isBeingDragged;
        float _downY;
        float _downX;
        int[] _colorScheme = new int[0];

        public SwipeRefreshLayout(Context context)
            : base(context)
        {
        }

        public SwipeRefreshLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        protected SwipeRefreshLayout(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public bool Refreshing
        {
            get { return _refreshing; }
            set { _refreshing = value; }
        }

        public void SetOnRefreshListener(IOnRefreshListener listener)
        {
            _listener = listener;
        }

        public void SetColorScheme(params int[] colorResIds)
        {
            SetColorSchemeResources(colorResIds);
        }

        public void SetColorSchemeResources(params int[] colorResIds)
        {
            // The ids are only stored here and never resolved. The support library turns them into
            // the spinner's colors.
            _colorScheme = colorResIds ?? new int[0];
        }

        Android.Views.View Target
        {
            get { return ChildCount > 0 ? GetChildAt(0) : null; }
        }

        /// <summary>
        /// Whether the child is scrolled down (so a downward drag scrolls it rather than refreshing).
        /// </summary>
        public virtual bool CanChildScrollUp()
        {
            var target = Target;
            // Only ScrollY is checked here, so a child that scrolls its content without changing
            // ScrollY, such as a ListView, always counts as being at its top. The support library
            // asks the child whether it can scroll up.
            return target != null && target.ScrollY > 0;
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            if (!Enabled || _refreshing || CanChildScrollUp())
            {
                return false;
            }
            switch (ev.ActionMasked)
            {
                case MotionEventActions.Down:
                    _downX = ev.GetX();
                    _downY = ev.GetY();
                    _isBeingDragged = false;
                    break;
                case MotionEventActions.Move:
                    var dy = ev.GetY() - _downY;
                    if (!_isBeingDragged && dy > TouchSlop && dy > Math.Abs(ev.GetX() - _downX))
                    {
                        _isBeingDragged = true;
                    }
                    break;
                case MotionEventActions.Up:
                case MotionEventActions.Cancel:
                    break;
            }
            return _isBeingDragged;
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            if (!Enabled || _refreshing || (!_isBeingDragged && CanChildScrollUp()))
            {
                return false;
            }
            switch (e.ActionMasked)
            {
                case MotionEventActions.Down:
                    _downX = e.GetX();
                    _downY = e.GetY();
                    _isBeingDragged = false;
                    return true;
                case MotionEventActions.Move:
                    if (!_isBeingDragged && e.GetY() - _downY > TouchSlop)
                    {
                        _isBeingDragged = true;
                    }
                    return true;
                case MotionEventActions.Up:
                    if (_isBeingDragged)
                    {
                        _isBeingDragged = false;
                        if (e.GetY() - _downY > TriggerDistance)
                        {
                            _refreshing = true;
                            var listener = _listener;
                            if (listener != null)
                            {
                                listener.OnRefresh();
                            }
                        }
                    }
                    return false;
                case MotionEventActions.Cancel:
                    _isBeingDragged = false;
                    return false;
            }
            return true;
        }

        // ---- measure and layout: the child fills the layout

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            SetMeasuredDimension(GetDefaultSize(0, widthMeasureSpec), GetDefaultSize(0, heightMeasureSpec));
            var target = Target;
            if (target != null)
            {
                target.Measure(
                    MeasureSpec.MakeMeasureSpec(Math.Max(0, MeasuredWidth - PaddingLeft - PaddingRight), MeasureSpecMode.Exactly),
                    MeasureSpec.MakeMeasureSpec(Math.Max(0, MeasuredHeight - PaddingTop - PaddingBottom), MeasureSpecMode.Exactly));
            }
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            var target = Target;
            if (target != null)
            {
                target.Layout(PaddingLeft, PaddingTop, PaddingLeft + target.MeasuredWidth, PaddingTop + target.MeasuredHeight);
            }
        }

        public interface IOnRefreshListener : IJavaObject
        {
            void OnRefresh();
        }
    }
}
