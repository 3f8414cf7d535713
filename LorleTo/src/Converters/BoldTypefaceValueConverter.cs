/*
 * Resolves a bold typeface for a font family name through the font manager registered in the
 * MvvmCross container.
 */
using System;
using System.Globalization;
using Android.Graphics;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Evtevel.Plugin.FontsManager;

namespace LorleTo.Converters
{
	/// <summary>
	/// Returns Typeface.Serif if font manager not initialized
	/// </summary>
	public class BoldTypefaceValueConverter : MvxValueConverter<String, Typeface>
	{
		protected override Typeface Convert (string value, Type targetType, object parameter, CultureInfo culture)
		{
			IFontManager<Typeface> fontsManager;
			// TryResolve does not throw when nothing is registered; it leaves fontsManager null
			// for the check below.
			Mvx.TryResolve (out fontsManager);
		    if (fontsManager == null)
		        return Typeface.Serif;
            return fontsManager.GetTypeFace(value, "Bold");
		}
	}
}
