/*
 * Lists purchasable products with a radio button per row. When the PressPlus instance has no
 * products yet, they are first loaded through ProductListTask. The selected field links the
 * adapter, the radio clicks and the next button: a radio click stores the row position, and next
 * passes that product to GoToAddressOrPaymentFor. Each row's arrow opens ProductDetails for its
 * product.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Widget;
using Android.OS;
using Android.Content;
using Android.Views;
using Android.Runtime;
using Java.Text;
using Android.Text;
using Com.Ixdevia.Android.Model;
using Com.Ixdevia.Android.Activities;
using Com.Ixdevia.Android;

namespace LorleTo.PressPlusActivityes
{
	class ProductList : PPActivity
	{
		List<Product> products;
		/// <summary>
		/// Position of the chosen product in products. -1 means none is chosen yet, which the next
		/// button reports as an error.
		/// </summary>
		int selected = -1;
		
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			
			SetContentView(Resource.Layout.product_list);
			SetHeader(Resource.String.products_offered);
			
			 if(Com.Ixdevia.Android.PressPlus.Instance.HasProducts) 
			 {
				DisplayProducts ();
			 } 
			 else 
			 {
				new ProductListTask (this).Execute("");
			 }
			 
		}

		private void DisplayProducts ()
		{
			var ppProducts = Border.Products;
			// Filled before the adapter is built, because the adapter's constructor takes this
			// list.
			products = new List<Product>(ppProducts);

			var listView = FindViewById<ListView> (Android.Resource.Id.List);
			listView.Adapter = new ProductAdapter (this);
			
			FindViewById(Resource.Id.product_back).Click += delegate(object sender, EventArgs e) {
				this.Finish();
			};
			 
			FindViewById(Resource.Id.product_list_next).Click += delegate(object sender, EventArgs e) {
				if(selected < 0) {
					Toast.MakeText(this, Resource.String.err_gen, ToastLength.Long).Show();
				} else {
					GoToAddressOrPaymentFor(products[selected]);
				}
			};
			
		}
		
		void SelectProduct (int position)
		{
			var listView = FindViewById<ListView> (Android.Resource.Id.List);
			if(selected>=0) {
				// Visible rows are indexed from the first visible position, so with selected 5 and
				// first visible 3 the old row is child 2. An off-screen row is skipped here and
				// gets its checked state from GetView when it is shown again.
				View row = listView.GetChildAt(selected - listView.FirstVisiblePosition);
				if (row != null) {
					RadioButton rb = row.FindViewById<RadioButton>(Resource.Id.product_select);
					rb.Checked=false;
				}
			}
			selected = position;
		}
			
		private class ProductAdapter : ArrayAdapter<Product>
		{
		    private readonly ProductList _productList;

		    public ProductAdapter (ProductList prodList) : base(prodList, Resource.Layout.product_list_row, prodList.products)
		    {
		    	this._productList = prodList;
			}
			
			public override View GetView (int position, View convertView, ViewGroup parent)
			{
			    View v = convertView;
			    if (v == null) 
			    {
			       v = ( (Activity)_productList).LayoutInflater.Inflate(Resource.Layout.product_list_row, null);
			       v.FindViewById<RadioButton>(Resource.Id.product_select).Click += delegate(object b, EventArgs d) {
			       		_productList.SelectProduct((int)((View)b).Tag);
			       };
			       v.FindViewById(Resource.Id.product_menu_next).Click += delegate(object b, EventArgs d) {
			       		Product p = _productList.products[(int)((View)b).Tag];
			       		Intent i = new Intent(_productList, typeof(ProductDetails));
			       		// The details activity receives the content and product IDs and is started
			       		// for a result with request code 0.
			       		i.PutExtra (PPAbstractActivity.ContentId, _productList.contentID );
			       		i.PutExtra (PPAbstractActivity.ProductId, p.ID );
			       		((Activity)_productList).StartActivityForResult (i, 0);
			       };
			    }
			    
			    Product product = _productList.products[position];
			    
			    TextView tt = v.FindViewById<TextView>(Resource.Id.product_row_name);
			    tt.TextFormatted = Html.FromHtml(product.Name);
			    
			    tt = v.FindViewById<TextView>(Resource.Id.product_row_fee);
			    var nf = NumberFormat.CurrencyInstance;
			    tt.Text = nf.Format(product.Fee);
			    
			    RadioButton rb = v.FindViewById<RadioButton>(Resource.Id.product_select);
			    // Handlers are attached once per inflated row and read the current position from
			    // the view's tag, so recycled rows act for the product they now show.
			    rb.Tag = position;
			    rb.Checked = position == _productList.selected;
			    
			    View im = v.FindViewById(Resource.Id.product_menu_next);
			    im.Tag = position;
			
				 return v;
			}
		}
		
		class ProductListTask : AsyncTask<string, Java.Lang.Integer, string>
		{
			private ProductList _productList;
			
			public ProductListTask (ProductList productList)
			{
				this._productList = productList;
			}
			
			protected override void OnPreExecute ()
			{
				_productList.ShowProgress();
			}
			
			protected override string RunInBackground (params string[] @params)
			{
				// Reading ProductList performs the load on the background thread. A null result
				// means success; otherwise the result is the error text shown in OnPostExecute.
				var error = Com.Ixdevia.Android.PressPlus.Instance.ProductList;
				return error;
			}
			
			protected override void OnPostExecute (string error)
			{
				_productList.HideProgress();
				// OnPostExecute runs on the UI thread, so the list and the toast can be touched
				// here.
				if(error == null) {
					_productList.DisplayProducts();
				} else {
					Toast.MakeText(_productList, error, ToastLength.Long).Show();
				}
			}
		}
	}
}
