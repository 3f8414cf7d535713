/*
 * A LinearLayout that paints a bottom border over its children after they draw, using one stroke
 * paint configured from public properties. Each constructor runs Init so the paint is in stroke
 * mode before any draw. DispatchDraw picks a dash pattern from SidebarSeparatorStyle, sets the
 * colour and an even stroke width, then calls DrawBottomBorder.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;

namespace LorleTo.Controls.MainCanvas
{
    /// <summary>
    /// The Register name fixes the Java class name that layout XML uses for this view.
    /// </summary>
    [global::Android.Runtime.Register("evtevel.droid.controls.maincanvas.ConfigurableBorderedLinearLayout")]
    public class ConfigurableBorderedLinearLayout : LinearLayout
    {
        /// <summary>
        /// This one paint is shared by every draw, so settings from earlier draws stay on it.
        /// Dispose releases it.
        /// </summary>
        private readonly Paint _paint = new Paint();

        /// <summary>
        /// The runtime uses this constructor when it wraps an existing Java instance, so it also
        /// needs Init.
        /// </summary>
        protected ConfigurableBorderedLinearLayout(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            Init();
        }
        public ConfigurableBorderedLinearLayout(Context context)
            : base(context)
        {
            Init();
        }

        public ConfigurableBorderedLinearLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Init();
        }

        public ConfigurableBorderedLinearLayout(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Init();
        }

        private void Init()
        {
            
            _paint.SetStyle(Paint.Style.Stroke);
        }


        public float BottomBorderSize { get; set; }
        public float TopBorderSize { get; set; }
        public float LeftBorderSize { get; set; }
        public float RightBorderSize { get; set; }
        public string SidebarSeparatorStyle { get; set; }
        /// <summary>
        /// This colour is copied onto the paint on every draw.
        /// </summary>
        public Color BottomBorderColor { get; set; }
        protected override void Dispose(bool disposing)
        {
            // The paint is released only on a managed dispose, when disposing is true.
            if (disposing)
            {
                _paint.Dispose();
            }
            base.Dispose(disposing);
        }
        protected override void DispatchDraw(Canvas canvas)
        {
            // The children draw first, so the border is painted on top of them.
            base.DispatchDraw(canvas);

            // With no separator style set, no border is drawn at all.
            if (SidebarSeparatorStyle == null)
                return;

            // The path effect stays on the paint, so after Dotted or Dashed a later "Solid" still
            // draws dashes.
            switch (SidebarSeparatorStyle)
            {
                // A non-null string matching no case still draws, using whatever path effect the
                // paint already holds.
                case "Solid":
                    break;
                case "Dotted":
                    // The dash pattern is 2 pixels on, 2 off, starting at phase 0.
                    _paint.SetPathEffect(new DashPathEffect(new[] { 2f, 2f }, 0));
                    break;
                case "Dashed":
                    // The dash pattern is 3 pixels on, 5 off.
                    _paint.SetPathEffect(new DashPathEffect(new[] { 3f, 5f }, 0));
                    break;
            }

            _paint.AntiAlias = true;
            _paint.Color = BottomBorderColor;
            // Odd sizes are rounded up to even: 3 gives 4, 4 stays 4.
            _paint.StrokeWidth = BottomBorderSize + BottomBorderSize % 2;

            DrawBottomBorder(canvas);
        }

        private void DrawBottomBorder(Canvas canvas)
        {
            // Left and Right are positions in the parent, while drawing uses this view's own
            // coordinates, so the border spans 0 to Width.
            var startx = 0;
            // With Height 100 and BottomBorderSize 4, starty is 98 and the rectangle spans 98 to
            // 102, so half of it lies past the bottom edge.
            var starty = Height - BottomBorderSize / 2;
            var finishx = Width;
            var finishy = starty;

            // In stroke style, DrawRect outlines the rectangle rather than filling it.
            canvas.DrawRect(startx, starty, finishx, finishy + BottomBorderSize, _paint);
        }

        /// <summary>
        /// The height adds BottomBorderSize: TopBorderSize 4 and BottomBorderSize 2 give a
        /// rectangle from 0 to 4.
        /// </summary>
        private void DrawTopBorder(Canvas canvas)
        {
            int startx = Left;
            int starty = 0;
            int finishx = Right;
            var finishy = TopBorderSize / 2;

            canvas.DrawRect(startx, starty, finishx, finishy + BottomBorderSize, _paint);
        }

        private void DrawLeftBorder(Canvas canvas)
        {
            var startx = Left;
            var starty = Top;
            var finishx = LeftBorderSize / 2;
            var finishy = Bottom;

            canvas.DrawRect(startx, starty, finishx, finishy + BottomBorderSize, _paint);
        }

        private void DrawRightBorder(Canvas canvas)
        {
            var startx = Right;
            var starty = Top;
            // With Right 300 and RightBorderSize 6, finishx is 297.
            var finishx = Right - RightBorderSize / 2;
            var finishy = Bottom;

            canvas.DrawRect(startx, starty, finishx, finishy + BottomBorderSize, _paint);
        }
    }
}
