/*
 * A TextView that can draw a horizontal line along its top edge, its bottom edge or both, in a set
 * color and pixel thickness. One shared Paint strokes the borders after the normal drawing in
 * DispatchDraw, so they sit over the text.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace LorleTo.Controls
{
    /// <summary>
    /// The Register name lets layouts and Java code refer to this class under that Java name.
    /// </summary>
    [Register("evtevel.droid.controls.BorderedTextView")]
    class BorderedTextView : TextView
    {
        private Paint _paint = new Paint();

        /// <summary>
        /// Used by the runtime when wrapping an existing Java instance. It also calls Init, so the
        /// paint is set up on this path too.
        /// </summary>
        protected BorderedTextView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            Init();
        }

        public BorderedTextView(Context context)
            : base(context)
        {
            Init();
        }

        public BorderedTextView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Init();
        }

        public BorderedTextView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
           Init();
        }

      
        public bool TopBorder { get; set; }
        public bool BottomBorder { get; set; }
       

        public int BorderSize { get; set; }
        public Color BorderColor { get; set; }

        private void Init()
        {
            _paint.SetStyle(Android.Graphics.Paint.Style.Stroke);
            _paint.AntiAlias = true;
        }

        protected override void Dispose(bool disposing)
        {
            // The Paint wraps a native object, so it is released explicitly when the view is
            // disposed.
            if (disposing && _paint != null)
            {
                _paint.Dispose();
            }
            
            base.Dispose(disposing);
        }

        protected override void DispatchDraw(Canvas canvas)
        {

            base.DispatchDraw(canvas);

            if (BottomBorder)
            {
                DrawBottomBorder(canvas);
            }
            if (TopBorder)
            {
                DrawTopBorder(canvas);
            }
        }

        private void DrawBottomBorder(Canvas canvas)
        {
            _paint.Color = BorderColor;
            _paint.StrokeWidth = BorderSize + BorderSize % 2; //this is hack to avoid a weir bug when the border is an odd number
            
            int left = 0;
            // With Height 100 and BorderSize 3, the stroke is 4 wide and the rectangle runs from y
            // 99 to 102.
            int top = Height - BorderSize / 2;
            int width = Right - Left;
            int height = top;
            canvas.DrawRect(left, top, width, height + BorderSize, _paint);
        }

        private void DrawTopBorder(Canvas canvas)
        {

            _paint.Color = BorderColor;
            _paint.StrokeWidth =  BorderSize + BorderSize % 2; //this is hack to avoid a weir bug when the border is an odd number
            // Evaluates to 1 for any positive BorderSize, so the rectangle is one pixel tall
            // before stroking.
            int extraPxs = (BorderSize)%2 == 0 ? 1 : BorderSize%2;
            
            int left = 0;
            int top = BorderSize/2;
            // With BorderSize 4 on a 200 pixel wide view, the rectangle spans x 0 to 198 and y 2
            // to 3.
            int width = Right - Left - BorderSize/2;
            int height = top;
            canvas.DrawRect(left, top, width, height + extraPxs, _paint);
        }
    }
}
