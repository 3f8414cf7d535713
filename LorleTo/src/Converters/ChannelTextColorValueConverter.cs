/*
 * Maps a bool to a packed ARGB Color, with true giving -1 (all bits set, opaque white) and false
 * giving a fixed alternative value.
 */
using System;
using System.Globalization;
using Android.App;
using Android.Graphics;
using Cirrious.CrossCore.Converters;
using Evtevel.Core.Models;

namespace LorleTo.Converters
{
    public class ChannelTextColorValueConverter : MvxValueConverter<bool, Color>
    {
        protected override Color Convert(bool value, Type targetType, object parameter,
                                              CultureInfo culture)
        {
            // The cast to uint and back to int leaves the bit pattern unchanged, so Color receives
            // the same 32 bits as the literal.
            var textColor = (uint) (value ? -1 : -0x73000001);
            return new Color((int) textColor);
        }
    }
}
