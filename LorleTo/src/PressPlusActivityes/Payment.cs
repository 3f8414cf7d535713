/*
 * Collects card details, adds the card through PressPlus on a background task, and on success
 * subscribes to the current product. AddPaymentTask then chains into the inherited PaymentTask,
 * which uses productID from the intent and opens PaymentConfirmation. An error string from either
 * step is shown as a toast.
 */
using System;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

using Com.Ixdevia.Android;
using Com.Ixdevia.Android.Model;
using Com.Ixdevia.Android.Activities;
using Cirrious.CrossCore;
using Evtevel.Core;

namespace LorleTo.PressPlusActivityes
{
	class Payment : PPActivity
	{
		class AddPaymentTask : AsyncTask<string, int, string>
		{
			/// <summary>
			/// The owning activity, used both by the background step and by the UI-thread steps.
			/// </summary>
			readonly Payment payment;

			public AddPaymentTask(Payment paymentActivity)
			{
				payment = paymentActivity;
			}

			protected override void OnPreExecute ()
			{
				payment.ShowProgress ();
			}
			
			protected override string RunInBackground(params string[] @params)
			{
				string name = string.Empty + payment.FindViewById<TextView>(Resource.Id.card_name).Text;
				string type = string.Empty + payment.FindViewById<Spinner>(Resource.Id.card_type).SelectedItem;
				string number = string.Empty + payment.FindViewById<Spinner>(Resource.Id.card_number).SelectedItem;
				string cvv = string.Empty + payment.FindViewById<TextView>(Resource.Id.card_cvv).Text;
				string expires = string.Empty + payment.FindViewById<TextView>(Resource.Id.zip).Text;
				// Returns an error message, or null when the card was added.
				return PressPlus.Instance.AddCard(name, type, number, cvv, expires);
			}

			protected override void OnPostExecute (string error)
			{
				payment.HideProgress();
				// The inherited PaymentTask runs only after AddCard returned null, so a rejected
				// card never reaches Subscribe.
				if (error != null)
					Android.Widget.Toast.MakeText(payment, error, Android.Widget.ToastLength.Long).Show(); 
				else
                    new PaymentTask(payment).Execute(new string[]{ string.Empty });
			}
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.PaymentLayout);
			SetHeader (Resource.String.payment_title);
			
			var submitButton = FindViewById (Resource.Id.button_create);
			submitButton.Click += delegate(object sender, EventArgs e) {
				// The task starts only when ValidateInput returns true.
				if (ValidateInput ())
					new AddPaymentTask(this).Execute(new string[]{});
			};
			var cancelButton = FindViewById (Resource.Id.button_cancel);
			cancelButton.Click += delegate(object sender, EventArgs e) {
				Finish ();
			};
		}
		
		public bool ValidateInput()
		{
			string error = string.Empty;
			if (error.Length > 0) 
			{
				Toast.MakeText(this, error, ToastLength.Long).Show();
				return false;
			}
			return true;
		}
	}
}
