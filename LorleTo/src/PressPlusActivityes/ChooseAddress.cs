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
	/// For a print (PSC) product when the user already has an address on file: either keep that
	/// address and go on to payment, or enter a new one on ConfirmAddress.
	/// </summary>
	class ChooseAddress : PPActivity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			var form = PPScreenBuilder.CreateScreen (this);
			SetHeader ("Choose address");

			User user = PressPlus.Instance.LoggedIn () ? PressPlus.Instance.CurrentUser : null;
			string owner = (user == null) ? string.Empty : string.Empty + user.Name;
			PPScreenBuilder.AddText (form, Resource.Id.pp_address_text,
				string.IsNullOrEmpty (owner) ? "Deliver to the address on file." : "Deliver to the address on file for " + owner + ".");

			var useAddressButton = PPScreenBuilder.AddButton (form, Resource.Id.pp_address_button, "Use this address");
			useAddressButton.Click += delegate(object sender, EventArgs e) {
				GoToPayment ();
			};

			var newAddressButton = PPScreenBuilder.AddButton (form, Resource.Id.pp_new_address_button, "Use a new address");
			newAddressButton.Click += delegate(object sender, EventArgs e) {
				Intent intent = new Intent (this, typeof(ConfirmAddress));
				intent.PutExtra (ContentId, contentID);
				intent.PutExtra (ProductId, productID);
				StartActivityForResult (intent, 0);
			};

			var cancelButton = PPScreenBuilder.AddButton (form, Resource.Id.button_cancel, "Cancel");
			cancelButton.Click += delegate(object sender, EventArgs e) {
				Finish ();
			};
		}

		/// <summary>
		/// Same rule as GoToAddressOrPaymentFor: a saved payment method is offered first,
		/// otherwise a card is entered.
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
