/*
 * Removes a case-insensitive "photos:" prefix from a gallery title by cutting its seven
 * characters, then trims surrounding whitespace.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace LorleTo.Converters
{
	public class TrimGalleryTitleValueConverter : MvxValueConverter<String, string>
	{
		protected override string Convert (string value, Type targetType, object parameter, CultureInfo culture)
		{
			if(value.ToLower().StartsWith("photos:")){
				value = value.Substring (7);
			}

			value = value.Trim ();

			return value;
		}
	}
}
