using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;

using Com.Ixdevia.Android;
using Com.Ixdevia.Android.Model;

namespace LorleTo.PressPlusActivityes
{
	/// <summary>
	/// For a user with a saved payment method: pay with it (PaymentTask subscribes to the
	/// product), or enter a new card on Payment.
	/// </summary>
	class ChoosePayment : PPActivity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			var form = PPScreenBuilder.CreateScreen (this);
			SetHeader (Resource.String.payment_title);

			Product product = BorderExists () ? GetProduct () : null;
			if (product != null)
				PPScreenBuilder.AddText (form, Android.Views.View.NoId, string.Empty + product.Name);

			User user = PressPlus.Instance.LoggedIn () ? PressPlus.Instance.CurrentUser : null;
			PPScreenBuilder.AddText (form, Resource.Id.pp_payment_text, DescribePaymentMethod (user));

			var payButton = PPScreenBuilder.AddButton (form, Resource.Id.pp_payment_button, "Pay with this method");
			payButton.Click += delegate(object sender, EventArgs e) {
				new PaymentTask (this).Execute (new string[]{ string.Empty });
			};

			var newPaymentButton = PPScreenBuilder.AddButton (form, Resource.Id.pp_new_payment_button, "Use a new card");
			newPaymentButton.Click += delegate(object sender, EventArgs e) {
				Intent intent = new Intent (this, typeof(Payment));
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
		/// The SDK describes the last payment method as key/value pairs; they are shown as
		/// "key: value" lines.
		/// </summary>
		static string DescribePaymentMethod (User user)
		{
			IDictionary<string, string> method = (user == null) ? null : user.LastPaymentMethod;
			if (method == null || method.Count == 0)
				return "Saved payment method";
			return string.Join ("\n", method.Select (pair => pair.Key + ": " + pair.Value));
		}
	}
}
