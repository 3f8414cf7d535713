/*
 * Shows or hides a view from a bound bool. True maps to Visible and false to Gone, so a hidden
 * view takes no layout space.
 */
using System;
using Android.Util;
using Android.Views;
using Cirrious.MvvmCross.Binding;
using Cirrious.MvvmCross.Binding.Droid.Target;

namespace LorleTo.Bindings
{
    class VisibilityBinding : MvxAndroidTargetBinding
    {
        private readonly View _view;
        public VisibilityBinding(View target) : base(target)
        {
            _view = target;
        }

        public override Type TargetType
        {
            get { return typeof (ViewStates); }
        }

        protected override void SetValueImpl(object target, object value)
        {
            
        }

        public override void SetValue(object value)
        {
            try
            {
                if (value is bool)
                {
                    var b = (bool)value;
                    _view.Visibility = b ? ViewStates.Visible : ViewStates.Gone;
                }
                else
                {
                    // A null value fails the bool test and then throws in ToString here, and the
                    // catch below logs it. Any value that is not a bool therefore leaves the
                    // visibility unchanged.
                    Log.Error("VisibilityBinding","Failed binding visibility states for value : " + value.ToString());
                }
            }
            catch (Exception e)
            {
                Log.Error("VisibilityBinding", "Failed binding" + e.StackTrace);
            }
        }

        public override MvxBindingMode DefaultMode
        {
            get { return MvxBindingMode.OneWay; }
        }

        
    }
}
