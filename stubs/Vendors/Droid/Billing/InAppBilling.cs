// Stand-in for Google Play in-app billing (Xamarin.InAppBilling, the store's billing service on the device): plain stand-in, no store behind it; every purchase answers "not bought".
using System;
using Android.App;
using Android.OS;

namespace Xamarin.InAppBilling
{
    /// <summary>
    /// The connection to the store's billing service: connecting hands out the billing handler.
    /// </summary>
    public class InAppBillingServiceConnection
    {
        /// <summary>
        /// The store's purchase screens would start from the activity; none is started here.
        /// </summary>
        public InAppBillingServiceConnection(Activity activity)
        {
        }

        public InAppBillingHandler BillingHandler { get; private set; }

        public void Connect()
        {
            BillingHandler = new InAppBillingHandler();
        }

        public void Disconnect()
        {
            BillingHandler = null;
        }
    }

    /// <summary>
    /// Buys products; the store's answer comes back on the main loop as an event.
    /// </summary>
    public class InAppBillingHandler
    {
        /// <summary>
        /// The store's response code BILLING_UNAVAILABLE.
        /// </summary>
        private const int BillingUnavailable = 3;

        private readonly Handler _handler = new Handler(Looper.MainLooper);

#pragma warning disable 67
        /// <summary>
        /// A purchase the store confirms; with no store here it never comes.
        /// </summary>
        public event Action<Purchase> OnProductPurchased;
#pragma warning restore 67

        /// <summary>
        /// The store's refusal: its response code and the product id.
        /// </summary>
        public event Action<int, string> OnProductPurchasedError;

        /// <summary>
        /// Asks the store to buy the product; the answer is always "billing unavailable", so nothing
        /// is bought.
        /// </summary>
        public void BuyProduct(string productId, string itemType)
        {
            _handler.Post(() =>
            {
                var error = OnProductPurchasedError;
                if (error != null)
                {
                    error(BillingUnavailable, productId);
                }
            });
        }
    }

    /// <summary>
    /// A purchase the store confirmed: what the receipt sent to the app's server needs.
    /// </summary>
    public class Purchase
    {
        public string PackageName { get; set; }

        public string ProductId { get; set; }

        public string PurchaseToken { get; set; }
    }

    public static class ItemType
    {
        public const string Subscription = "subs";
    }
}
