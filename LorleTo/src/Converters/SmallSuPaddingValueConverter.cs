using System;
using System.Globalization;
using Android.Content;
using Android.Content.Res;
using Cirrious.CrossCore.Converters;

namespace LorleTo.Converters
{
	public class SmallSuPaddingValueConverter : MvxValueConverter<string, PaddingValues>
	{
		protected override PaddingValues Convert (string value, Type targetType, object parameter,
		                                              CultureInfo culture)
		{
			var padding = new PaddingValues ();
			// Null or empty input yields a default PaddingValues, so no left padding is applied.
			if (string.IsNullOrEmpty (value)) {
				return padding;
			}
			// The dimension is read from the application's resources and converted to pixels, and only the
			// left side receives it.
			int dimension = Android.App.Application.Context.Resources.GetDimensionPixelSize (Resource.Dimension.su_small_padding);
			padding.PaddingLeft = dimension;
			return padding;
		}
	}
}
