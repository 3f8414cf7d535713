/*
 * Tints an image view with a bound Android Color, one way from source to view.
 */
using System;
using Android.Graphics;
using Android.Widget;
using Cirrious.MvvmCross.Binding;
using Cirrious.MvvmCross.Binding.Droid.Target;

namespace LorleTo.Bindings
{
    public class TintColorBinding : MvxAndroidTargetBinding
    {
        private readonly ImageView _imageView;
        public TintColorBinding(ImageView imageView)
            : base(imageView)
        {
            _imageView = imageView;
        }

        protected override void SetValueImpl(object target, object value)
        {
            
        }
        public override void SetValue(object value)
        {
            var c = (Color) value;
            // SetColorFilter with only a color blends with SRC_ATOP, so non-transparent pixels
            // take the color and transparent ones stay clear. A null or non-Color value throws at
            // the cast.
            _imageView.SetColorFilter(c);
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
