/*
 * Picks the checked or unchecked icon string for a bound boolean and appends three spaces after
 * either icon.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;
using Synolor.Core.Attributes;

namespace LorleTo.Converters
{
	public class CheckboxIconValueConverter: MvxValueConverter<bool,string>
	{
		protected override string Convert (bool value, Type targetType, object parameter, CultureInfo culture)
		{
		    return value ? AttributesStrings.CHECKED_ICON+"   " : AttributesStrings.UNCHECKED_ICON + "   ";
		}
	}
}
