/*
 * Reads the size part of a button attribute string, as parsed by ButtonAttributes, and returns it
 * as an integer for binding.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;
using Synolor.Core.Helpers;

namespace LorleTo.Converters
{
	public class ButtonSizeValueConverter: MvxValueConverter<string,int>
	{
		protected override int Convert (string value, Type targetType, object parameter, CultureInfo culture)
		{
			var buttonAttributes = new ButtonAttributes(value);
			return buttonAttributes.Size;
		}
	}
}
