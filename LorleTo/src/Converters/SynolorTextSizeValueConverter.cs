/*
 * Returns only the integer size from a font attribute string, leaving the parsing of its parts to
 * FontAttributes and dropping the rest.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;
using Synolor.Core.Helpers;

namespace LorleTo.Converters
{
	/// <summary>
	/// Converts 24;Bold -> 24
	/// </summary>
	public class SynolorTextSizeValueConverter: MvxValueConverter<string,int>
	{
		protected override int Convert (string value, Type targetType, object parameter, CultureInfo culture)
		{
			var fontAttributes = new FontAttributes(value);
			return fontAttributes.Size;
		}
	}
}
