/*
 * Reports whether a bound banner should be shown: true only when a banner exists and it carries an
 * ad unit.
 */
using System;
using Cirrious.CrossCore.Converters;
using Evtevel.Core.Models;

namespace LorleTo.Converters
{
    public class BannerGapBannerToVisibleConverter : MvxValueConverter<Banner, Boolean>
    {
        protected override bool Convert(Banner value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
        	return value != null && value.AdUnit != null;
        }
    }
}
