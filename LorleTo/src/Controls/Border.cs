/*
 * Settings for one rectangle that DynamicBorderRelativeLayout strokes, inset from each view edge
 * by Padding.
 */
using Android.Graphics;

namespace LorleTo.Controls
{
    public class Border
    {
        public int StrokeWidth { get; set; }
        public Color Color { get; set; }
        public Paint.Style Style { get; set; }
        public bool AntiAlias { get; set; }
        public int Padding { get; set; }
    }
}
