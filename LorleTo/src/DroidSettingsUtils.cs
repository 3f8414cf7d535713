/*
 * Holds app-wide device flags in one lazily created instance. It can also show a cancelable alert
 * about a Google Play services initialization error.
 */
using System;
using Android.Content;
using Android.Preferences;
using Android.App;
using Android.Views;
using Android.Widget;
using Android.OS;

namespace LorleTo
{  
    public class DroidSettingsUtils
    {
		static DroidSettingsUtils _utils;
		DroidSettingsUtils()
		{
		}
	
		/// <summary>
		/// Created on first access and reused after that.
		/// </summary>
		public static DroidSettingsUtils Inctance { get { 
				if (_utils == null)
				{
					_utils = new DroidSettingsUtils();
				}
				return _utils;
			} 
		}

		public bool IsPhone { get; set; }
		public bool GooglePlayServiceException  { get; set; }

		public void ShowGooglePlayServiceErrorMessage(Context ctx)
        {   
			AlertDialog.Builder alertDialogBuilder = new AlertDialog.Builder(ctx);
			
			// Both tapping OK and pressing back cancel the dialog; the icon is the platform's
			// standard alert drawable.
			alertDialogBuilder.SetCancelable(true)
				.SetMessage(ctx.Resources.GetString(Resource.String.string_GooglePlayServicesInitError))
				.SetIcon(Android.Resource.Drawable.IcDialogAlert)
				.SetPositiveButton(ctx.GetString(Resource.String.utils_filterOkButton), (sender, args) =>
					{
						(sender as Dialog).Cancel();
					});
			
			AlertDialog alert = alertDialogBuilder.Create();
			alert.Show();
        }
    }
}
