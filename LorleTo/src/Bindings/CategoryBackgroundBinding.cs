/*
 * Paints a view's background with a category color, using the CategoryTypeAttributes built by
 * CategoryBackgroundValueCombiner. Only categories whose type contains "short style 3" are
 * changed. Every other case leaves the view as it is.
 */
using System;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Cirrious.MvvmCross.Binding.Droid.Target;
using LorleTo.Combiners;
using Evtevel.Plugin.Logger;

namespace LorleTo.Bindings
{
    public class CategoryBackgroundBinding : MvxAndroidTargetBinding
    {
        private static readonly ILog Logger = LogManager.GetLogger("CategoryBackgroundBinding");
        private View _target;

        public CategoryBackgroundBinding(object target)
            : base(target)
        {
            // Stays null when the target is not a View.
            _target = target as View;
        }

        public override Type TargetType
        {
            get { return typeof(CategoryTypeAttributes); }
        }

        protected override void SetValueImpl(object target, object value)
        {
        }

        public override void SetValue(object value)
        {
            var attributes = (CategoryTypeAttributes) value;
           

            // Casting a null value gives a null attributes object without error, so this check
            // runs before any property is read.
            if (value == null)
            {
                Log.Debug("Binding error", "Target value cannot be null... Doing nothing");
                return;
            }
            
            if (attributes.HasCategory == false)
            {
                return;
            }
            // Lower-casing makes the match case-insensitive, so a type of "Short Style 3 Wide"
            // matches.
            if (attributes.CategoryType.ToLower().Contains("short style 3"))
            {
                try
                {
                    // ParseColor throws on text it cannot read. A bad color therefore skips both
                    // the background and the padding changes and is only logged.
                    var d = new ColorDrawable(Android.Graphics.Color.ParseColor(
                        attributes.CategoryColor));
                    _target.SetBackgroundDrawable(d);
                    int padding = _target.Context.Resources.GetDimensionPixelSize(Resource.Dimension.widgetCategoryPaddingHorizontal);
                    int vPadding = _target.Context.Resources.GetDimensionPixelSize(Resource.Dimension.widgetCategoryPaddingVertical);
                    _target.SetPadding(padding, vPadding, padding, vPadding);
                    

                }
                catch (Exception e)
                {
                    Logger.DebugFormat("Color value parse error [{0}] : ", attributes.CategoryColor, e.StackTrace);
                }
            }
        }
    }
}
