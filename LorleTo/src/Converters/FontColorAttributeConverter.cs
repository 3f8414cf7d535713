/*
 * Parses the color part of a font attribute string into an Android color, with no fallback, so a
 * parse error reaches the caller.
 */
using System;
using System.Globalization;
using Android.Graphics;
using Cirrious.CrossCore.Converters;
using Synolor.Core.Helpers;

namespace LorleTo.Converters
{
	public class FontColorAttributeConverter: MvxValueConverter<string,Color>
	{
		protected override Color Convert (string value, Type targetType, object parameter, CultureInfo culture)
		{
			var fontAttributes = new FontAttributes (value);
			return Color.ParseColor(fontAttributes.Color);
		}
	}
}
