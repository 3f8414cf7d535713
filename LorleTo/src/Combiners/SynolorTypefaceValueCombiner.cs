/*
 * Combines two bound strings, a typeface name and then a font attributes string, into a
 * TypefaceAttributes value. That value holds the name and the style parsed from the attributes. A
 * non-string value in either position, or any third step, makes the combination fail with a null
 * value.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Cirrious.MvvmCross.Binding.Bindings.SourceSteps;
using Cirrious.MvvmCross.Binding.Combiners;
using Evtevel.Plugin.FontsManager;
using Synolor.Core.Helpers;

namespace LorleTo.Combiners
{
    class SynolorTypefaceValueCombiner : MvxValueCombiner
    {
        public SynolorTypefaceValueCombiner()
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
            var result = new TypefaceAttributes();
            foreach (var step in steps)
            {
                // The position counter decides which check applies, so steps must arrive in the
                // order name, then attributes.
                if (ValidateValue(i, step, result))
                {
                    i++;
                    continue;
                }
                value = null;
                return false;
            }
            // With a single step, Style stays null in the returned value.
            value = result;
            return true;
        }

        private bool ValidateValue(int count, IMvxSourceStep input,TypefaceAttributes result)
        {
            var value = input.GetValue();
            switch (count)
            {
                case 0:
                    if (value is string)
                    {
                        result.Typeface = value as string;
                        return true;
                    }
                    return false;
                case 1:
                    if (value is string)
                    {
                        var fontAttributes = new FontAttributes(value as string);
                        // Only the Style parsed by FontAttributes is kept, and its Size and any
                        // other parts of the string are dropped.
                        result.Style = fontAttributes.Style;
                        return true;
                    }
                    return false;
                default:
                    return false;
            }
        } 
        }

    /// <summary>
    /// Value passed from SynolorTypefaceValueCombiner to SynolorTypefaceMultiBinding.
    /// </summary>
    public class TypefaceAttributes
    {
        public TypefaceAttributes()
        {
            
        }
        public string Typeface { get; set; }
        public string Style { get; set; }
    }
}
