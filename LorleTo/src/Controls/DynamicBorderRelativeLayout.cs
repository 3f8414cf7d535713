/*
 * A RelativeLayout that strokes any number of rectangles over its children, one for each Border
 * added with AddBorder, in the order they were added. All borders share one Paint, which is reset
 * from each Border's settings before that border is drawn, and every constructor runs Init to give
 * the Paint defaults.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;
using Color = Android.Graphics.Color;

namespace LorleTo.Controls
{
    public class DynamicBorderRelativeLayout : RelativeLayout
    {
        private readonly Paint _paint = new Paint();
        private readonly List<Border> _borders = new List<Border>();

        protected DynamicBorderRelativeLayout(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            Init();
        }
        public DynamicBorderRelativeLayout(Context context)
            : base(context)
        {
            Init();
        }

        public DynamicBorderRelativeLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Init();
        }

        public DynamicBorderRelativeLayout(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Init();
        }
        /// <summary>
        /// Releases the shared Paint only on explicit disposal, not when called from the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _paint.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Draws the children first so that the borders land on top. Each rectangle is inset by
        /// Padding on every side, and its right and bottom edges are pulled in one more pixel. For
        /// example, Width 100 and Padding 2 give x from 2 to 97, or from 3 to 97 when StrokeWidth
        /// is even.
        /// </summary>
        protected override void DispatchDraw(Canvas canvas)
        {
            base.DispatchDraw(canvas);

            foreach (Border border in _borders)
            {
                _paint.Color = border.Color;
                _paint.AntiAlias = border.AntiAlias;
                _paint.SetStyle(border.Style);
                _paint.StrokeWidth = border.StrokeWidth;

                //set coordenates
                int startx = border.Padding;
                int starty = border.Padding;
                int finishx = Width - border.Padding - 1;
                int finishy = Height - border.Padding - 1;

                //correct bad pixel
                if (border.StrokeWidth % 2 == 0)
                {
                    startx++;
                    starty++;
                }

                canvas.DrawRect(startx, starty, finishx, finishy, _paint);

            }
        }
        private void Init()
        {
            _paint.Color = Color.Black;
            _paint.SetStyle(Paint.Style.Stroke);
            _paint.StrokeWidth = 0;
            _paint.AntiAlias = true;
        }

        /// <summary>
        /// Borders are only appended, and nothing here requests a redraw, so a new border appears
        /// the next time the view draws.
        /// </summary>
        public void AddBorder(Border border)
        {
            _borders.Add(border);
        }
    }
}
