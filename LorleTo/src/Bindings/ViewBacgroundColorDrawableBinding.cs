/*
 * Sets a view's background from a bound ColorDrawable, one way from source to view.
 */
using System;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Cirrious.MvvmCross.Binding;
using Cirrious.MvvmCross.Binding.Droid.Target;

namespace LorleTo.Bindings
{
    class ViewBacgroundColorDrawableBinding : MvxAndroidTargetBinding
    {
        private readonly View _view;

        public ViewBacgroundColorDrawableBinding(View view) : base(view)
        {
            _view = view;
        }

        protected override void SetValueImpl(object target, object value)
        {
            
        }

        public override void SetValue(object value)
        {
            // The as cast turns null or any other Drawable type into null. A null background
            // clears the view's background instead of throwing.
            var c = value as ColorDrawable;
            _view.SetBackgroundDrawable(c);
            
        }

        public override Type TargetType
        {
            get { return typeof (ColorDrawable); }
        }

        public override MvxBindingMode DefaultMode
        {
            get { return MvxBindingMode.OneWay; }
        }
    }
}
