/*
 * Sets the text color of an EllipsizingTextViewSharp from a bound Android Color value, one way
 * from source to view.
 */
using System;
using Android.Graphics;
using Android.Util;
using Android.Widget;
using Cirrious.MvvmCross.Binding;
using Cirrious.MvvmCross.Binding.Droid.Target;
using LorleTo.Combiners;
using LorleTo.Controls.MainCanvas;
using Evtevel.Plugin.FontsManager;
using Evtevel.Plugin.Logger;

namespace LorleTo.Bindings
{
    class SynolorTextColorBinding : MvxAndroidTargetBinding
    {
        private EllipsizingTextViewSharp _textView;

        public SynolorTextColorBinding(EllipsizingTextViewSharp textView) : base(textView)
        {
            _textView = textView;
        }

        public override Type TargetType
        {
            get { return typeof(Typeface); }
        }

        protected override void SetValueImpl(object target, object value)
        {
            
        }

        public override void SetValue(object value)
        {
            // A null value, or any value that is not an Android.Graphics.Color, falls back to
            // green instead of throwing. A wrong binding therefore shows up as green text.
            var color = value is Color ? (Color)value : Color.Green ;
            _textView.SetTextColor(color);
        }


        public override MvxBindingMode DefaultMode
        {
            get { return MvxBindingMode.OneWay; }
        }

    }
}
