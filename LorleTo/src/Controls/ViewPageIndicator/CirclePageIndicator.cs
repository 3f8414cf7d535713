/*
 * Draws one dot per page of a bound ViewPager and tracks the pager's position. Init loads the
 * default radius, colours, stroke, snapping and centring from resources, and the setters override
 * them and redraw. SetViewPager makes the indicator the pager's page change listener. The pager's
 * callbacks then update the current page, swipe offset, snap page and scroll state, which OnDraw
 * turns into dot positions. OnMeasure sizes the view to fit the dots. Until a pager with an
 * adapter is bound the page count is zero, so nothing is drawn.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;

namespace LorleTo.Controls.ViewPageIndicator
{
    /// <summary>
    /// A row of dots under a ViewPager, one per page: unselected pages are drawn in the page
    /// colour (with an optional stroke), the current page is a dot in the fill colour that follows
    /// the swipe (or jumps when snapping). The indicator listens to the pager itself and passes
    /// every event on to the listener set with SetOnPageChangeListener.
    /// </summary>
    public class CirclePageIndicator : View, IPageIndicator
    {
        /// <summary>
        /// Three paints: the unselected dots' fill, their outline, and the selected dot.
        /// </summary>
        private readonly Paint _paintPageFill = new Paint(PaintFlags.AntiAlias);
        private readonly Paint _paintStroke = new Paint(PaintFlags.AntiAlias);
        private readonly Paint _paintFill = new Paint(PaintFlags.AntiAlias);

        private float _radius;
        private bool _centered;
        private bool _snap;

        private ViewPager _viewPager;
        private ViewPager.IOnPageChangeListener _listener;
        /// <summary>
        /// The page at the left of the current scroll, and from OnPageScrolled the fraction (0 to
        /// 1) already scrolled towards the next page.
        /// </summary>
        private int _currentPage;
        /// <summary>
        /// Changes only in OnPageSelected, so in snap mode the selected dot jumps once the new page
        /// is selected instead of sliding.
        /// </summary>
        private int _snapPage;
        private float _pageOffset;
        private int _scrollState;
        /// <summary>
        /// Starts at -1 so the first OnDraw always counts as a change of page count and sets
        /// ShouldDraw, even with zero pages.
        /// </summary>
        private int _drawnPageCount = -1;

        protected CirclePageIndicator(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            Init();
        }

        public CirclePageIndicator(Context context)
            : base(context)
        {
            Init();
        }

        public CirclePageIndicator(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Init();
        }

        public CirclePageIndicator(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Init();
        }

        private void Init()
        {
            var res = Resources;
            _centered = res.GetBoolean(Resource.Boolean.default_circle_indicator_centered);
            _snap = res.GetBoolean(Resource.Boolean.default_circle_indicator_snap);
            _radius = res.GetDimension(Resource.Dimension.default_circle_indicator_radius);

            _paintPageFill.SetStyle(Paint.Style.Fill);
            _paintPageFill.Color = res.GetColor(Resource.Color.default_circle_indicator_page_color);
            _paintStroke.SetStyle(Paint.Style.Stroke);
            _paintStroke.Color = res.GetColor(Resource.Color.default_circle_indicator_stroke_color);
            _paintStroke.StrokeWidth = res.GetDimension(Resource.Dimension.default_circle_indicator_stroke_width);
            _paintFill.SetStyle(Paint.Style.Fill);
            _paintFill.Color = res.GetColor(Resource.Color.default_circle_indicator_fill_color);
            // Starts true, so the owner sees the first drawing as needing a layout.
            ShouldDraw = true;
        }

        /// <summary>
        /// Set when the number of pages changed since the last drawing; the owner clears it once
        /// it has asked for a new layout.
        /// </summary>
        public bool ShouldDraw { get; set; }

        public void SetFillColor(Color fillColor)
        {
            _paintFill.Color = fillColor;
            Invalidate();
        }

        public void SetPageColor(Color pageColor)
        {
            _paintPageFill.Color = pageColor;
            Invalidate();
        }

        public void SetStrokeColor(Color strokeColor)
        {
            _paintStroke.Color = strokeColor;
            Invalidate();
        }

        public void SetRadius(float radius)
        {
            _radius = radius;
            Invalidate();
        }

        public void SetSnap(bool snap)
        {
            _snap = snap;
            Invalidate();
        }

        public void SetViewPager(ViewPager view)
        {
            if (_viewPager == view)
            {
                return;
            }
            // The old pager's listener is cleared so its page changes no longer move this
            // indicator's dots.
            if (_viewPager != null)
            {
                _viewPager.SetOnPageChangeListener(null);
            }
            _viewPager = view;
            // The indicator takes the pager's single listener slot; other code gets page events by
            // giving its listener to SetOnPageChangeListener here, which forwards every callback.
            _viewPager.SetOnPageChangeListener(this);
            Invalidate();
        }

        public void SetViewPager(ViewPager view, int initialPosition)
        {
            SetViewPager(view);
            SetCurrentItem(initialPosition);
        }

        public void SetCurrentItem(int item)
        {
            // Before a pager is bound only the dot position is kept.
            if (_viewPager != null)
            {
                _viewPager.CurrentItem = item;
            }
            _currentPage = item;
            Invalidate();
        }

        public void SetOnPageChangeListener(ViewPager.IOnPageChangeListener listener)
        {
            _listener = listener;
        }

        public void NotifyDataSetChanged()
        {
            ShouldDraw = true;
            Invalidate();
        }

        private int PageCount
        {
            // Zero without a pager or adapter, which makes OnDraw return before drawing anything.
            get { return _viewPager != null && _viewPager.Adapter != null ? _viewPager.Adapter.Count : 0; }
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            var count = PageCount;
            if (count != _drawnPageCount)
            {
                ShouldDraw = true;
                _drawnPageCount = count;
            }
            if (count == 0)
            {
                return;
            }
            // After pages are removed the current page can point past the end. It is clamped to
            // the last page, and SetCurrentItem invalidates, so the dots are drawn in the next
            // pass.
            if (_currentPage >= count)
            {
                SetCurrentItem(count - 1);
                return;
            }

            // Dot centres are 3 radii apart. With radius 4, three pages, no padding and width 100
            // when centred: longOffset = 4 + 50 - 18 = 36, so the centres are at 36, 48 and 60.
            var threeRadius = _radius * 3;
            var shortOffset = PaddingTop + _radius;
            var longOffset = PaddingLeft + _radius;
            if (_centered)
            {
                // The dots span (count * 3 - 1) radii; they are centred in the free width.
                longOffset += ((Width - PaddingLeft - PaddingRight) / 2.0f) - ((count * threeRadius) / 2.0f);
            }

            // The stroke is centred on the full radius, so the fill is shrunk by half the stroke
            // width to end where the stroke begins. For example, radius 4 and stroke 2 give a fill
            // radius of 3 and a ring from 3 to 5.
            var pageFillRadius = _radius;
            if (_paintStroke.StrokeWidth > 0)
            {
                pageFillRadius -= _paintStroke.StrokeWidth / 2.0f;
            }

            for (int page = 0; page < count; page++)
            {
                var dx = longOffset + (page * threeRadius);
                // A fully transparent page colour skips the fill, leaving only the outline.
                if (_paintPageFill.Alpha > 0)
                {
                    canvas.DrawCircle(dx, shortOffset, pageFillRadius, _paintPageFill);
                }
                // The fill radius differs from the full radius only when the stroke width is
                // positive, so a zero stroke draws no outline.
                if (pageFillRadius != _radius)
                {
                    canvas.DrawCircle(dx, shortOffset, _radius, _paintStroke);
                }
            }

            // The selected dot moves with the swipe unless snapping, where it waits for the page.
            var cx = (_snap ? _snapPage : _currentPage) * threeRadius;
            // Without snapping the dot slides by the swipe fraction: page 1 with offset 0.5 and
            // radius 4 gives cx = 12 + 6 = 18, halfway between dots 1 and 2.
            if (!_snap)
            {
                cx += _pageOffset * threeRadius;
            }
            canvas.DrawCircle(longOffset + cx, shortOffset, _radius, _paintFill);
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            SetMeasuredDimension(MeasureLong(widthMeasureSpec), MeasureShort(heightMeasureSpec));
        }

        private int MeasureLong(int measureSpec)
        {
            var specMode = MeasureSpec.GetMode(measureSpec);
            var specSize = MeasureSpec.GetSize(measureSpec);
            // An exact size, or no pager to count pages from, takes the spec size unchanged.
            if (specMode == MeasureSpecMode.Exactly || _viewPager == null)
            {
                return specSize;
            }
            var count = PageCount;
            // Diameters plus one radius of gap between neighbours, plus 1 pixel for truncation.
            // Three pages of radius 4 need 24 + 8 + 1 = 33 pixels before padding. AtMost caps this
            // at the spec size; Unspecified returns it as is.
            var result = (int)(PaddingLeft + PaddingRight + (count * 2 * _radius) + (count - 1) * _radius + 1);
            return specMode == MeasureSpecMode.AtMost ? Math.Min(result, specSize) : result;
        }

        private int MeasureShort(int measureSpec)
        {
            var specMode = MeasureSpec.GetMode(measureSpec);
            var specSize = MeasureSpec.GetSize(measureSpec);
            if (specMode == MeasureSpecMode.Exactly)
            {
                return specSize;
            }
            // One dot's diameter plus vertical padding and 1 pixel for truncation, capped the same
            // way as the width.
            var result = (int)(2 * _radius + PaddingTop + PaddingBottom + 1);
            return specMode == MeasureSpecMode.AtMost ? Math.Min(result, specSize) : result;
        }

        public void OnPageScrollStateChanged(int state)
        {
            // Kept for OnPageSelected, which treats only the idle state as a selection not made by
            // a drag.
            _scrollState = state;
            if (_listener != null)
            {
                _listener.OnPageScrollStateChanged(state);
            }
        }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
            // During a swipe the pager reports the page left of the visible offset, which with the
            // fraction places the sliding dot.
            _currentPage = position;
            _pageOffset = positionOffset;
            Invalidate();
            if (_listener != null)
            {
                _listener.OnPageScrolled(position, positionOffset, positionOffsetPixels);
            }
        }

        public void OnPageSelected(int position)
        {
            // While the pager is being dragged OnPageScrolled moves the dot; otherwise (a jump
            // from code) it is moved here.
            if (_snap || _scrollState == ViewPager.ScrollStateIdle)
            {
                _currentPage = position;
                _snapPage = position;
                Invalidate();
            }
            if (_listener != null)
            {
                _listener.OnPageSelected(position);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The three paints belong to this view and are disposed with it.
                _paintPageFill.Dispose();
                _paintStroke.Dispose();
                _paintFill.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
