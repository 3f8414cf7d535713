/*
 * Decides whether a category label is shown, using three bound values in order: a has-category
 * flag, a parent type string and a position string. The result is a bool, so it can feed
 * VisibilityBinding. A value of the wrong type is logged, yields false and makes the combination
 * fail.
 */
using System;
using System.Collections.Generic;
using Android.Util;
using Cirrious.MvvmCross.Binding.Bindings.SourceSteps;
using Cirrious.MvvmCross.Binding.Combiners;

namespace LorleTo.Combiners
{
    class CategoryVisibilityValueCombiner : MvxValueCombiner
    {
        public CategoryVisibilityValueCombiner()
            :base()
        {
            
        }

        public override Type SourceType(IEnumerable<IMvxSourceStep> steps)
        {
            return typeof (int);
        }
        public override bool TryGetValue(IEnumerable<IMvxSourceStep> steps, out object value)
        {
            var i = 0;
            var hasCategory = false;
            var parentType = ""; 
            var position = "";
            // Steps past the third match no case and are ignored. With fewer steps, the missing
            // strings stay empty, and the result comes out false.
            foreach (var step in steps)
            {
                var val = step.GetValue();
                switch (i)
                {
                    case 0:
                        if (!(val is bool))
                        {
                            return LogValueError(out value, i);
                        }
                        hasCategory = (bool)val;
                        break;
                    case 1:
                        if (! (val is string))
                        {
                            return LogValueError(out value, i);
                        }
                        parentType = val as string;
                        break;
                    case 2:
                        if (!(val is string))
                        {
                            return LogValueError(out value, i);
                        }
                        position = val as string;
                        break;
                }
                i ++;
            }
            // With a category, the label shows only at the top of "on image" parents or at the
            // bottom of other parents. For example, (true, "On Image", "top") gives true and
            // (true, "Below", "top") gives false.
            if (!hasCategory)
            {
                value = false;
            }
                
            else if ( (parentType.ToLower().Contains("on image") && position.Contains("top")) || ( !(parentType.ToLower().Contains("on image")) && position.Contains("bottom")))
            {
                // The parent type match ignores case but the position match does not, so "Top"
                // would not count as "top".
                value = true;
            }
            else
            {
                value = false;
            }
            return true;
        }

        private static bool LogValueError(out object value, int count)
        {
            value = false;
            Log.Debug("CategoryVisibilityValueCombiner" , "Expected value in position " + count +
                              " is" + (count == 0 ? "bool" : "string"));
            return false;

        }

    }
}
