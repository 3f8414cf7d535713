/*
 * Sets a text view's text color from a bound Android Color, one way from source to view.
 */
using System;
using Android.Graphics;
using Android.Widget;
using Cirrious.MvvmCross.Binding;
using Cirrious.MvvmCross.Binding.Droid.Target;

namespace LorleTo.Bindings
{
    public class TextColorBinding : MvxAndroidTargetBinding
    {
        private readonly TextView _textView;
        public TextColorBinding(TextView textView)
            : base(textView)
        {
            _textView = textView;
        }

        protected override void SetValueImpl(object target, object value)
        {
            
        }
        public override void SetValue(object value)
        {
            // Unboxing to Color means a null or non-Color value throws here.
            // SynolorTextColorBinding falls back to green instead.
            var c = (Color) value;
            _textView.SetTextColor(c);
        }

        public override Type TargetType
        {
            get { return typeof(Color); }
        }

        public override MvxBindingMode DefaultMode
        {
            get { return MvxBindingMode.OneWay; }
        }
    }
}
