/*
 * Parses a plain color string into an Android color for binding.
 */
using System;
using System.Globalization;
using Android.Graphics;
using Cirrious.CrossCore.Converters;
using Synolor.Core.Helpers;

namespace LorleTo.Converters
{
	public class PlainColorConverter: MvxValueConverter<string,Color>
	{
		protected override Color Convert (string value, Type targetType, object parameter, CultureInfo culture)
		{
			try {
			    // Null yields Transparent while an unparseable string yields Gray, so absent and
			    // malformed values render differently.
			    if (value == null) 
					return Color.Transparent;
			
				var titleBackColor =  Android.Graphics.Color.ParseColor(value);	

				return titleBackColor;
			} catch (Exception ex) {
				return Color.Gray;
			}
				
		}
	}
}
