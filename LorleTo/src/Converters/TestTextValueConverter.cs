/*
 * Strips a leading "photos:" prefix, matched case-insensitively, then trims whitespace, so
 * "Photos: Beach " becomes "Beach".
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace LorleTo.Converters
{
	public class TestTextValueConverter : MvxValueConverter<String, String>
	{
		protected override string Convert (string value, Type targetType, object parameter, CultureInfo culture)
		{
		    if (value.ToLower().StartsWith("photos:"))
		    {
		        // Seven is the length of "photos:".
		        value = value.Substring(7);
		    }

		    value = value.Trim();

		    return value;
		}
	}
}
