/*
 * Shows a summary after a subscription as an HTML table in a web view, with a fee message below
 * it. The table lists account details and the product and, for paid products, the payment method
 * and next billing date. It relies on the product id from the intent and on
 * PressPlus.Instance.CurrentUser; if either is missing it shows a toast and stops. Done records
 * CLOSE and finishes.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Webkit;

using Com.Ixdevia.Android;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using Evtevel.Core;

namespace LorleTo.PressPlusActivityes
{
	class PaymentConfirmation : PPActivity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.PaymentConfirmationLayout);
			SetHeader (Resource.String.payment_confirmation_title);
			
			var doneButton =FindViewById(Resource.Id.payment_confirmation_done_button);
			doneButton.Click += delegate(object sender, EventArgs e) {
				// The int overload of SetResult is chosen here, so CLOSE is stored in PPActivity's
				// _result field.
				SetResult (CLOSE);				
				Finish();
			};

			//Check Product Null
			if (GetProduct () == null) 
			{								
				// Done is wired before these early returns, so the screen can still be closed when
				// nothing is drawn.
				Toast.MakeText (this, Resource.String.subscription_failed, ToastLength.Long).Show ();
				return;
			}			
			var user = PressPlus.Instance.CurrentUser;
			if (user == null) {
				Toast.MakeText(this, Resource.String.login_failed, ToastLength.Long).Show();
				return;
			}

			var confirmationHTML = FindViewById<WebView> (Resource.Id.payment_confirmation_html);
			string html = "<table width\"100%\">";
			// Each value is prefixed with string.Empty and HTML-encoded, so a null field shows as
			// an empty cell.
			html += "<tr><td><b>" + GetString (Resource.String.confirmation_email) + "</b></td><td align='right'>" + HtmlText (string.Empty + user.Email) + "</td></tr>";
			html += "<tr><td><b>" + GetString(Resource.String.confirmation_account) + "</b></td><td align='right'>" + HtmlText (string.Empty + user.AccountID) + "</td></tr>";
			html += "<tr><td><b>" + GetString (Resource.String.confirmation_name) + "</b></td><td align='right'>" + HtmlText (string.Empty + user.Name) + "</td></tr>";
			html += "<tr><td><b>" + GetString (Resource.String.confirmation_product) + "</b></td><td align='right'>" + HtmlText (string.Empty + GetProduct ().Name) + "</td></tr>";
			if (!GetProduct ().IsFree) {
				// The payment method and the subscription are copied into new dictionaries and
				// read by the keys type, lastFour and nextBillingDate.
				Dictionary<string, string> pm = new Dictionary<string, string>(user.LastPaymentMethod);
				Dictionary<string, string> subscription = new Dictionary<string, string>(user.LastSubscription);
				string nextBillingDate = (subscription == null) ? "n/a" : subscription["nextBillingDate"];
				html += "<tr><td><b>" + GetString (Resource.String.confirmation_payment_method) + "</b></td><td align='right'>" + HtmlText (pm["type"]) + " ending in " + HtmlText (pm["lastFour"]) + "</td></tr>";
				html += "<tr><td><b>" + GetString (Resource.String.confirmation_next_billing_date) + "</b></td><td align='right'>" + HtmlText (nextBillingDate) + "</td></tr>";
			}
			html += "</table>";

			confirmationHTML.LoadDataWithBaseURL ("local", "<html><head></head><body>" + html + "</body></html>", "text/html", "utf-8", null);

			var messageView = FindViewById<TextView> (Resource.Id.payment_confirmation_message);
			// The product fee and 0.00 are the two arguments for the format string resource.
			var message = string.Format (GetString (Resource.String.pp_confirmation_overridable), GetProduct ().Fee, 0.00);
			messageView.Text = message;
		}	

		private static string HtmlText (string s)
		{
			return s == null ? string.Empty : Android.Text.TextUtils.HtmlEncode (s);
		}
	}
}
