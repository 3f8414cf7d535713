/*
 * Ignores the bound value and returns the icon typeface the font manager loads from the URI in
 * DroidAttributes; Resolve gives no fallback when no manager is registered.
 */
using System;
using System.Globalization;
using Android.Graphics;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Evtevel.Plugin.FontsManager;
using Synolor.Droid;

namespace LorleTo.Converters
{
	public class IconFontValueConverter:MvxValueConverter<string,Typeface>
	{
	    protected override Typeface Convert (string value, Type targetType, object parameter, CultureInfo culture)
	    {
	    	var typeFace = Mvx.Resolve<IFontManager<Typeface>>().GetTypeFace(DroidAttributes.TORVEDOR_TYPEFACE_URI);
	        return typeFace;
	    }
	}
}
