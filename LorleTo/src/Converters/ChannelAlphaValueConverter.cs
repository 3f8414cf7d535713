/*
 * Maps a bool to an int: 100 when true and 55 when false.
 */
using System;
using System.Globalization;
using Android.App;
using Android.Graphics;
using Cirrious.CrossCore.Converters;
using Evtevel.Core.Models;

namespace LorleTo.Converters
{
    public class ChannelAlphaValueConverter : MvxValueConverter<bool, int>
    {
        protected override int Convert(bool value, Type targetType, object parameter,
                                              CultureInfo culture)
        {
            return value ? 100 : 55;
        }
    }
}
