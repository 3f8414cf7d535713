/*
 * Maps a bound boolean to view visibility: true gives Visible and false gives Gone, so a hidden
 * view takes no layout space.
 */
using System;
using System.Globalization;
using Android.Views;
using Cirrious.CrossCore.Converters;

namespace LorleTo.Converters
{
	public class BooleanToViewStateConverter : MvxValueConverter<bool, ViewStates>
	{
		protected override ViewStates Convert(bool value, Type targetType, object parameter,
			CultureInfo culture)
		{
			try
			{
				if (value)
					return ViewStates.Visible;
				return ViewStates.Gone;
			}
			catch (Exception ex)
			{
				return ViewStates.Gone;
			}
		}
	}
}
