/*
 * Builds a typeface from two font attribute strings: the family comes from the converter parameter
 * and the style from the bound value, then the registered font manager supplies the match.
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
    public class TypefaceWithSpecificFamilyValueConverter : MvxValueConverter<String, Typeface>
    {
        protected override Typeface Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            var tested = new FontAttributes(value);
            // The converter parameter must be given, since its ToString supplies the family
            // string.
            var fontAttributes = new FontAttributes(parameter.ToString());
            IFontManager<Typeface> fontsManager;
            Mvx.TryResolve(out fontsManager);
            // Only the parameter's family is tested here; the bound value contributes just its
            // style.
            if (fontsManager == null || String.IsNullOrWhiteSpace(fontAttributes.Family))
                return Typeface.SansSerif;
            return fontsManager.GetTypeFace(fontAttributes.Family, tested.Style);
        }
    }
}
