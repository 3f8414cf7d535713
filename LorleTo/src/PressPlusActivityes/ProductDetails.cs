/*
 * Shows one product's name, its currency-formatted fee and its HTML description, picked from
 * Border.Products by the inherited productID. If nothing matches, an error toast is shown and the
 * activity closes. The buy button hands the product to GoToAddressOrPaymentFor, and back just
 * finishes.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Widget;
using Android.OS;
using Com.Ixdevia.Android.Model;
using Java.Text;
using Android.Text;

namespace LorleTo.PressPlusActivityes
{
	class ProductDetails : PPActivity
	{
		private Product product;
		
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			
			 SetContentView(Resource.Layout.product_details);
			 SetHeader(Resource.String.product_details);
			  
			 if(productID != null) 
			 {
				 var products = new List<Product>(Border.Products);
				 foreach (Product p in products) 
				 {
					 // IDs are compared case-insensitively. The loop does not stop at a match, so
					 // with duplicate IDs the last match wins.
					 if (string.Equals(productID.ToLower(), p.ID.ToLower())) 
					 {
						 product = p;
					 }
				 }
			 }
			 
			 if (product == null) 
			 {
				 Toast.MakeText(this, Resource.String.err_gen, ToastLength.Long).Show();
				 Finish();
				 return;
			 }
			 
			 TextView prod_details = (TextView) FindViewById(Resource.Id.product_name);	
			 // Uses the currency format of the device's default locale.
			 var nf = NumberFormat.CurrencyInstance;
			 prod_details.Text = "" + product.Name + "   " + nf.Format(product.Fee);

			 prod_details.Text = "" + product.Name + "   " + nf.Format(product.Fee);
			 prod_details = (TextView) FindViewById(Resource.Id.product_details);
			 prod_details.TextFormatted = Html.FromHtml(product.Description);
			 
			 FindViewById(Resource.Id.product_back).Click += delegate(object sender, EventArgs e) 
			 {
				 this.Finish();
			 };
			 
			 FindViewById(Resource.Id.product_buy).Click += delegate(object sender, EventArgs e) 
			 {
				 GoToAddressOrPaymentFor(product);
			 };
		}
	}
}
