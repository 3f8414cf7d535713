// Stand-in for the PressPlus paywall SDK's Java side (com.ixdevia.android: the meter, its borders and products), which the Com.Ixdevia.Android binding calls: plain stand-in, no paywall, payment or sign-in service behind it. It counts reads against a free allowance of its own and shows the app's lightbox (Cover) past it; sign-in, sign-up and every purchase are refused, so nothing is ever paid.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Com.Ixdevia.Android.Activities;

namespace Com.Ixdevia.Android
{
    public class PressPlusSide : JavaSide
    {
        /// <summary>The articles a zone gives free before the lightbox shows.</summary>
        public const int FreeReads = 4;

        class Product
        {
            public string ID;
            public string Name;
            public double Fee;
            public string Description;
        }

        static readonly string[] SecurityQuestions =
        {
            "What was the name of your first pet?",
            "In which town were you born?",
            "What was the name of your first school?",
        };

        readonly object sync = new object();
        readonly IntPtr instance = NewObject("com/ixdevia/android/PressPlus");
        readonly IntPtr border = NewObject("com/ixdevia/android/model/Border");
        readonly Dictionary<IntPtr, Product> products = new Dictionary<IntPtr, Product>();
        readonly Dictionary<string, HashSet<string>> reads = new Dictionary<string, HashSet<string>>();
        IIxdeViaDelegate listener;
        string activeZone;

        PressPlusSide()
        {
            products[NewObject("com/ixdevia/android/model/Product")] = new Product
            {
                ID = "digital-monthly", Name = "Digital access, monthly", Fee = 9.99,
                Description = "<p>Every article on every device, billed each month.</p>",
            };
            products[NewObject("com/ixdevia/android/model/Product")] = new Product
            {
                ID = "digital-yearly", Name = "Digital access, yearly", Fee = 99.00,
                Description = "<p>Every article on every device for a year.</p>",
            };
        }

        /// <summary>Takes the calls on the SDK, its border and its products, and names the extras its activities read.</summary>
        public static void Register()
        {
            var side = new PressPlusSide();
            JNIEnv.RegisterJavaSide("com/ixdevia/android/PressPlus", side);
            JNIEnv.RegisterJavaSide("com/ixdevia/android/model/Border", side);
            JNIEnv.RegisterJavaSide("com/ixdevia/android/model/Product", side);
            PPAbstractActivity.ContentId = "pp_content_id";
            PPAbstractActivity.ProductId = "pp_product_id";
            PPAbstractActivity.AccessStatus = "pp_access_status";
        }

        public override bool Call(IntPtr self, string method, JValue[] args, out object result)
        {
            result = null;
            Product product;
            if (products.TryGetValue(self, out product))
            {
                return ProductCall(product, method, out result);
            }
            switch (method)
            {
                case "getInstance":
                    result = instance;
                    return true;
                case "setDelegate":
                    listener = Peer(args[0]) as IIxdeViaDelegate;
                    return true;
                case "tick":
                    Tick(Peer(args[0]) as Activity, Text(args[1]), Text(args[2]));
                    return true;
                case "getTickCountFor":
                    lock (sync)
                    {
                        result = FreeReads - ReadsIn(Text(args[0])).Count;
                    }
                    return true;
                case "hasActiveBorder":
                case "hasProducts":
                    result = activeZone != null;
                    return true;
                case "getActiveBorder":
                    result = activeZone == null ? IntPtr.Zero : border;
                    return true;
                case "getActiveZoneID":
                    result = activeZone;
                    return true;
                case "getCurrentLightboxMessage":
                    result = "<p>You have read the " + FreeReads + " free articles this zone gives.</p><p>Subscribe to read on.</p>";
                    return true;
                case "getProducts":
                    result = products.Keys.ToList();
                    return true;
                case "getSecurityQuestions":
                case "GetSecurityQuestionsFrom":
                    result = SecurityQuestions;
                    return true;
                case "getProductList":
                    return true;
                case "getActiveUserEmail":
                case "getCurrentUser":
                    result = IntPtr.Zero;
                    return true;
                case "authenticate":
                    result = "This account isn't authorized: sign-in is not taken here.";
                    return true;
                case "createAccount":
                    result = "No account was made: sign-up is not taken here.";
                    return true;
                case "subscribe":
                case "addCard":
                case "addPrintAddress":
                    result = "Nothing was bought: payments are not taken here.";
                    return true;
            }
            return false;
        }

        static bool ProductCall(Product product, string method, out object result)
        {
            switch (method)
            {
                case "getID":
                    result = product.ID;
                    return true;
                case "getName":
                    result = product.Name;
                    return true;
                case "getFee":
                    result = product.Fee;
                    return true;
                case "getDescription":
                    result = product.Description;
                    return true;
            }
            result = null;
            return false;
        }

        HashSet<string> ReadsIn(string zone)
        {
            HashSet<string> zoneReads;
            if (!reads.TryGetValue(zone ?? "", out zoneReads))
            {
                reads[zone ?? ""] = zoneReads = new HashSet<string>();
            }
            return zoneReads;
        }

        /// <summary>
        /// Counts the content once in its zone while the allowance lasts; past it the tick fails and, where the
        /// delegate allows, the lightbox activity Cover starts from the delegate's package with the content id.
        /// </summary>
        void Tick(Activity activity, string contentId, string zone)
        {
            bool counted;
            lock (sync)
            {
                activeZone = zone;
                var zoneReads = ReadsIn(zone);
                counted = zoneReads.Contains(contentId) || zoneReads.Count < FreeReads;
                if (counted)
                {
                    zoneReads.Add(contentId);
                }
            }
            if (listener == null)
            {
                return;
            }
            if (counted)
            {
                listener.TickSucceeded(contentId, zone);
                return;
            }
            listener.TickFailed(contentId, zone);
            if (activity == null || !listener.ShouldPresentLightbox())
            {
                return;
            }
            listener.WillPresentLightbox();
            var intent = new Intent().SetClassName(activity, listener.PpActivityPackageName() + ".Cover");
            intent.PutExtra(PPAbstractActivity.ContentId, contentId);
            activity.StartActivity(intent);
            listener.DidPresentLightbox();
        }
    }
}
