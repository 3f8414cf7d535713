/*
 * This activity connects the view model to Google Play billing. OnCreate loads the subscriptions,
 * binds their names to the list and opens the billing connection. Tapping a row buys the id at the
 * same position, so SubscriptionsNames and SubscriptionsIDs must stay in the same order. A
 * completed purchase is sent to the server through the view model, and a change of
 * ServerReceivedReceipt then opens the premium content if the command allows it. Back and Cancel
 * both leave through DoGoBack, and OnDestroy unsubscribes and disconnects.
 */
using System;
using System.ComponentModel;
using Android.App;
using Android.OS;
using Android.Widget;
using Cirrious.MvvmCross.Droid.Views;
using Evtevel.Core.ViewModels;
using Evtevel.Plugin.Logger;
using Xamarin.InAppBilling;

namespace LorleTo.Views
{
	/// <summary>
	/// The subscription screen a premium article or a locked marketplace item opens: lists the
	/// subscriptions the server offers and buys the chosen one through Google Play's in-app billing.
	/// </summary>
	[Activity(Label = "InAppBillingView", Theme = "@style/Theme.Transparent")]
	public class InAppBillingView : MvxActivity
	{
		private static readonly ILog Logger = LogManager.GetLogger(nameof(InAppBillingView));

		private ListView _subscriptions;
		private Button _cancel;
		private InAppBillingServiceConnection _billingConnection;

		public new InAppBillingViewModel ViewModel
		{
			get { return (InAppBillingViewModel)base.ViewModel; }
			set { base.ViewModel = value; }
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.subscription_dialog);

			// Also resolves the billing service that OpenPremiumContent's CanExecute reads.
			ViewModel.GetSubscriptions.Execute();
			ViewModel.PropertyChanged += ViewModelOnPropertyChanged;

			_subscriptions = FindViewById<ListView>(Resource.Id.inapp_billing_prices_layout);
			// Row i shows SubscriptionsNames[i]; the click handler assumes SubscriptionsIDs[i] is
			// that same subscription.
			_subscriptions.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, ViewModel.SubscriptionsNames);
			_subscriptions.ItemClick += SubscriptionsOnItemClick;

			_cancel = FindViewById<Button>(Resource.Id.in_app_billing_cancel_button);
			_cancel.Click += CancelOnClick;

			_billingConnection = new InAppBillingServiceConnection(this);
			_billingConnection.Connect();
			_billingConnection.BillingHandler.OnProductPurchased += OnProductPurchased;
			_billingConnection.BillingHandler.OnProductPurchasedError += OnProductPurchasedError;
		}

		private void SubscriptionsOnItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			// e.Position indexes the id list directly. The item type tells the store that this is
			// a subscription and not a one-time product.
			_billingConnection.BillingHandler.BuyProduct(ViewModel.SubscriptionsIDs[e.Position], ItemType.Subscription);
		}

		/// <summary>
		/// The store's purchase goes to the server as a receipt; its answer comes back as
		/// ServerReceivedReceipt.
		/// </summary>
		private void OnProductPurchased(Purchase purchase)
		{
			// The receipt fields are filled before the command that sends them runs.
			ViewModel.Token = purchase.PurchaseToken;
			ViewModel.PackageName = purchase.PackageName;
			ViewModel.SubscriptionId = purchase.ProductId;
			ViewModel.SendReceiptDataAndroid.Execute();
		}

		private void OnProductPurchasedError(int responseCode, string productId)
		{
			Logger.Error("Purchase of " + productId + " not made, store response " + responseCode, nameof(OnProductPurchasedError));
			// Setting Error passes the message for the user to the view model; the store's
			// response code goes only to the log.
			ViewModel.Error = GetString(Resource.String.inapp_billing_general_error);
		}

		private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only this property triggers the check, and CanExecute keeps content closed until the
			// view model allows it.
			if (e.PropertyName == nameof(InAppBillingViewModel.ServerReceivedReceipt) && ViewModel.OpenPremiumContent.CanExecute())
				ViewModel.OpenPremiumContent.Execute();
		}

		private void CancelOnClick(object sender, EventArgs eventArgs)
		{
			ViewModel.DoGoBack();
		}

		public override void OnBackPressed()
		{
			// The base implementation is not called, so Back never just closes the activity;
			// leaving always goes through DoGoBack.
			ViewModel.DoGoBack();
		}

		protected override void OnDestroy()
		{
			// Unsubscribing stops the view model's event from keeping this destroyed activity
			// alive. The billing connection is released before the base teardown runs.
			ViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
			_billingConnection.Disconnect();
			base.OnDestroy();
		}
	}
}
