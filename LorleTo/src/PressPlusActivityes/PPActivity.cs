/*
 * Base activity for the paywall screens. It reads content and product ids from the intent, draws
 * the shared header and progress bar, and routes the user to the next step. Subclasses call
 * SetHeader after SetContentView and wrap their background tasks in ShowProgress and HideProgress.
 * They call GoToAddressOrPaymentFor to choose between account, address and payment screens or an
 * immediate subscription. The result handlers finish the activity and report Ok upward, so a chain
 * of these screens closes back to its first caller.
 */
using System;
using System.Collections.Generic;
using Java.Net;


using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Net;
using Android.Graphics;
using Android.Content;

using Com.Ixdevia.Android;
using Com.Ixdevia.Android.Model;
using Com.Ixdevia.Android.Activities;
using Cirrious.CrossCore;
using Evtevel.Core;

namespace LorleTo.PressPlusActivityes
{
	[Activity (Label = "PPActivity")]			
	public class PPActivity : PPAbstractActivity
	{	
		public static int CLOSE = -999;
		public static int DIALOG_ERROR = -111;
		
		protected string contentID;
		protected string productID;

		private int _result;


		protected class PaymentTask : AsyncTask<string, int, string>
		{
			PPActivity _ppActivity;

			public PaymentTask(PPActivity ppActivity)
			{
				_ppActivity = ppActivity;
			}

			protected override void OnPreExecute ()
			{
				if (_ppActivity != null)
					_ppActivity.ShowProgress ();
			}

			protected override string RunInBackground (params string[] @params)
			{
				// Returns an error message, or null when the subscription succeeded; productID
				// must be set beforehand, as GoToAddressOrPaymentFor does for free products.
				return PressPlus.Instance.Subscribe (_ppActivity.productID);
			}

			protected override void OnPostExecute (string error)
			{
				if (_ppActivity != null) {
					_ppActivity.HideProgress ();
					if (error != null)
						Android.Widget.Toast.MakeText (_ppActivity, error, Android.Widget.ToastLength.Long).Show ();
					else {
						Intent intent = new Intent (_ppActivity, typeof(LorleTo.PressPlusActivityes.PaymentConfirmation));
						intent.PutExtra (Com.Ixdevia.Android.Activities.PPAbstractActivity.ContentId, _ppActivity.contentID);
						// The product id is looked up again through GetProduct, so an id with no
						// match among the border's products is passed as null.
						intent.PutExtra (Com.Ixdevia.Android.Activities.PPAbstractActivity.ProductId, (_ppActivity.GetProduct () == null) ? null : _ppActivity.GetProduct ().ID);
						_ppActivity.StartActivityForResult (intent, 0);
					}
				}
			}
		}

		protected class AddAdressTask : AsyncTask<string, int, string>
		{
			PPActivity _ppActivity;

			public AddAdressTask(PPActivity ppActivity)
			{
				_ppActivity = ppActivity;
			}

			protected override void OnPreExecute ()
			{
				_ppActivity.ShowProgress ();
			}

			protected override string RunInBackground (params string[] @params)
			{
				string firstName = string.Empty + _ppActivity.FindViewById<TextView>(Resource.Id.username).Text;
				string lastName = string.Empty + _ppActivity.FindViewById<TextView>(Resource.Id.password).Text;
				string address1 = string.Empty + _ppActivity.FindViewById<TextView>(Resource.Id.address1).Text;
				string address2 = string.Empty + _ppActivity.FindViewById<TextView>(Resource.Id.address2).Text;
				string city = string.Empty + _ppActivity.FindViewById<TextView>(Resource.Id.city).Text;
				string state = string.Empty + _ppActivity.FindViewById<Spinner>(Resource.Id.state_spinner).SelectedItem;
				string zip = string.Empty + _ppActivity.FindViewById<TextView>(Resource.Id.zip).Text;
				string country = string.Empty + _ppActivity.FindViewById<TextView>(Resource.Id.country).Text;
                int selectedTitle = _ppActivity.FindViewById<Spinner>(Resource.Id.title).SelectedItemPosition;
				var titles = _ppActivity.Resources.GetStringArray(Resource.Array.user_title_values);
                // The title spinner's position indexes the user_title_values array, so position 0
                // takes that array's first entry.
                string title = titles[selectedTitle];
				return PressPlus.Instance.AddPrintAddress(firstName, lastName, address1, address2, city, state, zip, title, country);
			}
		}
		
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			var extras = Intent.Extras;
			// GetString gives null for a missing key, so both ids are null when they were not
			// passed.
			contentID = (extras == null ) ? null : extras.GetString(ContentId);
			productID = (extras == null) ? null : extras.GetString (ProductId);
		}
		
		protected virtual void OnActivityResult (int requestCode, int resultCode, Intent data)
		{
			// CLOSE from a child becomes Ok for this activity's own caller and is passed on as Ok;
			// every other code just finishes.
			if (resultCode == CLOSE) {
				SetResult (Android.App.Result.Ok);
				base.OnActivityResult (requestCode, Android.App.Result.Ok, data);
			}
			Finish ();
		}

		protected override void OnActivityResult (int requestCode, Android.App.Result resultCode, Intent data)
		{
			// A cancelled child cancels the paywall flow. Both Ok and Canceled are reported upward
			// as Ok before finishing, so each screen in the chain closes in turn.
			if (resultCode == Android.App.Result.Canceled) {
				Mvx.Resolve<IPaywallService>().CancelPressPlus();
			}
			if (resultCode == Android.App.Result.Ok || resultCode == Android.App.Result.Canceled) {
				SetResult (Android.App.Result.Ok);
			}
			Finish ();
		}

		/// <summary>
		/// Only records the value in _result; Activity.SetResult taking an Android.App.Result is a
		/// different overload.
		/// </summary>
		protected virtual void SetResult(int Result)
		{
			_result = Result;
		}		
		
		protected void SetHeader (int n)
		{
			SetHeader (GetString (n));			
		}
		
		protected void SetHeader (string s)
		{
			var headerView = FindViewById<TextView>(Resource.Id.header_text);
			if (headerView != null)
				headerView.Text = s;
			
			//should show default LorleTo Logo header
			Border border = Border;
			var headerImageView = FindViewById<ImageView>(Resource.Id.header_image);
			if (border == null || headerImageView == null)
                return;
			try {
				// A malformed LogoURL throws here and is caught below, leaving the default header.
				URL headerImgUrl = new URL(border.LogoURL);
				// Downloads the logo on a background thread; failures only print a
				// stack trace and leave the default header.
				new System.Threading.Thread (() => {
					try {
						Bitmap headerImg = BitmapFactory.DecodeStream(headerImgUrl.OpenStream());
						// The bitmap is applied on the UI thread because views may not be changed
						// from the download thread.
						RunOnUiThread (() => headerImageView.SetImageBitmap(headerImg));
					} catch (Java.Lang.Exception ex) {
						ex.PrintStackTrace();
					}
				}).Start ();
			} catch (Java.Lang.Exception e) {
				e.PrintStackTrace();
			}			
		}
		
		public void ShowProgress()
		{
			var titleView = FindViewById(Resource.Id.pp_progress_bar);
			if (titleView != null)
				titleView.Visibility = ViewStates.Visible;
		}
 
		public void HideProgress()
		{
			var titleView = FindViewById(Resource.Id.pp_progress_bar);
			if (titleView != null)
				titleView.Visibility = ViewStates.Gone;
		}
		
		public bool BorderExists ()
		{			
			return PressPlus.Instance.HasActiveBorder;
		}

		public Border Border
		{
			get { return PressPlus.Instance.ActiveBorder; }
		}
		
		public Product GetProduct ()
		{			
			if (productID != null) {
				IList<Product> products = Border.Products;
				foreach (Product p in products) {
					// Ids are compared case-insensitively, so "ABC" matches "abc"; the first match
					// wins and no match gives null.
					if (productID.ToLower().Equals(p.ID.ToLower()))
						return p;
				}
			}
			return null;			
		}
		
		public Zone GetZone()
		{
			string zoneID = PressPlus.Instance.ActiveZoneID;
			return Zone.WithID(zoneID);
		}

		public override void OnBackPressed()
		{
			Mvx.Resolve<IPaywallService>().CancelPressPlus();
			base.OnBackPressed();
		}
		
		public void GoToAddressOrPaymentFor(Product product)
		{
			User user = PressPlus.Instance.LoggedIn()? PressPlus.Instance.CurrentUser : null;
			Intent intent = null;
			// The null-user check comes first so that later branches can read user.HasAddresses
			// and user.HasPaymentMethods.
			if (user == null)
				intent = new Intent(this, typeof(global::LorleTo.PressPlusActivityes.CreateAccount));
			else if (product != null && product.IsPSC)
				intent = new Intent(this, (user.HasAddresses)? typeof(ChooseAddress) : typeof(global::LorleTo.PressPlusActivityes.ConfirmAddress));
			else if (product != null && product.IsFree) {
				// Free products need no screen: productID is set because PaymentTask reads that
				// field, and the method returns before the intent code.
				productID = product.ID;
				new PaymentTask(this).Execute(new string[]{string.Empty});
				return;
			} else
				intent = new Intent(this, (user.HasPaymentMethods)? typeof(ChoosePayment) : typeof(global::LorleTo.PressPlusActivityes.Payment));
			intent.PutExtra (ContentId, contentID);
			intent.PutExtra (ProductId, (product == null)? null : product.ID);
			StartActivityForResult (intent, 0);
		}
	}
}
