/*
 * Collects a username and password, checks them locally, then authenticates through PressPlus on a
 * background AuthenticateTask. Local problems are gathered into one alert. The server result
 * decides what happens next: success returns Ok, a reply saying the account isn't authorized
 * returns RESULT_NOT_AUTHORIZED, and any other error shows the managed error dialog over the form.
 * Back returns Canceled, and the forgot link opens a password-reset page in the browser.
 */
using System;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.Util;
using Android.OS;
using System.Security.Cryptography;
using Java.Security;
using System.IO;
using Mindscape.Raygun4Net;

namespace LorleTo.PressPlusActivityes
{
	class SignIn : PPActivity
	{											
		/// <summary>
		/// Result code returned to the caller when the server reports that the account isn't
		/// authorized.
		/// </summary>
		public static int RESULT_NOT_AUTHORIZED = 111;

		protected override void OnCreate (Bundle bundle)
		{
			
			base.OnCreate (bundle);

			SetContentView(Resource.Layout.signin);
			SetHeader(Resource.String.signin);
			
			FindViewById(Resource.Id.signin_back).Click += delegate(object b, EventArgs d) {
									SetResult(Result.Canceled);
									Finish();
								};
								
			FindViewById(Resource.Id.signin_confirm).Click += delegate(object b, EventArgs d) {
									if(!ValidateInput()) {
										return;
									}
									
									TextView et = FindViewById<TextView>(Resource.Id.signin_username);
									TextView pt = FindViewById<TextView>(Resource.Id.signin_password);
									new AuthenticateTask(this).Execute((string)(""+et.Text), (string)(""+pt.Text));
								};
								
			FindViewById(Resource.Id.signin_forgot).Click += delegate(object b, EventArgs d) {
									var myIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://accounts.mypressplus.com/forgotPassword.html"));
									StartActivity(myIntent);
								};
		}

		/// <summary>
		/// The id is ignored, so any managed dialog requested, such as DIALOG_ERROR from
		/// AuthenticateTask, becomes the bad-authentication alert. Android creates it once per id
		/// and then reuses it.
		/// </summary>
		protected override Dialog OnCreateDialog(int id)
		{ 
		   
			var builder = new AlertDialog.Builder(this);
			builder.SetMessage(GetString(Resource.String.err_badauth))
				.SetCancelable(false)
				.SetTitle("Error")
				.SetIcon(Android.Resource.Drawable.IcDialogAlert)
				.SetPositiveButton(GetString(Resource.String.err_ok), delegate(object sender, DialogClickEventArgs args) {
									    (sender as Dialog).Cancel();
									  });	
			AlertDialog alert = builder.Create();		
			return alert;		  
		}

		class MDialogInterface : Java.Lang.Object, IDialogInterfaceOnClickListener
		{
			private Dialog _dialog;

			public MDialogInterface(Dialog dialog)
			{
				this._dialog = dialog;
			}
			
			public void OnClick (IDialogInterface dialog, int which)
			{
				_dialog.Cancel();
			}
			
		}

		private bool ValidateInput()
		{
			string error = string.Empty;
						
			// validate username
			var re =  new System.Text.RegularExpressions.Regex("[_A-Za-z0-9\\\\.-]+@.+\\\\.[a-z]+");
			TextView et = FindViewById<TextView>(Resource.Id.signin_username);
			string username = ""+et.Text;
			// Each failed check appends its message and a blank line, so all problems show at
			// once. For example, "abc" is too short and also fails MailAddress parsing, giving two
			// messages.
			if (username.Length < 7) {
				error = error + GetString(Resource.String.valid_un3)+ "\n\n";
			}
			if (username.Length > 75) {
				error = error + GetString(Resource.String.valid_unbig)+ "\n\n";
			} 
			// MailAddress parsing serves as the format check, and either parse exception adds the
			// format message.
			try {
		        System.Net.Mail.MailAddress m = new System.Net.Mail.MailAddress(username);
		    } catch (FormatException ) {
		       	error = error + GetString(Resource.String.valid_unformat)+ "\n\n";
		    } catch (ArgumentException ) {
		    	error = error + GetString(Resource.String.valid_unformat)+ "\n\n";
		    }
			
			// validate password
			var pr = new System.Text.RegularExpressions.Regex("[_A-Za-z0-9;,!@#%\\\\&\\\\$\\\\*\\\\(\\\\)\\\\-\\\\|\\\\+\\\\.]+");
			TextView pt = FindViewById<TextView>(Resource.Id.signin_password);
			string password = ""+pt.Text;
			if (password.Length < 6) {
				error = error + GetString(Resource.String.valid_pw3)+ "\n\n";
			} 
			if (password.Length > 20) {
				error = error + GetString(Resource.String.valid_pwbig)+ "\n\n";
			} 
			if (!pr.IsMatch(password)) {
				error = error + GetString(Resource.String.valid_pwchr)+ "\n\n";
			}
			
			// Any collected message blocks the sign-in and is shown in one non-cancelable alert.
			if(error.Length > 0) {
				CreateDialog(error);
				return false;
			}
			
			return true;
		}

		
		void CreateDialog(string message)
		{
			var builder = new AlertDialog.Builder(this);
			builder.SetMessage(message)
				.SetCancelable(false)
				.SetTitle("Error")
				.SetIcon(Android.Resource.Drawable.IcDialogAlert)
				.SetPositiveButton(GetString(Resource.String.err_ok), delegate(object sender, DialogClickEventArgs args) {
									    (sender as Dialog).Cancel();
									  });	

			AlertDialog alert = builder.Create();		
			alert.Show();		  
		}
		

		class AuthenticateTask : AsyncTask<string, Java.Lang.Integer, string>
		{
			private SignIn _signIn;

			public AuthenticateTask (SignIn signIn)
			{
				this._signIn = signIn;
			}

			protected override void OnPreExecute ()
			{
				_signIn.ShowProgress();
			}

		    protected override string RunInBackground (params string[] @params)
			{
				string username = @params[0];
				string password = @params[1];

				// Returns null on success; otherwise it returns the error text examined in
				// OnPostExecute.
				var result = Com.Ixdevia.Android.PressPlus.Instance.Authenticate(username, password);
				return result;
			}
			
			protected override void OnPostExecute (string error)
			{
				_signIn.HideProgress();
				if(error == null) {
					_signIn.SetResult(Result.Ok);
					_signIn.Finish();
				} else if (error.IndexOf ("isn't authorized") > 0) {
					// Reached only when the phrase appears after the first character of the error.
					// The alert is shown, the caller gets RESULT_NOT_AUTHORIZED and the activity
					// finishes.
					_signIn.CreateDialog(error);
					_signIn.SetResult(RESULT_NOT_AUTHORIZED);
					_signIn.Finish();
				} else {
					_signIn.ShowDialog(PPActivity.DIALOG_ERROR);
				}
			}
		}
	}
}
