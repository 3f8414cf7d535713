/*
 * Maps a menu item state to a Color by reading the color resource's value as a string and parsing
 * it with Color.ParseColor, which throws if that string is not a valid color.
 */
using System;
using System.Globalization;
using Android.App;
using Cirrious.CrossCore.Converters;
using Evtevel.Core.Models;
using Android.Graphics;

namespace LorleTo.Converters
{
    public class ChannelBgColorValueConverter : MvxValueConverter<MenuItemState, Color>
    {
        protected override Color Convert(MenuItemState value, Type targetType, object parameter,
                                              CultureInfo culture)
        {
            int colorInt;
            switch (value)
            {
                case MenuItemState.Unchecked:
                    colorInt = Resource.Color.CHANNEL_UNCHECKED_BG;
                    break;
                case MenuItemState.CheckedSubSection:
                    colorInt = Resource.Color.CHANNEL_CHECKED_BG;
                    break;
                case MenuItemState.CheckedSection:
                    colorInt = Resource.Color.CHANNEL_CHECKED_CLOSED_BG;
                    break;
                // Any state other than the three listed falls back to the unchecked background.
                default:
                    colorInt = Resource.Color.CHANNEL_UNCHECKED_BG;
                    break;
            }
            var colorString = Application.Context.GetString(colorInt);
            return Color.ParseColor(colorString);
        }
    }

}
