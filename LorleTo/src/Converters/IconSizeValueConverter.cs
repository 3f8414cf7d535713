/*
 * Reads the size from an icon attribute string and returns it as text followed by two commas, so a
 * size of 14 becomes "14,,".
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;
using Synolor.Core.Helpers;

namespace LorleTo.Converters
{
	public class IconSizeValueConverter: MvxValueConverter<string,string>
	{
		protected override string Convert (string value, Type targetType, object parameter, CultureInfo culture)
		{
			var attributes = new IconAttributes(value);
			return attributes.Size+",,";
		}
	}
}
