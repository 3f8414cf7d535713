/*
 * Sets a text view's typeface from the name and style pair in a TypefaceAttributes value, asking
 * the inherited font manager to build the Typeface.
 */
using System;
using Android.Graphics;
using Android.Util;
using LorleTo.Combiners;

namespace LorleTo.Bindings
{
    /// <summary>
    /// Takes a name and style pair, produced by SynolorTypefaceValueCombiner, and resolves it through
    /// the font manager.
    /// </summary>
    internal class SynolorTypefaceMultiBinding : SynolorTypefaceBinding
    {
        public SynolorTypefaceMultiBinding(Android.Widget.TextView textView) : base(textView)
        {
            _textView = textView;
        }

        public override Type TargetType
        {
            get
            {
                return typeof(TypefaceAttributes);
            }
        }

        protected override void SetValueImpl(object target, object value)
        {
        }
        public override void SetValue(object value)
        {
            var typefaceAttributes = value as TypefaceAttributes;
            // A null value is logged and ignored, which leaves the current typeface in place.
            if (value == null)
            {
                global::Android.Util.Log.Debug("SynolorTypefaceMultiBinding", "Failed parsing typeface value");
                return;
            }
            var typeFace = FontManager.GetTypeFace(typefaceAttributes.Typeface, typefaceAttributes.Style);
            // The style read from the returned typeface, not the requested one, is passed on to
            // the view.
            _textView.SetTypeface(typeFace, typeFace.Style);
        }
    }

}
