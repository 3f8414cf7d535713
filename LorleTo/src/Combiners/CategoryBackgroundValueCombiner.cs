/*
 * Combines three bound source values into one CategoryTypeAttributes object for
 * CategoryBackgroundBinding. In order they are a has-category flag, a color string and a category
 * type string. Each step is checked by its position. A value of the wrong type, or any step past
 * the third, makes the whole combination fail with a null value.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Graphics.Drawables;
using Cirrious.MvvmCross.Binding.Bindings.SourceSteps;
using Cirrious.MvvmCross.Binding.Combiners;

namespace LorleTo.Combiners
{
    internal class CategoryBackgroundValueCombiner : MvxValueCombiner
    {
        public CategoryBackgroundValueCombiner()
            : base()
        {
            
        }

        public override Type SourceType(IEnumerable<IMvxSourceStep> steps)
        {
            return typeof (int);
        }

        public override bool TryGetValue(IEnumerable<IMvxSourceStep> steps, out object value)
        {
            var i = 0;
            var result = new CategoryTypeAttributes();
            foreach (var step in steps)
            {
                // Example: (true, "#ff0000", "Short Style 3") passes all three checks and yields
                // attributes holding those values. With only two steps, CategoryType stays null.
                if (ValidateValue(i, step, result))
                {
                    i++;
                    continue;
                }
                value = null;
                return false;
            }
            value = result;
            return true;
        }

        private bool ValidateValue(int count, IMvxSourceStep input,CategoryTypeAttributes result)
        {
            var value = input.GetValue();
            switch (count)
            {
                case 0:
                    // A null source value fails every is check, so a missing value counts as the
                    // wrong type.
                    if (value is bool)
                    {
                        result.HasCategory = (bool) value;
                        return true;
                    }
                    return false;
                case 1:
                    if (value is string)
                    {
                        
                        result.CategoryColor = (string) value;
                        return true;
                    }
                    return false;
                case 2:
                    if (!(value is string))
                    {
                        return false;
                    }
                    result.CategoryType = value as string;
                    return true;
            }
            return false;
        } 
        }

    /// <summary>
    /// Plain data holder whose unset properties keep their defaults, false and null.
    /// </summary>
    public class CategoryTypeAttributes
    {
        public CategoryTypeAttributes()
        {
            
        }
        public bool HasCategory { get; set; }
        public string CategoryColor { get; set; }
        public string CategoryType { get; set; }
    }
}
