/*
 * Builds the background drawable for a news ticker label from three bound values in order: a
 * header color, an icon attributes string and a breaking-news flag. The header color's brightness
 * decides between the icon color and a fixed color. With breaking news the result is a
 * StateListDrawable with a separate pressed color; otherwise it is a plain ColorDrawable. A null
 * color string, or a color that fails to parse, makes the combination fail with a null value.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Graphics.Drawables;
using Cirrious.MvvmCross.Binding.Bindings.SourceSteps;
using Cirrious.MvvmCross.Binding.Combiners;
using Evtevel.Core.Converters;
using Evtevel.Plugin.Logger;
using Synolor.Core.Helpers;
using Synolor.Droid;

namespace LorleTo.Combiners
{
    class NewsTickerLabelBackgroundColorValueCombiner : MvxValueCombiner
    {
        private static readonly ILog Logger = LogManager.GetLogger("NewsTickerLabelBackgroundColorValueCombiner");

        public NewsTickerLabelBackgroundColorValueCombiner() : base()
        {
            
        }

        public override Type SourceType(IEnumerable<IMvxSourceStep> steps)
        {
            return typeof (int);
        }

        public override bool TryGetValue(IEnumerable<IMvxSourceStep> steps, out object value)
        {
            var i = 0;
            string headerColor = string.Empty;
            string iconColor = string.Empty;
            bool hasBreakingNewsChannel = false;
            foreach (var step in steps)
            {
                switch (i)
                {
                    case 0:
                        headerColor = step.GetValue() as string;
                        break;
                    case 1:
                        iconColor = step.GetValue() as string;
                        break;
                    case 2:
                        hasBreakingNewsChannel = (bool) step.GetValue();
                        break;
                }
                i++;
            }
            // Only null is rejected here. An empty or malformed color string reaches ParseColor
            // and is handled by the catch below.
            if (headerColor == null || iconColor == null )
            {
                value = null;
                return false;
            }
            try
            {
                var defaultColor = Android.Graphics.Color.ParseColor(headerColor);
                
                    
                // The icon string is parsed by IconAttributes, and only its Color part is used.
                var finalColor = Android.Graphics.Color.ParseColor(new IconAttributes(iconColor).Color);
                var isBright = DroidUtils.IsBrightColor(defaultColor);
                // Bright headers take the icon color and all others the fixed literal color. The
                // same brightness test later picks the pressed color.
                ColorDrawable newColor = isBright ? new ColorDrawable(finalColor) : new ColorDrawable(Android.Graphics.Color.ParseColor("#fafafa"));
                Logger.InfoFormat("Setting ticker background, HasBreakingNewsChannel = {0}", hasBreakingNewsChannel);
                if (hasBreakingNewsChannel)
                {
                    ColorDrawable pressedColor = isBright ? CalcPressedState(finalColor) : new ColorDrawable(Android.Graphics.Color.ParseColor("#e1e1e1")); 
                                                        
                    var bg = new StateListDrawable();
                    // StateListDrawable uses the first entry whose states match, so the pressed
                    // entry is added first. The negated attribute matches any view that is not
                    // pressed.
                    bg.AddState(new int[] { Android.Resource.Attribute.StatePressed }, pressedColor);
                    bg.AddState(new int[] { -Android.Resource.Attribute.StatePressed }, (hasBreakingNewsChannel ? newColor : pressedColor));

                    value = bg; 
                }
                else
                {
                    value = newColor; 

                }
                
            }
            catch (Exception e)
            {
                value = null;
                Logger.ErrorFormat("Failed binding news ticker color, header color {0} icon color {1} stack : {2}",headerColor, iconColor, e.StackTrace);
                return false;
            }
            
            return true;

        }



        /// <summary>
        /// Derives the pressed color by passing the ARGB components and an amount of 25 to
        /// ColorUtilsConverter.ColorHueSubtractor, then parsing the color string it returns.
        /// </summary>
        private ColorDrawable CalcPressedState(Android.Graphics.Color regState)
        {
            var newColor = ColorUtilsConverter.ColorHueSubtractor(regState.A, regState.R, regState.G, regState.B, 25);
            var newDrawable = new ColorDrawable(Android.Graphics.Color.ParseColor(newColor));
            return newDrawable;
        }
    }
}
