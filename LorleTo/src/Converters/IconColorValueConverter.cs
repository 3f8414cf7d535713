/*
 * Parses the color part of an icon attribute string into an Android color; parse errors are not
 * caught here and reach the caller.
 */
using System;
using System.Globalization;
using Android.Graphics;
using Cirrious.CrossCore.Converters;
using Synolor.Core.Helpers;

namespace LorleTo.Converters
{
	public class IconColorValueConverter: MvxValueConverter<string,Color>
	{
		protected override Android.Graphics.Color Convert (string value, Type targetType, object parameter, CultureInfo culture)
		{
			var iconAttributes = new IconAttributes(value);
			return Android.Graphics.Color.ParseColor(iconAttributes.Color);
		}
	}
}
