// Stand-in for Mono.Android (Android.Views.ViewGroup and layout params): no Android device or Java VM here.
// Children and params are kept, nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    /// <summary>
    /// Keeps a view tree in memory: ViewGroup holds its children in an ordered list, sets each
    /// child's parent and params on add, passes attach and removal to the child, offers touches to
    /// the top-most child first, and stacks all children at the top-left; nothing is drawn to a
    /// screen.
    /// </summary>
    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        CenterHorizontal = 1,
        Left = 3,
        Right = 5,
        FillHorizontal = 7,
        ClipHorizontal = 8,
        CenterVertical = 16,
        Center = 17,
        Top = 48,
        Bottom = 80,
        FillVertical = 112,
        Fill = 119,
        ClipVertical = 128,
        HorizontalGravityMask = 7,
        VerticalGravityMask = 112,
        RelativeLayoutDirection = 8388608,
        Start = 8388611,
        End = 8388613,
    }

    /// <summary>
    /// Android's ViewGroup is abstract and leaves onLayout abstract; this stub is concrete, and its
    /// OnMeasure and OnLayout place every child that is not gone at the padding plus its margins.
    /// </summary>
    [Register("android/view/ViewGroup", DoNotGenerateAcw = true)]
    public class ViewGroup : View, IViewParent, IViewManager
    {
        [Register("android/view/ViewGroup$LayoutParams", DoNotGenerateAcw = true)]
        public class LayoutParams : Java.Lang.Object
        {
            public const int FillParent = -1;
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public LayoutParams(LayoutParams source)
            {
                if (source != null)
                {
                    Width = source.Width;
                    Height = source.Height;
                }
            }

            public LayoutParams(Context c, IAttributeSet attrs)
            {
                // A missing layout_width or layout_height falls back to WrapContent in this stub,
                // whereas Android throws and asks for the attribute.
                Width = LayoutInflater.LayoutDimension(attrs, "layout_width", WrapContent);
                Height = LayoutInflater.LayoutDimension(attrs, "layout_height", WrapContent);
            }

            protected LayoutParams(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            public virtual int Width { get; set; }
            public virtual int Height { get; set; }
        }

        [Register("android/view/ViewGroup$MarginLayoutParams", DoNotGenerateAcw = true)]
        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height)
                : base(width, height)
            {
            }

            public MarginLayoutParams(LayoutParams source)
                : base(source)
            {
                // Margins are copied whenever the object is a MarginLayoutParams, even through
                // this LayoutParams overload; Android copies margins only in the
                // MarginLayoutParams constructor.
                if (source is MarginLayoutParams margins)
                {
                    SetMargins(margins.LeftMargin, margins.TopMargin, margins.RightMargin, margins.BottomMargin);
                }
            }

            public MarginLayoutParams(MarginLayoutParams source)
                : this((LayoutParams)source)
            {
            }

            public MarginLayoutParams(Context c, IAttributeSet attrs)
                : base(c, attrs)
            {
                var all = LayoutInflater.LayoutDimension(attrs, "layout_margin", 0);
                LeftMargin = LayoutInflater.LayoutDimension(attrs, "layout_marginLeft", LayoutInflater.LayoutDimension(attrs, "layout_marginStart", all));
                TopMargin = LayoutInflater.LayoutDimension(attrs, "layout_marginTop", all);
                RightMargin = LayoutInflater.LayoutDimension(attrs, "layout_marginRight", LayoutInflater.LayoutDimension(attrs, "layout_marginEnd", all));
                BottomMargin = LayoutInflater.LayoutDimension(attrs, "layout_marginBottom", all);
            }

            protected MarginLayoutParams(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }

            /// <summary>
            /// Start and end share storage with left and right here, so layout direction is
            /// ignored; Android keeps start and end margins apart and resolves them per direction.
            /// </summary>
            public int MarginStart
            {
                get { return LeftMargin; }
                set { LeftMargin = value; }
            }

            public int MarginEnd
            {
                get { return RightMargin; }
                set { RightMargin = value; }
            }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }

        [Register("android/view/ViewGroup$OnHierarchyChangeListener", DoNotGenerateAcw = true)]
        public interface IOnHierarchyChangeListener : IJavaObject
        {
            void OnChildViewAdded(View parent, View child);
            void OnChildViewRemoved(View parent, View child);
        }

        public class ChildViewAddedEventArgs : EventArgs
        {
            public ChildViewAddedEventArgs(View parent, View child)
            {
                Parent = parent;
                Child = child;
            }

            public View Parent { get; private set; }
            public View Child { get; private set; }
        }

        readonly List<View> children = new List<View>();
        bool disallowIntercept;

        public ViewGroup(Context context)
            : base(context)
        {
        }

        public ViewGroup(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public ViewGroup(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        IViewParent IViewParent.Parent
        {
            get { return Parent; }
        }

        public event EventHandler<ChildViewAddedEventArgs> ChildViewAdded;
        public event EventHandler<ChildViewAddedEventArgs> ChildViewRemoved;

        public bool ClipChildren { get; private set; } = true;
        public bool ClipToPadding { get; private set; } = true;
        public DescendantFocusability DescendantFocusability { get; set; }
        public LayoutTransition LayoutTransition { get; set; }
        public bool MotionEventSplittingEnabled { get; set; }
        public bool AlwaysDrawnWithCacheEnabled { get; set; }

        public void SetClipChildren(bool clipChildren)
        {
            ClipChildren = clipChildren;
        }

        public void SetClipToPadding(bool clipToPadding)
        {
            ClipToPadding = clipToPadding;
        }

        // ---- children

        public int ChildCount
        {
            get { return children.Count; }
        }

        public View GetChildAt(int index)
        {
            return index >= 0 && index < children.Count ? children[index] : null;
        }

        public int IndexOfChild(View child)
        {
            return children.IndexOf(child);
        }

        /// <summary>The children, in order (a copy).</summary>
        public IList<View> Children
        {
            get { return children.ToList(); }
        }

        public virtual void AddView(View child)
        {
            AddView(child, -1);
        }

        public virtual void AddView(View child, int index)
        {
            var lp = child == null ? null : child.LayoutParameters;
            AddView(child, index, lp ?? GenerateDefaultLayoutParams());
        }

        public virtual void AddView(View child, int width, int height)
        {
            var lp = GenerateDefaultLayoutParams();
            lp.Width = width;
            lp.Height = height;
            AddView(child, -1, lp);
        }

        public virtual void AddView(View child, LayoutParams @params)
        {
            AddView(child, -1, @params);
        }

        public virtual void AddView(View child, int index, LayoutParams @params)
        {
            AddViewInner(child, index, @params, false);
        }

        protected bool AddViewInLayout(View child, int index, LayoutParams @params)
        {
            AddViewInner(child, index, @params, true);
            return true;
        }

        protected bool AddViewInLayout(View child, int index, LayoutParams @params, bool preventRequestLayout)
        {
            AddViewInner(child, index, @params, true);
            return true;
        }

        void AddViewInner(View child, int index, LayoutParams @params, bool inLayout)
        {
            if (child == null)
            {
                throw new Java.Lang.IllegalArgumentException("Cannot add a null child view to a ViewGroup");
            }
            if (child.Parent != null)
            {
                throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            }
            if (@params != null && !CheckLayoutParams(@params))
            {
                @params = GenerateLayoutParams(@params);
            }
            if (@params != null)
            {
                child.SetLayoutParametersQuietly(@params);
            }
            if (index < 0 || index > children.Count)
            {
                children.Add(child);
            }
            else
            {
                children.Insert(index, child);
            }
            child.Parent = this;
            child.MergeObserverInto(RootView);
            if (IsAttachedToWindow)
            {
                child.DispatchAttached(true);
            }
            OnViewAdded(child);
            var handler = ChildViewAdded;
            if (handler != null)
            {
                handler(this, new ChildViewAddedEventArgs(this, child));
            }
            if (!inLayout)
            {
                RequestLayout();
            }
        }

        public virtual void OnViewAdded(View child)
        {
        }

        public virtual void OnViewRemoved(View child)
        {
        }

        public virtual void RemoveView(View view)
        {
            var index = children.IndexOf(view);
            if (index >= 0)
            {
                RemoveViewAt(index);
            }
        }

        /// <summary>
        /// Android removes without requesting a layout; here this goes through RemoveView and so
        /// calls RequestLayout, and RemoveAllViewsInLayout does the same.
        /// </summary>
        public void RemoveViewInLayout(View view)
        {
            RemoveView(view);
        }

        public virtual void RemoveViewAt(int index)
        {
            if (index < 0 || index >= children.Count)
            {
                return;
            }
            var child = children[index];
            children.RemoveAt(index);
            Detach(child);
            RequestLayout();
        }

        public void RemoveViews(int start, int count)
        {
            for (int i = 0; i < count && start < children.Count; i++)
            {
                RemoveViewAt(start);
            }
        }

        public virtual void RemoveAllViews()
        {
            while (children.Count > 0)
            {
                var child = children[children.Count - 1];
                children.RemoveAt(children.Count - 1);
                Detach(child);
            }
            RequestLayout();
        }

        public void RemoveAllViewsInLayout()
        {
            RemoveAllViews();
        }

        /// <summary>
        /// Android detaches children without detach or removal callbacks; here this is a full
        /// RemoveAllViews, so listeners, OnViewRemoved and RequestLayout all run.
        /// </summary>
        protected void DetachAllViewsFromParent()
        {
            RemoveAllViews();
        }

        void Detach(View child)
        {
            if (child.IsAttachedToWindow)
            {
                child.DispatchAttached(false);
            }
            child.Parent = null;
            OnViewRemoved(child);
            var handler = ChildViewRemoved;
            if (handler != null)
            {
                handler(this, new ChildViewAddedEventArgs(this, child));
            }
        }

        public void BringChildToFront(View child)
        {
            if (children.Remove(child))
            {
                children.Add(child);
                RequestLayout();
            }
        }

        /// <summary>
        /// Neither the params nor the view's parent is checked; Android throws
        /// IllegalArgumentException for params this group rejects or a view that is not its child.
        /// </summary>
        public void UpdateViewLayout(View view, LayoutParams @params)
        {
            view.LayoutParameters = @params;
        }

        protected internal override View FindViewTraversal(int id)
        {
            if (id == Id)
            {
                return this;
            }
            foreach (var child in children.ToArray())
            {
                var found = child.FindViewTraversal(id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        protected internal override View FindViewWithTagTraversal(Java.Lang.Object tag)
        {
            if (tag != null && tag.Equals(Tag))
            {
                return this;
            }
            foreach (var child in children.ToArray())
            {
                var found = child.FindViewWithTagTraversal(tag);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        // ---- layout params

        protected virtual LayoutParams GenerateDefaultLayoutParams()
        {
            return new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
        }

        protected virtual LayoutParams GenerateLayoutParams(LayoutParams p)
        {
            return p;
        }

        public virtual LayoutParams GenerateLayoutParams(IAttributeSet attrs)
        {
            return new LayoutParams(Context, attrs);
        }

        protected virtual bool CheckLayoutParams(LayoutParams p)
        {
            return p != null;
        }

        // ---- touch

        public virtual bool OnInterceptTouchEvent(MotionEvent ev)
        {
            return false;
        }

        public virtual void RequestDisallowInterceptTouchEvent(bool disallowIntercept)
        {
            this.disallowIntercept = disallowIntercept;
            if (Parent != null)
            {
                Parent.RequestDisallowInterceptTouchEvent(disallowIntercept);
            }
        }

        /// <summary>Offers the touch to the top-most visible child under it (unless intercepted), then to this view.</summary>
        public override bool DispatchTouchEvent(MotionEvent e)
        {
            // Android clears the disallow-intercept flag at each Down; here it stays set until
            // RequestDisallowInterceptTouchEvent(false).
            if (!disallowIntercept && OnInterceptTouchEvent(e))
            {
                return base.DispatchTouchEvent(e);
            }
            // Each event is hit-tested anew, so Move and Up go to whatever child lies under them,
            // not to the child that took the Down as on Android.
            for (int i = children.Count - 1; i >= 0; i--)
            {
                var child = children[i];
                if (child.Visibility != ViewStates.Visible)
                {
                    continue;
                }
                var x = e.GetX() + ScrollX - child.Left;
                var y = e.GetY() + ScrollY - child.Top;
                // A child with zero width or height is offered every touch, unlike Android, which
                // offers only touches inside the child's bounds.
                if (child.Width > 0 && child.Height > 0 && (x < 0 || y < 0 || x >= child.Width || y >= child.Height))
                {
                    continue;
                }
                var local = MotionEvent.ObtainAt(e, x, y);
                if (child.DispatchTouchEvent(local))
                {
                    return true;
                }
            }
            return base.DispatchTouchEvent(e);
        }

        // ---- measure and layout: children stacked at the top-left (layouts refine this)

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int maxWidth = 0, maxHeight = 0;
            foreach (var child in children)
            {
                if (child.Visibility == ViewStates.Gone)
                {
                    continue;
                }
                MeasureChildWithMargins(child, widthMeasureSpec, 0, heightMeasureSpec, 0);
                var margins = child.LayoutParameters as MarginLayoutParams;
                maxWidth = Math.Max(maxWidth, child.MeasuredWidth + (margins == null ? 0 : margins.LeftMargin + margins.RightMargin));
                maxHeight = Math.Max(maxHeight, child.MeasuredHeight + (margins == null ? 0 : margins.TopMargin + margins.BottomMargin));
            }
            maxWidth += PaddingLeft + PaddingRight;
            maxHeight += PaddingTop + PaddingBottom;
            SetMeasuredDimension(ResolveSize(Math.Max(maxWidth, SuggestedMinimumWidth), widthMeasureSpec), ResolveSize(Math.Max(maxHeight, SuggestedMinimumHeight), heightMeasureSpec));
        }

        protected void MeasureChildren(int widthMeasureSpec, int heightMeasureSpec)
        {
            foreach (var child in children)
            {
                if (child.Visibility != ViewStates.Gone)
                {
                    MeasureChild(child, widthMeasureSpec, heightMeasureSpec);
                }
            }
        }

        protected virtual void MeasureChild(View child, int parentWidthMeasureSpec, int parentHeightMeasureSpec)
        {
            var lp = child.LayoutParameters ?? GenerateDefaultLayoutParams();
            child.Measure(
                GetChildMeasureSpec(parentWidthMeasureSpec, PaddingLeft + PaddingRight, lp.Width),
                GetChildMeasureSpec(parentHeightMeasureSpec, PaddingTop + PaddingBottom, lp.Height));
        }

        protected virtual void MeasureChildWithMargins(View child, int parentWidthMeasureSpec, int widthUsed, int parentHeightMeasureSpec, int heightUsed)
        {
            var lp = child.LayoutParameters ?? GenerateDefaultLayoutParams();
            var margins = lp as MarginLayoutParams;
            var horizontal = PaddingLeft + PaddingRight + widthUsed + (margins == null ? 0 : margins.LeftMargin + margins.RightMargin);
            var vertical = PaddingTop + PaddingBottom + heightUsed + (margins == null ? 0 : margins.TopMargin + margins.BottomMargin);
            child.Measure(GetChildMeasureSpec(parentWidthMeasureSpec, horizontal, lp.Width), GetChildMeasureSpec(parentHeightMeasureSpec, vertical, lp.Height));
        }

        public static int GetChildMeasureSpec(int spec, int padding, int childDimension)
        {
            var specMode = MeasureSpec.GetMode(spec);
            var size = Math.Max(0, MeasureSpec.GetSize(spec) - padding);
            if (childDimension >= 0)
            {
                return MeasureSpec.MakeMeasureSpec(childDimension, MeasureSpecMode.Exactly);
            }
            if (childDimension == LayoutParams.MatchParent)
            {
                return specMode == MeasureSpecMode.Unspecified
                    ? MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified)
                    : MeasureSpec.MakeMeasureSpec(size, specMode);
            }
            return specMode == MeasureSpecMode.Unspecified
                ? MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified)
                : MeasureSpec.MakeMeasureSpec(size, MeasureSpecMode.AtMost);
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            foreach (var child in children)
            {
                if (child.Visibility == ViewStates.Gone)
                {
                    continue;
                }
                var margins = child.LayoutParameters as MarginLayoutParams;
                var x = PaddingLeft + (margins == null ? 0 : margins.LeftMargin);
                var y = PaddingTop + (margins == null ? 0 : margins.TopMargin);
                child.Layout(x, y, x + child.MeasuredWidth, y + child.MeasuredHeight);
            }
        }

        protected override void DispatchDraw(Canvas canvas)
        {
            for (int i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.Visibility == ViewStates.Visible)
                {
                    DrawChild(canvas, child, Android.OS.SystemClock.UptimeMillis());
                }
            }
        }

        protected virtual bool DrawChild(Canvas canvas, View child, long drawingTime)
        {
            child.Draw(canvas);
            return false;
        }

        public virtual void ChildDrawableStateChanged(View child)
        {
        }

        /// <summary>
        /// Each call adds handlers beside earlier ones, which keep firing, and a null listener
        /// throws once a child is added or removed; Android replaces its single listener.
        /// </summary>
        public void SetOnHierarchyChangeListener(IOnHierarchyChangeListener listener)
        {
            ChildViewAdded += (s, e) => listener.OnChildViewAdded(e.Parent, e.Child);
            ChildViewRemoved += (s, e) => listener.OnChildViewRemoved(e.Parent, e.Child);
        }
    }

    [Register("android/animation/LayoutTransition", DoNotGenerateAcw = true)]
    public class LayoutTransition : Java.Lang.Object
    {
    }

}
