/*
 * Sets a view's padding from whether a bound string is empty. Null or empty clears all padding,
 * and anything else gives a fixed left padding from resources.
 */
using System;
using Android.Util;
using Android.Views;
using Cirrious.MvvmCross.Binding.Droid.Target;
using Evtevel.Plugin.Logger;

namespace LorleTo.Bindings
{
    class ViewPaddingBinding : MvxAndroidTargetBinding
    {
        private static readonly ILog Logger = LogManager.GetLogger("ViewPaddingBinding");
        private View _target;
        public ViewPaddingBinding(object target) : base(target)
        {
            _target = (View)target;
        }

        public override Type TargetType
        {
            get { return typeof (string); }
        }

        /// <summary>
        /// This class does not override SetValue, so values reach this method through the base
        /// class's SetValue, unlike in the sibling bindings.
        /// </summary>
        protected override void SetValueImpl(object target, object value)
        {
            
            string padding = value as string;
            View view = target as View;
            if (view == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(padding))
            {
                _target.SetPadding(0, 0, 0, 0);
            }
            else
            {
                // Only the string's emptiness matters and its text is never read. The other three
                // sides are set to zero.
                int pad = view.Resources.GetDimensionPixelSize(Resource.Dimension.widgetCategoryPaddingLeftHorizontal);
                ((View) target).SetPadding(pad, 0, 0, 0);
            }
        }
    }
}
