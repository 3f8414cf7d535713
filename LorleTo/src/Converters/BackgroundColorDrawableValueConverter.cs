/*
 * Turns a bound color string into a ColorDrawable so a view background can be bound directly to a
 * color value.
 */
using System;
using System.Globalization;
using Android.Graphics;
using Android.Graphics.Drawables;
using Cirrious.CrossCore.Converters;

namespace LorleTo.Converters
{
	public class BackgroundColorDrawableValueConverter : MvxValueConverter<String, ColorDrawable>
	{
		protected override ColorDrawable Convert (string value, Type targetType, object parameter, CultureInfo culture)
		{
			// Color.ParseColor has no fallback here, so an unparseable string reaches the caller.
			Android.Graphics.Color backgroundColor = Color.ParseColor (value);
			return new ColorDrawable (backgroundColor);
		}
	}
}
