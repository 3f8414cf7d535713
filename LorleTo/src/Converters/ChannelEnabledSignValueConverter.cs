/*
 * Maps a menu item state to an icon string: both checked states give the checked icon, and every
 * other state gives the unchecked icon.
 */
using System;
using System.Globalization;
using Android.App;
using Cirrious.CrossCore.Converters;
using Evtevel.Core.Models;
using Android.Graphics;
using Synolor.Core.Attributes;

namespace LorleTo.Converters
{
    public class ChannelEnabledSignValueConverter : MvxValueConverter<MenuItemState, string>
    {
        protected override string Convert(MenuItemState value, Type targetType, object parameter,
                                              CultureInfo culture)
        {
            // The initial value already covers Unchecked and any unlisted state, so the switch
            // only changes it for the checked states.
            var sign = AttributesStrings.UNCHECKED_ICON;
            switch (value)
            {
                case MenuItemState.Unchecked:
                    sign = AttributesStrings.UNCHECKED_ICON;
                    break;
                case MenuItemState.CheckedSection:
                case MenuItemState.CheckedSubSection:
                    sign = AttributesStrings.CHECKED_ICON;
                    break;
            }
            return sign;
        }
    }

}
