/*
 * Formats a timestamp string for display by passing it to TimeConverter with the "Simple" format
 * type and returning its text unchanged.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;
using Evtevel.Core.Converters;

namespace LorleTo.Converters
{
	public class DateTimeAgoValueConverter : MvxValueConverter<String, String>
	{
		protected override string Convert (string value, Type targetType, object parameter, CultureInfo culture)
		{
			var timeWithText = TimeConverter.GetTimestampByType (value, "Simple");
			return timeWithText;
		}
	}
}
