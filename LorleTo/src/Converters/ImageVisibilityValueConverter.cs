/*
 * Returns true for a bound string that is neither null nor empty, and false otherwise.
 */
using System;
using Android.Graphics;
using Cirrious.CrossCore.Converters;

namespace LorleTo.Converters
{
    public class ImageVisibilityValueConverter : MvxValueConverter<string, bool>
    {
        protected override bool Convert(string value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
        	return !string.IsNullOrEmpty(value);
        }
    }
}
