/*
 * Reports whether a bound position string matches the converter parameter, comparing both in lower
 * case so "Left" and "left" count as equal.
 */
using System;
using Android.Graphics;
using Cirrious.CrossCore.Converters;

namespace LorleTo.Converters
{
    public class ImagePositionToVisibilityConverter : MvxValueConverter<string, bool>
    {
        protected override bool Convert(string value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
        	if (value.ToLower () == parameter.ToString().ToLower()) {
                return true;
        	}
            return false;
        }
    }
}
