/*
 * Replaces a view's background with whatever Drawable the source supplies, such as a
 * StateListDrawable whose color follows the pressed state.
 */
using System;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Cirrious.MvvmCross.Binding;
using Cirrious.MvvmCross.Binding.Droid.Target;

namespace LorleTo.Bindings
{
    public class ColorStateBinding : MvxAndroidTargetBinding
    {
        private readonly View _view;
        public ColorStateBinding(View view)
            : base(view)
        {
            _view = view;
        }

        protected override void SetValueImpl(object target, object value)
        {
            
        }

        public override void SetValue(object value)
        {
            // A null value clears the background, and any value that is not a Drawable throws
            // InvalidCastException here.
            var drawable = (Drawable) value;
            _view.SetBackgroundDrawable(drawable);
            
        }

        public override Type TargetType
        {
            get { return typeof(Drawable); }
        }

        /// <summary>
        /// One-way, so the view never pushes background changes back to the source.
        /// </summary>
        public override MvxBindingMode DefaultMode
        {
            get { return MvxBindingMode.OneWay; }
        }
    }
}
