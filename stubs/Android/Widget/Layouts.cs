// Stand-in for Mono.Android (Android.Widget layouts: Frame, Linear, Relative, scroll views, Space, ViewStub): no Android device or Java VM here.
// Children and layout params are kept.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1,
    }

    public enum LayoutRules
    {
        LeftOf = 0,
        RightOf = 1,
        Above = 2,
        Below = 3,
        AlignBaseline = 4,
        AlignLeft = 5,
        AlignTop = 6,
        AlignRight = 7,
        AlignBottom = 8,
        AlignParentLeft = 9,
        AlignParentTop = 10,
        AlignParentRight = 11,
        AlignParentBottom = 12,
        CenterInParent = 13,
        CenterHorizontal = 14,
        CenterVertical = 15,
        StartOf = 16,
        EndOf = 17,
        AlignStart = 18,
        AlignEnd = 19,
        AlignParentStart = 20,
        AlignParentEnd = 21,
    }

    [Register("android/widget/FrameLayout", DoNotGenerateAcw = true)]
    public class FrameLayout : ViewGroup
    {
        [Register("android/widget/FrameLayout$LayoutParams", DoNotGenerateAcw = true)]
        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height)
                : base(width, height)
            {
                Gravity = (GravityFlags)(-1);
            }

            public LayoutParams(int width, int height, GravityFlags gravity)
                : base(width, height)
            {
                Gravity = gravity;
            }

            public LayoutParams(ViewGroup.LayoutParams source)
                : base(source)
            {
                Gravity = source is LayoutParams frame ? frame.Gravity : (GravityFlags)(-1);
            }

            public LayoutParams(MarginLayoutParams source)
                : this((ViewGroup.LayoutParams)source)
            {
            }

            public LayoutParams(Context c, IAttributeSet attrs)
                : base(c, attrs)
            {
                var gravity = LayoutInflater.AttrValue(attrs, "layout_gravity");
                Gravity = gravity == null ? (GravityFlags)(-1) : LayoutInflater.ParseGravity(gravity);
            }

            public GravityFlags Gravity { get; set; }
        }

        public FrameLayout(Context context)
            : base(context)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            var all = LayoutInflater.Bool(attrs, "measureAllChildren");
            if (all.HasValue)
            {
                MeasureAllChildren = all.Value;
            }
        }

        /// <summary>
        /// The defStyle argument is ignored here and only the attribute set is read, unlike
        /// Android, where defStyle supplies default attribute values from the theme.
        /// </summary>
        public FrameLayout(Context context, IAttributeSet attrs, int defStyle)
            : this(context, attrs)
        {
        }

        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public bool MeasureAllChildren { get; set; }
        public Android.Graphics.Drawables.Drawable Foreground { get; set; }
        public GravityFlags ForegroundGravity { get; set; }

        public void SetForegroundGravity(GravityFlags gravity)
        {
            ForegroundGravity = gravity;
        }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams()
        {
            return new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
        }

        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs)
        {
            return new LayoutParams(Context, attrs);
        }

        protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p)
        {
            return new LayoutParams(p);
        }

        protected override bool CheckLayoutParams(ViewGroup.LayoutParams p)
        {
            return p is LayoutParams;
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            var width = r - l;
            var height = b - t;
            for (int i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.Visibility == ViewStates.Gone)
                {
                    continue;
                }
                var lp = child.LayoutParameters as LayoutParams;
                var gravity = lp == null || (int)lp.Gravity == -1 ? GravityFlags.Top | GravityFlags.Left : lp.Gravity;
                var x = Align(gravity & GravityFlags.HorizontalGravityMask, PaddingLeft, width - PaddingRight, child.MeasuredWidth, lp == null ? 0 : lp.LeftMargin, lp == null ? 0 : lp.RightMargin, GravityFlags.Left, GravityFlags.Right, GravityFlags.CenterHorizontal);
                var y = Align(gravity & GravityFlags.VerticalGravityMask, PaddingTop, height - PaddingBottom, child.MeasuredHeight, lp == null ? 0 : lp.TopMargin, lp == null ? 0 : lp.BottomMargin, GravityFlags.Top, GravityFlags.Bottom, GravityFlags.CenterVertical);
                child.Layout(x, y, x + child.MeasuredWidth, y + child.MeasuredHeight);
            }
        }

        internal static int Align(GravityFlags gravity, int start, int end, int size, int marginStart, int marginEnd, GravityFlags startFlag, GravityFlags endFlag, GravityFlags centerFlag)
        {
            if ((gravity & centerFlag) == centerFlag && (gravity & ~centerFlag) == 0)
            {
                return start + (end - start - size) / 2 + marginStart - marginEnd;
            }
            if ((gravity & endFlag) == endFlag && gravity != startFlag)
            {
                return end - size - marginEnd;
            }
            return start + marginStart;
        }
    }

    [Register("android/widget/LinearLayout", DoNotGenerateAcw = true)]
    public class LinearLayout : ViewGroup
    {
        [Register("android/widget/LinearLayout$LayoutParams", DoNotGenerateAcw = true)]
        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height)
                : base(width, height)
            {
                Gravity = (GravityFlags)(-1);
            }

            public LayoutParams(int width, int height, float weight)
                : this(width, height)
            {
                Weight = weight;
            }

            public LayoutParams(ViewGroup.LayoutParams source)
                : base(source)
            {
                var linear = source as LayoutParams;
                Gravity = linear == null ? (GravityFlags)(-1) : linear.Gravity;
                Weight = linear == null ? 0 : linear.Weight;
            }

            public LayoutParams(MarginLayoutParams source)
                : this((ViewGroup.LayoutParams)source)
            {
            }

            public LayoutParams(Context c, IAttributeSet attrs)
                : base(c, attrs)
            {
                var gravity = LayoutInflater.AttrValue(attrs, "layout_gravity");
                Gravity = gravity == null ? (GravityFlags)(-1) : LayoutInflater.ParseGravity(gravity);
                float weight;
                if (float.TryParse(LayoutInflater.AttrValue(attrs, "layout_weight"), NumberStyles.Float, CultureInfo.InvariantCulture, out weight))
                {
                    Weight = weight;
                }
            }

            public GravityFlags Gravity { get; set; }
            public float Weight { get; set; }
        }

        public LinearLayout(Context context)
            : base(context)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            if (LayoutInflater.AttrValue(attrs, "orientation") == "vertical")
            {
                Orientation = Orientation.Vertical;
            }
            var gravity = LayoutInflater.AttrValue(attrs, "gravity");
            if (gravity != null)
            {
                SetGravity(LayoutInflater.ParseGravity(gravity));
            }
            float weightSum;
            if (float.TryParse(LayoutInflater.AttrValue(attrs, "weightSum"), NumberStyles.Float, CultureInfo.InvariantCulture, out weightSum))
            {
                WeightSum = weightSum;
            }
        }

        public LinearLayout(Context context, IAttributeSet attrs, int defStyle)
            : this(context, attrs)
        {
        }

        protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        Orientation orientation = Orientation.Horizontal;

        public Orientation Orientation
        {
            get { return orientation; }
            set
            {
                orientation = value;
                RequestLayout();
            }
        }

        public GravityFlags Gravity { get; private set; } = GravityFlags.Start | GravityFlags.Top;
        public float WeightSum { get; set; } = -1;
        /// <summary>
        /// BaselineAligned is stored but never read by measuring or layout in this stub, unlike
        /// Android, which aligns the baselines of a horizontal LinearLayout's children while it is
        /// true.
        /// </summary>
        public bool BaselineAligned { get; set; } = true;

        public void SetGravity(GravityFlags gravity)
        {
            Gravity = gravity;
            RequestLayout();
        }

        /// <summary>
        /// Unlike Android, which calls requestLayout when the horizontal gravity changes, this stub
        /// only stores the merged gravity and requests no layout; SetVerticalGravity below behaves
        /// the same way.
        /// </summary>
        public void SetHorizontalGravity(GravityFlags horizontalGravity)
        {
            Gravity = (Gravity & GravityFlags.VerticalGravityMask) | (horizontalGravity & GravityFlags.HorizontalGravityMask);
        }

        public void SetVerticalGravity(GravityFlags verticalGravity)
        {
            Gravity = (Gravity & GravityFlags.HorizontalGravityMask) | (verticalGravity & GravityFlags.VerticalGravityMask);
        }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams()
        {
            return orientation == Orientation.Horizontal
                ? new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent)
                : new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
        }

        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs)
        {
            return new LayoutParams(Context, attrs);
        }

        protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p)
        {
            return new LayoutParams(p);
        }

        protected override bool CheckLayoutParams(ViewGroup.LayoutParams p)
        {
            return p is LayoutParams;
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            var vertical = orientation == Orientation.Vertical;
            int total = 0, cross = 0;
            float weights = 0;
            for (int i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.Visibility == ViewStates.Gone)
                {
                    continue;
                }
                var lp = child.LayoutParameters as LayoutParams;
                weights += lp == null ? 0 : lp.Weight;
                MeasureChildWithMargins(child, widthMeasureSpec, vertical ? 0 : total, heightMeasureSpec, vertical ? total : 0);
                var margins = lp == null ? 0 : (vertical ? lp.TopMargin + lp.BottomMargin : lp.LeftMargin + lp.RightMargin);
                var crossMargins = lp == null ? 0 : (vertical ? lp.LeftMargin + lp.RightMargin : lp.TopMargin + lp.BottomMargin);
                total += (vertical ? child.MeasuredHeight : child.MeasuredWidth) + margins;
                cross = Math.Max(cross, (vertical ? child.MeasuredWidth : child.MeasuredHeight) + crossMargins);
            }
            var mainSpec = vertical ? heightMeasureSpec : widthMeasureSpec;
            var mainPadding = vertical ? PaddingTop + PaddingBottom : PaddingLeft + PaddingRight;
            var mainSize = ResolveSize(total + mainPadding, mainSpec);
            if (weights > 0 && MeasureSpec.GetMode(mainSpec) != MeasureSpecMode.Unspecified)
            {
                var extra = MeasureSpec.GetSize(mainSpec) - mainPadding - total;
                var sum = WeightSum > 0 ? WeightSum : weights;
                for (int i = 0; i < ChildCount; i++)
                {
                    var child = GetChildAt(i);
                    var lp = child.LayoutParameters as LayoutParams;
                    if (child.Visibility == ViewStates.Gone || lp == null || lp.Weight <= 0)
                    {
                        continue;
                    }
                    var share = (int)(extra * lp.Weight / sum);
                    if (vertical)
                    {
                        child.Measure(MeasureSpec.MakeMeasureSpec(child.MeasuredWidth, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(Math.Max(0, child.MeasuredHeight + share), MeasureSpecMode.Exactly));
                    }
                    else
                    {
                        child.Measure(MeasureSpec.MakeMeasureSpec(Math.Max(0, child.MeasuredWidth + share), MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(child.MeasuredHeight, MeasureSpecMode.Exactly));
                    }
                }
                mainSize = MeasureSpec.GetSize(mainSpec);
            }
            var crossSize = ResolveSize(cross + (vertical ? PaddingLeft + PaddingRight : PaddingTop + PaddingBottom), vertical ? widthMeasureSpec : heightMeasureSpec);
            if (vertical)
            {
                SetMeasuredDimension(Math.Max(crossSize, SuggestedMinimumWidth), Math.Max(mainSize, SuggestedMinimumHeight));
            }
            else
            {
                SetMeasuredDimension(Math.Max(mainSize, SuggestedMinimumWidth), Math.Max(crossSize, SuggestedMinimumHeight));
            }
        }

        /// <summary>
        /// Children are packed from the leading padding edge, and the layout's own Gravity only
        /// sets each child's cross-axis default. Android also shifts the whole run of children
        /// along the main axis by that gravity, for example centring them.
        /// </summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            var vertical = orientation == Orientation.Vertical;
            var position = vertical ? PaddingTop : PaddingLeft;
            for (int i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.Visibility == ViewStates.Gone)
                {
                    continue;
                }
                var lp = child.LayoutParameters as LayoutParams;
                var gravity = lp == null || (int)lp.Gravity == -1 ? Gravity : lp.Gravity;
                if (vertical)
                {
                    position += lp == null ? 0 : lp.TopMargin;
                    var x = FrameLayout.Align(gravity & GravityFlags.HorizontalGravityMask, PaddingLeft, r - l - PaddingRight, child.MeasuredWidth, lp == null ? 0 : lp.LeftMargin, lp == null ? 0 : lp.RightMargin, GravityFlags.Left, GravityFlags.Right, GravityFlags.CenterHorizontal);
                    child.Layout(x, position, x + child.MeasuredWidth, position + child.MeasuredHeight);
                    position += child.MeasuredHeight + (lp == null ? 0 : lp.BottomMargin);
                }
                else
                {
                    position += lp == null ? 0 : lp.LeftMargin;
                    var y = FrameLayout.Align(gravity & GravityFlags.VerticalGravityMask, PaddingTop, b - t - PaddingBottom, child.MeasuredHeight, lp == null ? 0 : lp.TopMargin, lp == null ? 0 : lp.BottomMargin, GravityFlags.Top, GravityFlags.Bottom, GravityFlags.CenterVertical);
                    child.Layout(position, y, position + child.MeasuredWidth, y + child.MeasuredHeight);
                    position += child.MeasuredWidth + (lp == null ? 0 : lp.RightMargin);
                }
            }
        }
    }

    [Register("android/widget/RelativeLayout", DoNotGenerateAcw = true)]
    public class RelativeLayout : ViewGroup
    {
        public const int True = -1;

        [Register("android/widget/RelativeLayout$LayoutParams", DoNotGenerateAcw = true)]
        public new class LayoutParams : MarginLayoutParams
        {
            readonly int[] rules = new int[22];

            public LayoutParams(int width, int height)
                : base(width, height)
            {
            }

            public LayoutParams(ViewGroup.LayoutParams source)
                : base(source)
            {
                if (source is LayoutParams relative)
                {
                    Array.Copy(relative.rules, rules, rules.Length);
                    AlignWithParent = relative.AlignWithParent;
                }
            }

            public LayoutParams(MarginLayoutParams source)
                : this((ViewGroup.LayoutParams)source)
            {
            }

            public LayoutParams(LayoutParams source)
                : this((ViewGroup.LayoutParams)source)
            {
            }

            public LayoutParams(Context c, IAttributeSet attrs)
                : base(c, attrs)
            {
                Rule(attrs, "layout_toLeftOf", LayoutRules.LeftOf);
                Rule(attrs, "layout_toRightOf", LayoutRules.RightOf);
                Rule(attrs, "layout_above", LayoutRules.Above);
                Rule(attrs, "layout_below", LayoutRules.Below);
                Rule(attrs, "layout_alignBaseline", LayoutRules.AlignBaseline);
                Rule(attrs, "layout_alignLeft", LayoutRules.AlignLeft);
                Rule(attrs, "layout_alignTop", LayoutRules.AlignTop);
                Rule(attrs, "layout_alignRight", LayoutRules.AlignRight);
                Rule(attrs, "layout_alignBottom", LayoutRules.AlignBottom);
                Rule(attrs, "layout_toStartOf", LayoutRules.StartOf);
                Rule(attrs, "layout_toEndOf", LayoutRules.EndOf);
                Rule(attrs, "layout_alignStart", LayoutRules.AlignStart);
                Rule(attrs, "layout_alignEnd", LayoutRules.AlignEnd);
                Flag(attrs, "layout_alignParentLeft", LayoutRules.AlignParentLeft);
                Flag(attrs, "layout_alignParentTop", LayoutRules.AlignParentTop);
                Flag(attrs, "layout_alignParentRight", LayoutRules.AlignParentRight);
                Flag(attrs, "layout_alignParentBottom", LayoutRules.AlignParentBottom);
                Flag(attrs, "layout_centerInParent", LayoutRules.CenterInParent);
                Flag(attrs, "layout_centerHorizontal", LayoutRules.CenterHorizontal);
                Flag(attrs, "layout_centerVertical", LayoutRules.CenterVertical);
                Flag(attrs, "layout_alignParentStart", LayoutRules.AlignParentStart);
                Flag(attrs, "layout_alignParentEnd", LayoutRules.AlignParentEnd);
                AlignWithParent = LayoutInflater.Bool(attrs, "layout_alignWithParentIfMissing") == true;
            }

            void Rule(IAttributeSet attrs, string name, LayoutRules verb)
            {
                var value = LayoutInflater.Attr(attrs, name);
                if (value != null)
                {
                    rules[(int)verb] = LayoutInflater.ResolveId(value);
                }
            }

            void Flag(IAttributeSet attrs, string name, LayoutRules verb)
            {
                if (LayoutInflater.Bool(attrs, name) == true)
                {
                    rules[(int)verb] = True;
                }
            }

            /// <summary>
            /// AlignWithParent is kept and copied but never read in OnLayout, unlike Android, which
            /// aligns a child to the parent when its anchor sibling is missing or gone.
            /// </summary>
            public bool AlignWithParent { get; set; }

            public void AddRule(LayoutRules verb)
            {
                rules[(int)verb] = True;
            }

            public void AddRule(LayoutRules verb, int anchor)
            {
                rules[(int)verb] = anchor;
            }

            public void RemoveRule(LayoutRules verb)
            {
                rules[(int)verb] = 0;
            }

            public int GetRule(LayoutRules verb)
            {
                return rules[(int)verb];
            }

            /// <summary>
            /// This returns a copy, so editing the returned array leaves the rules unchanged.
            /// Android's getRules returns the live array.
            /// </summary>
            public int[] GetRules()
            {
                return (int[])rules.Clone();
            }
        }

        public RelativeLayout(Context context)
            : base(context)
        {
        }

        public RelativeLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            var gravity = LayoutInflater.AttrValue(attrs, "gravity");
            if (gravity != null)
            {
                SetGravity(LayoutInflater.ParseGravity(gravity));
            }
        }

        public RelativeLayout(Context context, IAttributeSet attrs, int defStyle)
            : this(context, attrs)
        {
        }

        protected RelativeLayout(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public GravityFlags Gravity { get; private set; } = GravityFlags.Start | GravityFlags.Top;

        public void SetGravity(GravityFlags gravity)
        {
            Gravity = gravity;
            RequestLayout();
        }

        /// <summary>
        /// As in LinearLayout, this stub requests no layout here, while Android does when the
        /// gravity changes.
        /// </summary>
        public void SetHorizontalGravity(GravityFlags horizontalGravity)
        {
            Gravity = (Gravity & GravityFlags.VerticalGravityMask) | (horizontalGravity & GravityFlags.HorizontalGravityMask);
        }

        public void SetVerticalGravity(GravityFlags verticalGravity)
        {
            Gravity = (Gravity & GravityFlags.HorizontalGravityMask) | (verticalGravity & GravityFlags.VerticalGravityMask);
        }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams()
        {
            return new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
        }

        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs)
        {
            return new LayoutParams(Context, attrs);
        }

        protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p)
        {
            return new LayoutParams(p);
        }

        protected override bool CheckLayoutParams(ViewGroup.LayoutParams p)
        {
            return p is LayoutParams;
        }

        /// <summary>Places children by their rules (parent alignment, centring, above/below/left/right of siblings).</summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            // Children are placed in one pass in child order, and a rule can only anchor to a
            // sibling placed earlier with an id. Android instead sorts children by their
            // dependencies, so an anchor can come later. The layout's Gravity and the
            // AlignBaseline, AlignStart and AlignEnd rules are not applied here, unlike Android.
            var width = r - l;
            var height = b - t;
            var placed = new Dictionary<int, Android.Graphics.Rect>();
            for (int i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.Visibility == ViewStates.Gone)
                {
                    continue;
                }
                var lp = child.LayoutParameters as LayoutParams ?? new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
                var w = child.MeasuredWidth;
                var h = child.MeasuredHeight;
                var x = PaddingLeft + lp.LeftMargin;
                var y = PaddingTop + lp.TopMargin;
                Android.Graphics.Rect anchor;
                if (lp.GetRule(LayoutRules.CenterInParent) != 0 || lp.GetRule(LayoutRules.CenterHorizontal) != 0)
                {
                    x = (width - w) / 2;
                }
                if (lp.GetRule(LayoutRules.CenterInParent) != 0 || lp.GetRule(LayoutRules.CenterVertical) != 0)
                {
                    y = (height - h) / 2;
                }
                if (lp.GetRule(LayoutRules.AlignParentRight) != 0 || lp.GetRule(LayoutRules.AlignParentEnd) != 0)
                {
                    x = width - PaddingRight - lp.RightMargin - w;
                }
                if (lp.GetRule(LayoutRules.AlignParentBottom) != 0)
                {
                    y = height - PaddingBottom - lp.BottomMargin - h;
                }
                if (placed.TryGetValue(lp.GetRule(LayoutRules.Below), out anchor))
                {
                    y = anchor.Bottom + lp.TopMargin;
                }
                if (placed.TryGetValue(lp.GetRule(LayoutRules.Above), out anchor))
                {
                    y = anchor.Top - lp.BottomMargin - h;
                }
                if (placed.TryGetValue(lp.GetRule(LayoutRules.RightOf), out anchor) || placed.TryGetValue(lp.GetRule(LayoutRules.EndOf), out anchor))
                {
                    x = anchor.Right + lp.LeftMargin;
                }
                if (placed.TryGetValue(lp.GetRule(LayoutRules.LeftOf), out anchor) || placed.TryGetValue(lp.GetRule(LayoutRules.StartOf), out anchor))
                {
                    x = anchor.Left - lp.RightMargin - w;
                }
                if (placed.TryGetValue(lp.GetRule(LayoutRules.AlignTop), out anchor))
                {
                    y = anchor.Top + lp.TopMargin;
                }
                if (placed.TryGetValue(lp.GetRule(LayoutRules.AlignBottom), out anchor))
                {
                    y = anchor.Bottom - lp.BottomMargin - h;
                }
                if (placed.TryGetValue(lp.GetRule(LayoutRules.AlignLeft), out anchor))
                {
                    x = anchor.Left + lp.LeftMargin;
                }
                if (placed.TryGetValue(lp.GetRule(LayoutRules.AlignRight), out anchor))
                {
                    x = anchor.Right - lp.RightMargin - w;
                }
                child.Layout(x, y, x + w, y + h);
                if (child.Id != View.NoId)
                {
                    placed[child.Id] = new Android.Graphics.Rect(x, y, x + w, y + h);
                }
            }
        }
    }

    [Register("android/widget/ScrollView", DoNotGenerateAcw = true)]
    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context)
            : base(context)
        {
        }

        public ScrollView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            FillViewport = LayoutInflater.Bool(attrs, "fillViewport") == true;
        }

        public ScrollView(Context context, IAttributeSet attrs, int defStyle)
            : this(context, attrs)
        {
        }

        protected ScrollView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public bool FillViewport { get; set; }
        public bool SmoothScrollingEnabled { get; set; } = true;

        /// <summary>
        /// This jumps straight to the position with no animation, whatever SmoothScrollingEnabled
        /// holds. Android animates the scroll.
        /// </summary>
        public void SmoothScrollTo(int x, int y)
        {
            ScrollTo(x, y);
        }

        public void SmoothScrollBy(int dx, int dy)
        {
            ScrollBy(dx, dy);
        }

        /// <summary>
        /// This always returns true. Android's fullScroll returns false when it consumes nothing.
        /// </summary>
        public bool FullScroll(FocusSearchDirection direction)
        {
            ScrollTo(0, direction == FocusSearchDirection.Down ? Math.Max(0, (ChildCount > 0 ? GetChildAt(0).Height : 0) - Height) : 0);
            return true;
        }

        /// <summary>
        /// This jumps to the very top or bottom, unlike Android, which moves by one page, the
        /// view's height.
        /// </summary>
        public bool PageScroll(FocusSearchDirection direction)
        {
            return FullScroll(direction);
        }

        /// <summary>
        /// FillViewport is not applied: the child is always measured with an unspecified height. In
        /// Android, when fillViewport is true, a shorter child is stretched to fill the viewport.
        /// </summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, MeasureSpec.GetMode(heightMeasureSpec) == MeasureSpecMode.Unspecified ? heightMeasureSpec : heightMeasureSpec);
            for (int i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                child.Measure(MeasureSpec.MakeMeasureSpec(MeasuredWidth - PaddingLeft - PaddingRight, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
            }
        }
    }

    [Register("android/widget/HorizontalScrollView", DoNotGenerateAcw = true)]
    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context)
            : base(context)
        {
        }

        /// <summary>
        /// Unlike ScrollView here and Android's HorizontalScrollView, this constructor does not
        /// read fillViewport from the attributes.
        /// </summary>
        public HorizontalScrollView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public HorizontalScrollView(Context context, IAttributeSet attrs, int defStyle)
            : this(context, attrs)
        {
        }

        protected HorizontalScrollView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public bool FillViewport { get; set; }
        public bool SmoothScrollingEnabled { get; set; } = true;

        public void SmoothScrollTo(int x, int y)
        {
            ScrollTo(x, y);
        }

        public bool FullScroll(FocusSearchDirection direction)
        {
            ScrollTo(direction == FocusSearchDirection.Right ? Math.Max(0, (ChildCount > 0 ? GetChildAt(0).Width : 0) - Width) : 0, 0);
            return true;
        }
    }

    [Register("android/widget/Space", DoNotGenerateAcw = true)]
    public sealed class Space : View
    {
        /// <summary>
        /// Android's Space makes itself invisible when it is created visible. This stub leaves the
        /// inherited visibility as it is.
        /// </summary>
        public Space(Context context)
            : base(context)
        {
        }

        public Space(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }
    }
}

namespace Android.Views
{
    /// <summary>Inflates its layout (android:layout) into its parent, in its place, when inflated or made visible.</summary>
    [Register("android/view/ViewStub", DoNotGenerateAcw = true)]
    public sealed class ViewStub : View
    {
        public ViewStub(Context context)
            : base(context)
        {
            base.Visibility = ViewStates.Gone;
        }

        public ViewStub(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            var layout = LayoutInflater.Attr(attrs, "layout");
            LayoutResource = layout == null ? 0 : Android.Content.Res.ResourceTable.Current.IdOfReference(layout);
            var inflatedId = LayoutInflater.Attr(attrs, "inflatedId");
            InflatedId = inflatedId == null ? View.NoId : LayoutInflater.ResolveId(inflatedId);
            base.Visibility = ViewStates.Gone;
        }

        public int LayoutResource { get; set; }
        public int InflatedId { get; set; }
        public LayoutInflater LayoutInflater { get; set; }

        public event EventHandler<InflateEventArgs> InflateEvent;

        public class InflateEventArgs : EventArgs
        {
            public InflateEventArgs(ViewStub stub, View inflated)
            {
                Stub = stub;
                Inflated = inflated;
            }

            public ViewStub Stub { get; private set; }
            public View Inflated { get; private set; }
        }

        public override ViewStates Visibility
        {
            get { return base.Visibility; }
            // Once inflated, the stub has left its parent, so later calls only set the stub's own
            // visibility. Android instead forwards them to the inflated view.
            set
            {
                if (value != ViewStates.Gone && Parent is ViewGroup)
                {
                    Inflate().Visibility = value;
                    return;
                }
                base.Visibility = value;
            }
        }

        public View Inflate()
        {
            var parent = Parent as ViewGroup;
            if (parent == null)
            {
                throw new Java.Lang.IllegalStateException("ViewStub must have a non-null ViewGroup viewParent");
            }
            if (LayoutResource == 0)
            {
                throw new Java.Lang.IllegalArgumentException("ViewStub must have a valid layoutResource");
            }
            var inflater = LayoutInflater ?? LayoutInflater.From(Context);
            var view = inflater.Inflate(LayoutResource, parent, false);
            if (InflatedId != View.NoId)
            {
                view.Id = InflatedId;
            }
            var index = parent.IndexOfChild(this);
            var lp = LayoutParameters;
            parent.RemoveViewAt(index);
            if (lp != null)
            {
                parent.AddView(view, index, lp);
            }
            else
            {
                parent.AddView(view, index);
            }
            var handler = InflateEvent;
            if (handler != null)
            {
                handler(this, new InflateEventArgs(this, view));
            }
            return view;
        }
    }
}
