using Android.Graphics;
using Android.Text;
using Android.Text.Style;

namespace Synolor.Droid
{
    /// <summary>
    /// A typeface span that applies a loaded Typeface (e.g. one created from an asset) instead of a
    /// family name.
    /// </summary>
    public class CustomTypefaceSpan : TypefaceSpan
    {
        private readonly Typeface _typeface;

        public CustomTypefaceSpan(string family, Typeface typeface)
            : base(family)
        {
            _typeface = typeface;
        }

        public override void UpdateDrawState(TextPaint ds)
        {
            ds.Typeface = _typeface;
        }

        public override void UpdateMeasureState(TextPaint paint)
        {
            paint.Typeface = _typeface;
        }
    }
}
