/*
 * Shows an article's image view only when the article has a non-empty image URL; otherwise the
 * view is Gone and takes no layout space.
 */
using System;
using Cirrious.CrossCore.Converters;
using Evtevel.Core.Models;

namespace LorleTo.Converters
{
    public class ItemImageToVisibleConverter : MvxValueConverter<Article, Android.Views.ViewStates>
    {
        protected override Android.Views.ViewStates Convert(Article value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
        	bool visible = !String.IsNullOrEmpty(value.ImageUrl);
        	return visible ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
        }
    }
}
