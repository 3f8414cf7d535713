/*
 * Parses a channel color string into an Android color for binding.
 */
using System;
using System.Globalization;
using Android.Graphics;
using Cirrious.CrossCore.Converters;

namespace LorleTo.Converters
{
	public class ChannelColorConverter: MvxValueConverter<string,Color>
	{
		protected override Color Convert (string value, Type targetType, object parameter, CultureInfo culture)
		{
			try {
				// Null gives White, while a string that fails to parse gives Gray, so the two
				// cases look different.
				if(value == null)
					return Color.White;
			
				Color titleBackColor =  Color.ParseColor(value);
				return titleBackColor;
			} catch (Exception ex) {
				return Color.Gray;
			}			
		}
	}
}
