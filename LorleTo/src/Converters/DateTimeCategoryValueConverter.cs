/*
 * Builds a caption from an active article: its publish time formatted with the "Short in" type,
 * then a space, then the channel name in upper case.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;
using Evtevel.Core.ViewModels;
using Evtevel.Core.Converters;

namespace LorleTo.Converters
{
	public class DateTimeCategoryValueConverter : MvxValueConverter<ActiveArticle, String>
	{
		protected override string Convert (ActiveArticle value, Type targetType, object parameter, CultureInfo culture)
		{
			var timeWithText = TimeConverter.GetTimestampByType (value.TheItem.DataPublished, "Short in");
			var channelName = value.Channel.Name.ToUpper(); 
			return timeWithText + " " + channelName;
		}
	}
}
