/*
 * Parses a color string such as "#RRGGBB" or "#AARRGGBB" into a Color with Color.ParseColor, which
 * throws on an unparseable string.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;
using Android.Graphics;

namespace LorleTo.Converters
{
    public class StandardColorValueConverter : MvxValueConverter<string, Color>
    {
        protected override Color Convert(string value, Type targetType, object parameter,
                                              CultureInfo culture)
        {

            return Color.ParseColor(value);
        }
    }
}
