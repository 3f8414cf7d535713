/*
 * Collects a delivery address for a print product and then moves on to payment. OnCreate builds
 * the form through PPScreenBuilder, and Continue first runs ValidateInput and only then starts
 * ConfirmAddressTask, which does its work in the background. When the task finishes, its
 * OnPostExecute hides the progress bar and then either shows the error or calls GoToPayment.
 * GoToPayment chooses the next screen from the logged-in user's saved payment methods.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;

using Com.Ixdevia.Android;
using Com.Ixdevia.Android.Model;

namespace LorleTo.PressPlusActivityes
{
	/// <summary>
	/// Print address form for a PSC product. The fields carry the ids AddAdressTask reads
	/// (first name in username, last name in password); once the address is stored the flow
	/// goes on to payment.
	/// </summary>
	class ConfirmAddress : PPActivity
	{
		/// <summary>
		/// Subclassed only to change what happens once the base task is done; it keeps the activity
		/// so it can call the activity's private GoToPayment.
		/// </summary>
		class ConfirmAddressTask : AddAdressTask
		{
			readonly ConfirmAddress _confirmAddress;

			public ConfirmAddressTask (ConfirmAddress confirmAddress)
				: base (confirmAddress)
			{
				_confirmAddress = confirmAddress;
			}

			/// <summary>
			/// A null result means the address was stored. Any other string is shown as it is in a
			/// long toast, and the user stays on the form to correct it. The progress bar is hidden
			/// in both cases.
			/// </summary>
			protected override void OnPostExecute (string error)
			{
				_confirmAddress.HideProgress ();
				if (error != null)
					Toast.MakeText (_confirmAddress, error, ToastLength.Long).Show ();
				else
					_confirmAddress.GoToPayment ();
			}
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			var form = PPScreenBuilder.CreateScreen (this);
			SetHeader ("Delivery address");

			// The title choices come from the user_title_values array resource; the first value is
			// preselected.
			PPScreenBuilder.AddSpinner (form, Resource.Id.title, Resources.GetStringArray (Resource.Array.user_title_values));
			PPScreenBuilder.AddField (form, Resource.Id.username, "First name");
			PPScreenBuilder.AddField (form, Resource.Id.password, "Last name");
			PPScreenBuilder.AddField (form, Resource.Id.address1, "Address");
			PPScreenBuilder.AddField (form, Resource.Id.address2, "Address (line 2)");
			PPScreenBuilder.AddField (form, Resource.Id.city, "City");
			PPScreenBuilder.AddSpinner (form, Resource.Id.state_spinner, GetStates ());
			PPScreenBuilder.AddField (form, Resource.Id.zip, "ZIP");
			var country = PPScreenBuilder.AddField (form, Resource.Id.country, "Country");
			// Prefilled to match the state list, which holds only US codes; the user can still
			// edit it.
			country.Text = "US";

			var submitButton = PPScreenBuilder.AddButton (form, Resource.Id.button_create, "Continue");
			submitButton.Click += delegate(object sender, EventArgs e) {
				// On invalid input only the toast appears and no task is started, so each tap with
				// a complete form starts one task.
				if (ValidateInput ())
					new ConfirmAddressTask (this).Execute (new string[]{});
			};
			var cancelButton = PPScreenBuilder.AddButton (form, Resource.Id.button_cancel, "Cancel");
			cancelButton.Click += delegate(object sender, EventArgs e) {
				Finish ();
			};
		}

		/// <summary>
		/// The US postal state codes (the SDK takes the state as text).
		/// </summary>
		string[] GetStates ()
		{
			// A new array is built on each call: 51 entries, the 50 states plus DC, in this order
			// in the spinner.
			return new [] {
				"AL", "AK", "AZ", "AR", "CA", "CO", "CT", "DE", "DC", "FL", "GA", "HI", "ID", "IL", "IN", "IA", "KS",
				"KY", "LA", "ME", "MD", "MA", "MI", "MN", "MS", "MO", "MT", "NE", "NV", "NH", "NJ", "NM", "NY", "NC",
				"ND", "OH", "OK", "OR", "PA", "RI", "SC", "SD", "TN", "TX", "UT", "VT", "VA", "WA", "WV", "WI", "WY"
			};
		}

		bool ValidateInput ()
		{
			// Names, street, city and zip must be filled; address line 2 is optional.
			int[] required = { Resource.Id.username, Resource.Id.password, Resource.Id.address1, Resource.Id.city, Resource.Id.zip };
			foreach (int id in required) {
				var field = FindViewById<TextView> (id);
				// A field that is not on the screen is skipped rather than failing. Prepending
				// string.Empty turns a null Text into an empty string, so text made only of spaces
				// counts as empty too.
				if (field != null && string.IsNullOrWhiteSpace (string.Empty + field.Text)) {
					Toast.MakeText (this, "Please fill in the whole address.", ToastLength.Long).Show ();
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// With no logged-in user, or a user without saved methods, the card-entry Payment screen
		/// opens. The content and product ids are passed on in the intent extras.
		/// </summary>
		void GoToPayment ()
		{
			User user = PressPlus.Instance.LoggedIn () ? PressPlus.Instance.CurrentUser : null;
			Intent intent = new Intent (this, (user != null && user.HasPaymentMethods) ? typeof(ChoosePayment) : typeof(Payment));
			intent.PutExtra (ContentId, contentID);
			intent.PutExtra (ProductId, productID);
			StartActivityForResult (intent, 0);
		}
	}
}
