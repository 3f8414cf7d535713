/*
 * Applies a bound Typeface to a text view. It also offers subclasses a lazily resolved font
 * manager for building typefaces from other values.
 */
using System;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Binding;
using Cirrious.MvvmCross.Binding.Droid.Target;
using Cirrious.MvvmCross.Binding.Droid.Views;
using LorleTo.Combiners;
using Evtevel.Plugin.FontsManager;

namespace LorleTo.Bindings
{
    class SynolorTypefaceBinding : MvxAndroidTargetBinding
    {
        protected TextView _textView;
        private IFontManager<Typeface> _fontManager;

        /// <summary>
        /// Resolved from the MvvmCross container on first read and then cached. The setter lets a
        /// manager be supplied instead.
        /// </summary>
        protected IFontManager<Typeface> FontManager
        {
            get
            {
                return _fontManager ?? (_fontManager = Cirrious.CrossCore.Mvx.Resolve<IFontManager<Typeface>>());
            }
            set { _fontManager = value; }
        }

        public SynolorTypefaceBinding(TextView textView) : base(textView)
        {
            _textView = textView;
        }

        public override Type TargetType
        {
            get { return typeof (Typeface); }
        }

        protected override void SetValueImpl(object target, object value)
        {
        }

        

        public override void SetValue(object value)
        {
            // A null value falls back to Typeface.Default. The typeface's own Style is passed on
            // so bold or italic faces keep their style.
            var typeFace = (Typeface)value ?? Typeface.Default;
            _textView.SetTypeface(typeFace,typeFace.Style);
        }


        public override MvxBindingMode DefaultMode
        {
            get { return MvxBindingMode.OneWay; }
        }
    }
}
