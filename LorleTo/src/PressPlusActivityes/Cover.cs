/*
 * Shows the paywall cover screen: a web view that combines the signed-in user's status with the
 * current lightbox message, plus buttons to cancel, sign in or out, and see product options.
 * OnCreate starts CoverTask and draws the cover at once. The task later stores the message in
 * coverHTML and redraws. ShowCover is the single drawing routine, run again after sign-out and
 * after sign-in results. It reads accessStatus, which is set once from the intent extras.
 */
using System;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Content;

using Com.Ixdevia.Android;
using Com.Ixdevia.Android.Model;
using Com.Ixdevia.Android.Util;
using Com.Ixdevia.Android.Activities;
using Cirrious.CrossCore;
using Evtevel.Core;

namespace LorleTo.PressPlusActivityes
{
	[Activity(Label = "Cover", Theme = "@style/PressPlus", LaunchMode=Android.Content.PM.LaunchMode.SingleInstance )]		
	public class Cover : PPActivity
	{
		/// <summary>
		/// Request codes passed to StartActivityForResult; only SIGN_IN is acted on when results
		/// come back.
		/// </summary>
		public static int SIGN_IN = 111;
		public static int SEE_OPTIONS = 222;

		private string coverHTML;
		private int accessStatus;
		private EventHandler switchUserClick;

		class CoverTask : AsyncTask<string, int, string>
		{
			Cover _cover;

			public CoverTask(Cover cover)
			{
				_cover = cover;
			}

			protected override void OnPreExecute ()
			{
				_cover.ShowProgress ();
			}

			protected override string RunInBackground (params string[] @params)
			{
				// Polls without sleeping until an active border exists or 3000 ms pass, whichever
				// comes first, then returns the lightbox message current at that moment.
				long startTime = Java.Lang.JavaSystem.CurrentTimeMillis ();
				long elapsedTime = Java.Lang.JavaSystem.CurrentTimeMillis ();
				while (elapsedTime - startTime < 3000 && !PressPlus.Instance.HasActiveBorder)
					elapsedTime = Java.Lang.JavaSystem.CurrentTimeMillis ();

				return PressPlus.Instance.CurrentLightboxMessage;
			}

			protected override void OnPostExecute (string html)
			{
				_cover.HideProgress ();
				_cover.coverHTML = html;
				_cover.ShowCover ();
			}
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.CoverLayout);
			SetHeader (Resource.String.app_name);
			var extras = Intent.Extras;
			// A missing bundle or key gives 0, which matches none of the status codes ShowCover
			// checks, so the status paragraph stays empty.
			accessStatus = (extras == null)
							? 0
							: extras.GetInt (PPAbstractActivity.AccessStatus);
			var coverTask = new CoverTask (this);
			coverTask.Execute (new string[]{ string.Empty});


			var cancelButton = FindViewById (Resource.Id.cover_cancel_button);
			cancelButton.Click += delegate(object sender, EventArgs e) {
				Mvx.Resolve<IPaywallService> ().CancelPressPlus();
				Finish ();
			};

			var seeOptionsButton = FindViewById (Resource.Id.see_options_button);
			seeOptionsButton.Click += delegate(object sender, EventArgs e) {
				var intent = new Intent (this, typeof(ProductList));
				intent.PutExtra (PPAbstractActivity.ContentId, contentID);
				StartActivityForResult (intent, SEE_OPTIONS);
			};

			// The first draw happens before the task finishes; coverHTML is still null here and
			// string concatenation treats null as empty, so only the user section shows until
			// OnPostExecute redraws.
			ShowCover ();
		}

		private void ShowCover ()
		{
			// Each redraw replaces the Click handler on the switch-user view, so repeated
			// sign-outs keep a single handler.
			var titleView = FindViewById<TextView>(Resource.Id.header_text);
			titleView.Text = GetString (Resource.String.signin_title);

			string userHTML = string.Empty;
			var switchUserView = FindViewById<TextView>(Resource.Id.cover_switch_user);
			switchUserView.Click -= switchUserClick;
			string userEmail = PressPlus.Instance.ActiveUserEmail;
			if (userEmail == null) {
				switchUserView.Text = GetString (Resource.String.signin_option1_title);				
				switchUserView.Click += switchUserClick = delegate(object sender, EventArgs e) {
					var intent = new Intent (this, typeof(SignIn));
					intent.PutExtra (PPAbstractActivity.ContentId, contentID);
					StartActivityForResult (intent, SIGN_IN);
				};
			}
			else {
				userHTML = "<P><center><b>" + GetString (Resource.String.current_email_1) + " " + HtmlText (userEmail) + "</b></center></P><HR/>";
				var status = string.Empty;
				// Codes 11, 44 and 55 each choose a status message; any other value, including the
				// default 0, leaves the paragraph empty.
				if (accessStatus == 11)
					status = GetString (Resource.String.status_message1);
				else if (accessStatus == 44)
					status = GetString (Resource.String.status_message2);
				else if (accessStatus == 55)
					status = GetString (Resource.String.status_message3);

				userHTML += "<P>" + status + "</P><HR/>";				
				switchUserView.Text = GetString(Resource.String.signin_option2_title);
				// Signing out redraws at once, so the cover is rebuilt from whatever user state
				// LogOut leaves.
				switchUserView.Click += switchUserClick = delegate {
					PressPlus.Instance.LogOut ();
					Toast.MakeText(this, GetString (Resource.String.signed_out_message), ToastLength.Long).Show();
					ShowCover ();
				};
			}

			var activationHTMLView = FindViewById<WebView> (Resource.Id.cover_html);
			activationHTMLView.LoadDataWithBaseURL("local", "<html><head></head><body>" + userHTML + coverHTML + "</body></html>", "text/html", "utf-8", null);
		}

		private static string HtmlText (string s)
		{
			return s == null ? string.Empty : Android.Text.TextUtils.HtmlEncode (s);
		}

		protected override void OnActivityResult (int requestCode, int resultCode, Intent data)
		{
			if (requestCode == SIGN_IN) {
				// This int-result overload reacts only to SignIn's not-authorized code, by
				// redrawing and showing a toast; other codes are ignored here.
				if (resultCode == SignIn.RESULT_NOT_AUTHORIZED) {
					ShowCover ();
					Toast.MakeText (this, GetString (Resource.String.user_not_authorized), ToastLength.Long).Show ();
				}
			}
		}

		protected override void OnActivityResult (int requestCode, Android.App.Result resultCode, Intent data)
		{
			// PPActivity's version runs first; it finishes this activity for every result and, for
			// Canceled, already calls CancelPressPlus.
			base.OnActivityResult (requestCode, resultCode, data);

			if (requestCode == SIGN_IN) {
				if (resultCode == Android.App.Result.Ok) {
					// Ok alone is not enough: the welcome toast and Finish happen only if
					// PressPlus reports a login, otherwise the cover is redrawn.
					if (PressPlus.Instance.LoggedIn ()) {
						Toast.MakeText (this, GetString (Resource.String.welcome_message), ToastLength.Long).Show ();
						Finish ();
					}
					else {
						ShowCover ();
					}
				}
				else if (resultCode == Android.App.Result.Canceled) {
					Mvx.Resolve<IPaywallService> ().CancelPressPlus();
				}
			}
		}
	}
}
