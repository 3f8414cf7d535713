/*
 * Collects new-account details, creates the account on a background task and, on success, moves on
 * to the address or payment step for the chosen product. The create button starts
 * CreateAccountTask. Its RunInBackground reads the form fields and calls
 * PressPlus.Instance.CreateAccount, where a null return means success. OnCreate also fills the
 * security-question spinner, showing a prompt in the first slot until a selection is made.
 */
using System;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;

using Com.Ixdevia.Android;
using Com.Ixdevia.Android.Util;
using Com.Ixdevia.Android.Model;
using Com.Ixdevia.Android.Activities;
using Android.Net;


namespace LorleTo.PressPlusActivityes
{
	class CreateAccount : PPActivity
	{
		class CreateAccountTask : AsyncTask<string, int, string>
		{
			CreateAccount _createAccount;
			
			public CreateAccountTask (CreateAccount createAccount)
			{
				_createAccount = createAccount;
			}
			
			protected override void OnPreExecute ()
			{
				_createAccount.ShowProgress ();
			}
			
			protected override string RunInBackground(params string[] @params)
			{
				// Prefixing string.Empty turns a null Text into an empty string, and the same
				// pattern converts the non-string values below.
				string email = string.Empty + _createAccount.FindViewById<TextView>(Resource.Id.username).Text;
				string password = string.Empty + _createAccount.FindViewById<TextView>(Resource.Id.password).Text;
				string firstName = string.Empty + _createAccount.FindViewById<TextView>(Resource.Id.first_name).Text;
				string lastName = string.Empty + _createAccount.FindViewById<TextView>(Resource.Id.last_name).Text;
				var securityQuestionSpinner = _createAccount.FindViewById<Spinner>(Resource.Id.security_question);
				int selectedQuestion = securityQuestionSpinner.SelectedItemPosition;
				// Spinner positions start at 0, so position 0 is sent as "1" and position 2 as
				// "3".
				string securityNumber = string.Empty + (selectedQuestion + 1);
				string securityAnswer = string.Empty + _createAccount.FindViewById<TextView>(Resource.Id.security_answer).Text;
				// A bool concatenated to a string becomes "True" or "False".
				string sendUpdates = string.Empty + _createAccount.FindViewById<CheckBox>(Resource.Id.create_account_update_email).Checked;
				return PressPlus.Instance.CreateAccount (email, password, firstName, lastName, securityNumber, securityAnswer, sendUpdates);
			}
			
			protected override void OnPostExecute (string error)
			{
				_createAccount.HideProgress ();
				// Null means the account was created; otherwise the returned string is shown as
				// the error.
				if (error == null) {
					// GoToAddressOrPaymentFor picks the next screen from the current login state
					// and from the product matching the intent's product id.
					_createAccount.GoToAddressOrPaymentFor (_createAccount.GetProduct ());
				}
				else {
					Toast.MakeText(_createAccount, error, ToastLength.Long).Show();
				}
			}
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.CreateAccountLayout);			
			SetHeader (Resource.String.create_account_title);
			
			var createButton = FindViewById (Resource.Id.button_create);
			createButton.Click += delegate(object sender, EventArgs e) {
				var input_result = ValidateInput();
				if (input_result == true)
				{				
					new CreateAccountTask(this).Execute (new string[]{});
				}
			};
			var cancelButton = FindViewById (Resource.Id.button_cancel);
			cancelButton.Click += delegate(object sender, EventArgs e) {
				Finish ();
			};
			var termsButton = FindViewById(Resource.Id.terms);
			termsButton.Click += delegate(object sender, EventArgs e) {
				// Opens the terms page in a browser.
				Intent browserIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://www.mypressplus.com/readers/terms"));
				StartActivity(browserIntent);
			};

			var privacyButton = FindViewById(Resource.Id.privacy_policy);
			privacyButton.Click += delegate(object sender, EventArgs e) {
				Intent browserIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://www.mypressplus.com/readers/privacy"));
				StartActivity(browserIntent);
			};
				
			// Without an active border, the questions come from the default settings list.
			string[] questions = Border != null
						? Border.GetSecurityQuestions ()
						: Com.Ixdevia.Android.Model.Border.GetSecurityQuestionsFrom (Settings.DefaultSecurityQuestions);

			string firstQuestion = questions[0];
			// Slot 0 shows a prompt until the user selects something; the real first question is
			// kept in firstQuestion.
			questions[0] = GetString (Resource.String.select_question);
			var securityQuestionSpinner = FindViewById<Spinner>(Resource.Id.security_question);
			var adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, questions);
			adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerItem);
			securityQuestionSpinner.Adapter = adapter;

			securityQuestionSpinner.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(delegate(object sender, AdapterView.ItemSelectedEventArgs args) {
				// Any selection puts the real first question back into slot 0 of the array the
				// adapter was built from.
				questions[0] = firstQuestion;
			});
			securityQuestionSpinner.NothingSelected += new EventHandler<AdapterView.NothingSelectedEventArgs>(delegate(object sender, AdapterView.NothingSelectedEventArgs args) {
			});				
		}		
		
		private bool ValidateInput ()
		{
            string e = string.Empty;
            return true;
		}
	}
}
