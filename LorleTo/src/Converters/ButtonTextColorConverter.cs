/*
 * Extracts the text color from a button attribute string and parses it into an Android color for
 * binding.
 */
using System;
using System.Globalization;
using Android.Graphics;
using Cirrious.CrossCore.Converters;
using Synolor.Core.Helpers;

namespace LorleTo.Converters
{
	public class ButtonTextColorConverter: MvxValueConverter<string,Color>
	{
		protected override Color Convert (string value, Type targetType, object parameter, CultureInfo culture)
		{
			try {
				// Null input and any exception from building the attributes or parsing the color
				// both yield Transparent.
				if (value == null) 
					return Color.Transparent;
				
				var buttonAttributes = new ButtonAttributes(value);				 
				var titleBackColor =  Android.Graphics.Color.ParseColor(buttonAttributes.Color);	
				return titleBackColor;
			} catch (Exception ex) {
				return Color.Transparent;
			}
				
		}
	}
}
