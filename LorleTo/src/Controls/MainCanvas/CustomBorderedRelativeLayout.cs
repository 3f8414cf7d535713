/*
 * A RelativeLayout that draws up to four single-colour edges over its children, each with its own
 * thickness and colour. The Set...Border methods store a size and a colour and return false for
 * negative sizes. DispatchDraw then draws only the edges whose size is above zero. BorderOffset
 * shortens every edge by that many pixels at both ends, and one stroke-style Paint is reused, with
 * each Draw method setting its colour and width first.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;

namespace LorleTo.Controls.MainCanvas
{
    class CustomBorderedRelativeLayout : RelativeLayout
    {

        private Color _topColor;
        private Color _rightColor;
        private Color _leftColor;
        private Color _bottomColor;

        private readonly Paint _paint = new Paint();

        public CustomBorderedRelativeLayout(Context context)
            : base(context)
        {
            Init();
        }

        public CustomBorderedRelativeLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Init();
        }

        public CustomBorderedRelativeLayout(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Init();
        }

        protected CustomBorderedRelativeLayout(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            Init();
        }

        /// <summary>
        /// Unlike the top and bottom setters, this method and SetLeftBorder do not call
        /// RequestLayout, so the new values are used the next time the view draws.
        /// </summary>
        public bool SetRightBorder(int size, Color color)
        {
            if (size < 0)
            {
                return false;
            }

            RightBorderSize = size;
            RightColor = color;

            return true;
        }

        public bool SetLeftBorder(int size, Color color)
        {
            if (size < 0)
            {
                return false;
            }

            LeftBorderSize = size;
            LeftColor = color;

            return true;
        }

        /// <summary>
        /// Stores the size and colour and then calls RequestLayout to schedule a new layout pass.
        /// </summary>
        public bool SetTopBorder(int size, Color color)
        {
            if (size < 0)
            {
                return false;
            }

            TopBorderSize = size;
            TopColor = color;

            RequestLayout();

            return true;
        }

        public bool SetBottomBorder(int size, Color color)
        {
            if (size < 0)
            {
                return false;
            }

            BottomBorderSize = size;
            BottomColor = color;

            RequestLayout();

            return true;
        }

        public float BottomBorderSize { get; private set; }
        public float TopBorderSize { get; private set; }
        public float LeftBorderSize { get; private set; }
        public float RightBorderSize { get; private set; }
        public string SidebarSeparatorStyle { get; set; }
        public Color RightColor { get { return _rightColor; } private set { _rightColor = value; } }
        public Color LeftColor { get { return _leftColor; } private set { _leftColor = value; } }
        public Color TopColor { get { return _topColor; } private set { _topColor = value; } }
        public Color BottomColor { get { return _bottomColor; } private set { _bottomColor = value; } }

        /// <summary>
        /// The number of pixels trimmed from both ends of every edge; 0 draws each edge along its
        /// full side.
        /// </summary>
        public int BorderOffset { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _paint.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Draws the children first so that the borders sit on top. Edges are drawn in the order
        /// bottom, right, left, top, so where two edges meet, the later one covers the earlier.
        /// </summary>
        protected override void DispatchDraw(Canvas canvas)
        {
            base.DispatchDraw(canvas);

            _paint.AntiAlias = true;
            _paint.StrokeWidth = BottomBorderSize + BottomBorderSize % 2;

            if (BottomBorderSize > 0) DrawBottomBorder(canvas);
            if (RightBorderSize > 0) DrawRightBorder(canvas);
            if (LeftBorderSize > 0) DrawLeftBorder(canvas);
            if (TopBorderSize > 0) DrawTopBorder(canvas);
        }

        /// <summary>
        /// The stroke width is rounded up to an even number (size + size % 2). For example, size 3
        /// with Height 100 gives stroke 4 and a rectangle from y 98.5 to 101.5, running from
        /// BorderOffset to the width minus BorderOffset.
        /// </summary>
        private void DrawBottomBorder(Canvas canvas)
        {
            _paint.Color = BottomColor;
            _paint.StrokeWidth = BottomBorderSize + BottomBorderSize % 2;
            var startx = BorderOffset;
            var starty = Height - BottomBorderSize / 2;
            var finishx = Right - Left - BorderOffset;
            var finishy = starty;

            canvas.DrawRect(startx, starty, finishx, finishy + BottomBorderSize, _paint);
        }

        /// <summary>
        /// For example, size 3 on a width of 200 with no offset gives stroke 4 and a rectangle from
        /// (0, 1.5) to (198.5, 2.5).
        /// </summary>
        private void DrawTopBorder(Canvas canvas)
        {
            _paint.StrokeWidth = TopBorderSize + TopBorderSize % 2;
            _paint.Color = _topColor;
            float startx = BorderOffset;
            var starty = TopBorderSize / 2;
            var finishx = Right - Left - TopBorderSize / 2 - BorderOffset;
            var finishy = starty;

            canvas.DrawRect(startx, starty, finishx, finishy + TopBorderSize % 2, _paint);
        }

        /// <summary>
        /// A vertical band centred on x = size / 2. For example, size 2 with a height of 300 and no
        /// offset gives stroke 2 and a rectangle from (1, 0) to (1, 300).
        /// </summary>
        private void DrawLeftBorder(Canvas canvas)
        {
            _paint.StrokeWidth = LeftBorderSize + LeftBorderSize % 2;
            _paint.Color = _leftColor;
            var startx = LeftBorderSize / 2;
            int starty = BorderOffset;
            var finishx = startx;
            var finishy = Bottom - Top;

            canvas.DrawRect(startx, starty, finishx + LeftBorderSize % 2, finishy - BorderOffset, _paint);
        }

        /// <summary>
        /// For example, size 4 on a width of 200 gives stroke 4 and a rectangle from x 198 to 202,
        /// running vertically from BorderOffset to the height minus BorderOffset.
        /// </summary>
        private void DrawRightBorder(Canvas canvas)
        {
            _paint.Color = _rightColor;
            _paint.StrokeWidth = RightBorderSize + RightBorderSize % 2;
            var startx = Right - Left - RightBorderSize / 2;
            int starty = BorderOffset;
            var finishx = startx;
            var finishy = Bottom - Top;

            canvas.DrawRect(startx, starty, finishx + RightBorderSize, finishy - BorderOffset, _paint);
        }

        /// <summary>
        /// Every constructor sets the shared Paint to stroke style; the colour and width are set
        /// for each edge at draw time.
        /// </summary>
        private void Init()
        {
            _paint.SetStyle(Paint.Style.Stroke);
        }

    }
}
