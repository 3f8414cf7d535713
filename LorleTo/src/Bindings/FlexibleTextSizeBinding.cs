/*
 * Sets a text view's size in sp from a single attributes string. It reads the string in turn as
 * font, button and icon attributes and takes the first size found, with 12sp as the fallback.
 */
using System;
using Android.Util;
using Android.Widget;
using Cirrious.MvvmCross.Binding;
using Cirrious.MvvmCross.Binding.Droid.Target;
using Synolor.Core.Helpers;

namespace LorleTo.Bindings
{
    internal class FlexibleTextSizeBinding : MvxAndroidTargetBinding
    {
        private TextView _textView;

        public FlexibleTextSizeBinding(TextView textView)
            : base(textView)
        {
            _textView = textView;
        }

        public override Type TargetType
        {
            get { return typeof (string); }
        }

       

        protected override void SetValueImpl(object target, object value)
        {
            
        }

        public override void SetValue(object value)
        {
            var fontAttributesString = (string) value;
            var fontAttributes = new FontAttributes(fontAttributesString);
            // A size of -1 means this parser found no size, so the next format is tried. For
            // example, a string with no font size but a button size of 16 gives 16sp.
            if (fontAttributes.Size != -1)
            {
                _textView.SetTextSize(ComplexUnitType.Sp, fontAttributes.Size);
                return;
            }
            var buttonAttributes = new ButtonAttributes(fontAttributesString);
            if (buttonAttributes.Size != -1)
            {
                _textView.SetTextSize(ComplexUnitType.Sp, buttonAttributes.Size);
                return;
            }
            var iconAttributes = new IconAttributes(fontAttributesString);
            if (iconAttributes.Size != -1)
            {
                _textView.SetTextSize(ComplexUnitType.Sp, iconAttributes.Size);
                return;
            }
            // Reached only when none of the three parsers found a size.
            _textView.SetTextSize(ComplexUnitType.Sp, (float)12);

        }

        public override MvxBindingMode DefaultMode
        {
            get { return MvxBindingMode.OneWay; }
        }
    }
}
