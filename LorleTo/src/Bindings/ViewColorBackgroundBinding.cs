/*
 * Fills a view's background with a bound Android Color, one way from source to view.
 */
using System;
using Android.Graphics;
using Android.Views;
using Cirrious.MvvmCross.Binding;
using Cirrious.MvvmCross.Binding.Droid.Target;

namespace LorleTo.Bindings
{
    public class ViewColorBackgroundBinding : MvxAndroidTargetBinding
    {
        private readonly View _view;
        public ViewColorBackgroundBinding(View view)
            : base(view)
        {
            _view = view;
        }

        protected override void SetValueImpl(object target, object value)
        {
            
        }
        public override void SetValue(object value)
        {
            // A null or non-Color value throws at this unboxing cast. SetBackgroundColor replaces
            // any existing background drawable.
            var c = (Color) value;
            _view.SetBackgroundColor(c);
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
