/*
 * Parses a ticker color string and returns it as the label color, except that colors
 * DroidUtils.IsBrightColor judges bright are replaced by #fafafa.
 */
using System;
using System.Globalization;
using Android.Graphics;
using Android.Util;
using Cirrious.CrossCore.Converters;
using Synolor.Core.Helpers;
using Synolor.Droid;

namespace LorleTo.Converters
{
    public class TickerLabelColorConverter : MvxValueConverter<string, Color>
    {
        protected override Color Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value == null)
                    return Color.Transparent;


                Color titleBackColor = Android.Graphics.Color.ParseColor(value);
                return DroidUtils.IsBrightColor(titleBackColor) ? Android.Graphics.Color.ParseColor("#fafafa") : titleBackColor;
            }
            catch (Exception e)
            {
                // A failed parse is logged with the value and stack trace, then Transparent is
                // returned, the same as for null.
                Log.Error("TickerColor", "Failed binding ticker color, value : " + value + ", setting transparent color. Stack : " + e.StackTrace);
                return Color.Transparent;
            }
        }
    }
}
