/*
 * Paints up to four border strips over a FrameLayout's children, each side with its own size and
 * colour. Every constructor runs Init, so the one shared Paint is in stroke mode. DispatchDraw
 * lets the children draw first. It then calls the helper for each side whose size is above zero,
 * in the order bottom, right, left, top, so later sides paint over earlier ones where they meet.
 * Each helper resets the paint's colour and width and draws a rectangle in view-local coordinates,
 * with BorderOffset trimming the ends. Dispose releases the Paint.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace LorleTo.Controls
{
    /// <summary>
    /// Registers the managed type with the Android runtime under this Java class name, which layout
    /// XML or Java code uses to create it.
    /// </summary>
    [global::Android.Runtime.Register("evtevel.droid.controls.ConfigurableBorderFrameLayout")]
    public class ConfigurableBorderFrameLayout : FrameLayout
    {
        /// <summary>
        /// The runtime uses this to wrap an existing Java instance; it still runs Init so the paint
        /// is in stroke mode.
        /// </summary>
        protected ConfigurableBorderFrameLayout(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            Init();
        }

        public ConfigurableBorderFrameLayout(Context context)
            : base(context)
        {
            Init();
        }

        public ConfigurableBorderFrameLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Init();
        }

        public ConfigurableBorderFrameLayout(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Init();
        }

        /// <summary>
        /// In stroke mode DrawRect outlines the rectangle with a line StrokeWidth wide centred on
        /// its edges, so even a one-pixel-tall rectangle yields a thick strip.
        /// </summary>
        private void Init()
        {
            _paint.SetStyle(Paint.Style.Stroke);
        }

        /// <summary>
        /// A size of zero or below makes DispatchDraw skip that side.
        /// </summary>
        public float BottomBorderSize { get; set; }

        public float TopBorderSize { get; set; }

        public float LeftBorderSize { get; set; }

        public float RightBorderSize { get; set; }

        public Color RightColor
        {
            get { return _rightColor; }
            set { _rightColor = value; }
        }

        public Color LeftColor
        {
            get { return _leftColor; }
            set { _leftColor = value; }
        }

        public Color TopColor
        {
            get { return _topColor; }
            set { _topColor = value; }
        }

        public Color BottomColor
        {
            get { return _bottomColor; }
            set { _bottomColor = value; }
        }

        /// <summary>
        /// Trimmed from both ends of every border: horizontal borders span BorderOffset to width
        /// minus BorderOffset, and vertical ones BorderOffset to height minus BorderOffset.
        /// </summary>
        public int BorderOffset { get; set; }

        Color _rightColor;
        Color _leftColor;
        Color _topColor;
        Color _bottomColor;
        private readonly Paint _paint = new Paint();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _paint.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Calling the base first draws the children, so the borders land on top of them. Each
        /// helper replaces the paint colour and width set here before it draws.
        /// </summary>
        protected override void DispatchDraw(Canvas canvas)
        {
            base.DispatchDraw(canvas);

            _paint.AntiAlias = true;
            _paint.Color = Color.Red;
            // Adding size % 2 rounds an odd width up to even: 3 becomes 4, 4 stays 4, and a
            // fractional 2.5 becomes 3.
            _paint.StrokeWidth = BottomBorderSize + (BottomBorderSize % 2);

            if (BottomBorderSize > 0)
                DrawBottomBorder(canvas);

            if (RightBorderSize > 0)
                DrawRightBorder(canvas);

            if (LeftBorderSize > 0)
                DrawLeftBorder(canvas);

            if (TopBorderSize > 0)
                DrawTopBorder(canvas);
        }

        /// <summary>
        /// Right - Left is the view's width. For Height 100 and size 4 the rectangle runs from y 98
        /// to y 103 (top + 1 + size) and is outlined with a width-4 stroke.
        /// </summary>
        private void DrawBottomBorder(Canvas canvas)
        {
            _paint.Color = BottomColor;
            _paint.StrokeWidth = BottomBorderSize + (BottomBorderSize % 2);
            var left = BorderOffset;
            var top = (Height - BottomBorderSize / 2);
            var right = Right - Left - BorderOffset;
            var bottom = top + 1;
            canvas.DrawRect(left, top, right, bottom + BottomBorderSize, _paint);
        }

        /// <summary>
        /// The strip starts half the size below the top edge, and its right end is also pulled in
        /// by half the size. For size 4, top is 2 and bottom is 1; top - 1 is clamped at zero, and
        /// odd sizes add one to the bottom.
        /// </summary>
        private void DrawTopBorder(Canvas canvas)
        {
            _paint.Color = TopColor;
            _paint.StrokeWidth = TopBorderSize + (TopBorderSize % 2);
            var left = BorderOffset;
            var top = TopBorderSize / 2;
            var right = Right - Left - (TopBorderSize / 2) - BorderOffset;
            var bottom = top - 1 < 0 ? 0 : top - 1;
            canvas.DrawRect(left, top, right, bottom + TopBorderSize %2, _paint);
        }

        /// <summary>
        /// The strip sits half the size in from the left edge and is one pixel wide before
        /// stroking, two for odd sizes. Bottom - Top is the view's height.
        /// </summary>
        private void DrawLeftBorder(Canvas canvas)
        {
            _paint.Color = LeftColor;
            _paint.StrokeWidth = LeftBorderSize + (LeftBorderSize % 2);
            var left = LeftBorderSize / 2;
            var top = BorderOffset;
            var right = left + 1;
            var bottom = Bottom - Top - BorderOffset;
            canvas.DrawRect(left, top, right + (LeftBorderSize % 2), bottom, _paint);
        }

        /// <summary>
        /// The rectangle starts half the size in from the right edge and extends 1 + size to the
        /// right; for width 200 and size 4 it spans x 198 to x 203.
        /// </summary>
        private void DrawRightBorder(Canvas canvas)
        {
            _paint.Color = RightColor;
            _paint.StrokeWidth = RightBorderSize + (RightBorderSize % 2);
            var left = Right - Left - RightBorderSize / 2;
            var top = BorderOffset;
            var right = left + 1;
            var bottom = Bottom - Top - BorderOffset;
            canvas.DrawRect(left, top, right + RightBorderSize, bottom, _paint);
        }
    }
}
