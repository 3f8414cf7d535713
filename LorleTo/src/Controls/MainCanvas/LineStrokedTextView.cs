/*
 * Draws a text view with horizontal rules beside its text. One rule runs from the left border
 * padding to just before the first line's start, and one runs from just after the last line's end
 * to the right border padding, each at the vertical centre of its own line. Stroke width, spacing
 * and color come from XML attributes or the public properties, and OnDraw reads them on every
 * pass. The rules are painted before the base text drawing, so the text lands on top of them.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Java.Interop;

namespace LorleTo.Controls.MainCanvas
{
    [Register("evtevel.droid.controls.maincanvas.LineStrokedTextView")]
    public class LineStrokedTextView : TextView
    {
        /// <summary>
        /// Holds the rule color itself, so StrokeColor reads and writes this paint directly; it is
        /// disposed together with the view.
        /// </summary>
        readonly Paint _paint = new Paint();

        protected LineStrokedTextView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            SetupPaint();
        }

        public LineStrokedTextView(Context context)
            : base(context)
        {
            SetupPaint();
        }

        public LineStrokedTextView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            SetupPaint();
            InitAttributes(attrs);
        }

        public LineStrokedTextView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            SetupPaint();
            InitAttributes(attrs);
        }

        /// <summary>
        /// Only the constructors that receive an attribute set call this, so views built in code
        /// keep zero paddings and width until the properties are set.
        /// </summary>
        void InitAttributes(IAttributeSet attrs)
        {
            // Reads the custom stroke attributes; any that are unset default to zero, except the
            // stroke color, which keeps the color set in SetupPaint.
            var attrsArray = Context.ObtainStyledAttributes(attrs, Resource.Styleable.LineStrokedTextView);

            StrokeBorderPadding = attrsArray.GetDimensionPixelSize(Resource.Styleable.LineStrokedTextView_strokeBorderPadding, 0);
            StrokeTextPadding = attrsArray.GetDimensionPixelSize(Resource.Styleable.LineStrokedTextView_strokeTextPadding, 0);
            StrokeWidth = attrsArray.GetDimensionPixelSize(Resource.Styleable.LineStrokedTextView_strokeWidth, 0);
            StrokeColor = attrsArray.GetColor(Resource.Styleable.LineStrokedTextView_strokeColor, StrokeColor.ToArgb());

            attrsArray.Recycle();
        }

        public int StrokeWidth { get; set; }
        
        public int StrokeTextPadding { get; set; }
       
        public int StrokeBorderPadding { get; set; }

        public Android.Graphics.Color StrokeColor
        {
            get { return _paint.Color; }
            set { _paint.Color = value; }
        }

        protected override void OnDraw(Canvas canvas)
        {
            var textLeft = Layout.GetLineLeft(0);
            var textRight = Layout.GetLineRight(LineCount - 1);
            var topLineBottom = Layout.GetLineBottom(0);
            var topLineTop = Layout.GetLineTop(0);
            var bottomLineBottom = Layout.GetLineBottom(LineCount - 1);
            var bottomLineTop = Layout.GetLineTop(LineCount - 1);
            // Vertical centre of a line as integer pixels: top 10 and bottom 40 give 40 - 30/2 =
            // 25, and top 0 and bottom 21 give 21 - 10 = 11.
            var topLineCenter = topLineBottom - (topLineBottom - topLineTop) / 2;
            var bottomLineCenter = bottomLineBottom - (bottomLineBottom - bottomLineTop) / 2;
            // The left rule stops StrokeTextPadding before the first line's start, and the right
            // rule begins that far after the last line's end.
            var leftWithPadding = textLeft - StrokeTextPadding;
            var rightWithPadding = textRight + StrokeTextPadding;
            var rightBoundary = Width - StrokeBorderPadding;

            // A zero width leaves the paint's width as it was; a stroke paint of width zero draws
            // a one-pixel hairline.
            if (StrokeWidth > 0)
            {
                _paint.StrokeWidth = StrokeWidth;
            }

            // The rule is skipped when the padded text start is at or before the border padding,
            // so it never runs backwards. With border padding 8, text left 20 and text padding 6,
            // it runs from 8 to 14.
            if (leftWithPadding > StrokeBorderPadding)
            {
                canvas.DrawLine(StrokeBorderPadding, topLineCenter, leftWithPadding, topLineCenter, _paint);
            }

            // Same check on the right: with width 300, border padding 8, line right 250 and text
            // padding 6, it runs from 256 to 292.
            if (rightWithPadding < rightBoundary)
            {
                canvas.DrawLine(rightWithPadding, bottomLineCenter, rightBoundary, bottomLineCenter, _paint);
            }

            base.OnDraw(canvas);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _paint.Dispose();
            }
            base.Dispose(disposing);
        }

        private void SetupPaint()
        {
            _paint.AntiAlias = true;
            _paint.SetStyle(Android.Graphics.Paint.Style.Stroke);
            // Starts from the text paint's color, so the rules match the text unless strokeColor
            // is given.
            _paint.Color = Paint.Color;
        }

    }


}
