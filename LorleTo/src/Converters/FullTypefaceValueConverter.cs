/*
 * Resolves a complete typeface from one font attribute string, taking both the family and the
 * style from it and asking the registered font manager for the match.
 */
using System;
using System.Globalization;
using Android.Graphics;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Synolor.Core.Helpers;
using Evtevel.Plugin.FontsManager;

namespace LorleTo.Converters
{
    /// <summary>
    /// Returns Typeface.SansSerif if family is empty or font manager not initialized
    /// </summary>
    public class FullTypefaceValueConverter : MvxValueConverter<String, Typeface>
    {
        protected override Typeface Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            var fontAttributes = new FontAttributes(value);
            IFontManager<Typeface> fontsManager;
            Mvx.TryResolve(out fontsManager);
            // This check runs before the manager is used, so a blank family from FontAttributes
            // never reaches GetTypeFace.
            if (fontsManager == null || String.IsNullOrWhiteSpace(fontAttributes.Family))
                return Typeface.SansSerif;
            return fontsManager.GetTypeFace(fontAttributes.Family, fontAttributes.Style);
        }
    }
}
