/*
 * Parses a channel color string for list items into an Android color, falling back to White
 * whenever parsing throws.
 */
using System;
using System.Globalization;
using Android.Graphics;
using Cirrious.CrossCore.Converters;

namespace LorleTo.Converters
{
	public class ListChannelColorConverter: MvxValueConverter<string,Color>
	{
		protected override Android.Graphics.Color Convert (string value, Type targetType, object parameter, CultureInfo culture)
		{
			try {
				var titleBackColor = Android.Graphics.Color.ParseColor (value);
				return titleBackColor;
			} catch (Exception ex) {
				return Android.Graphics.Color.White;
			}
		}
	}
}
