/*
 * Feeds a list view with rows that pair a label with an icon, taken from two parallel lists
 * matched by index. GetView inflates the ShareItem layout for a new row and stores an
 * ItemViewHolder in the row's Tag. On every call, for new and recycled rows alike, it rebinds the
 * text and icon through that holder.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;

namespace LorleTo.Adapters
{
	internal class ShareAdapter : BaseAdapter
	{
		/// <summary>
		/// Labels and icons must share length and order. Count comes from _items alone, so GetView
		/// expects an icon at every label position.
		/// </summary>
		private List<Java.Lang.String> _items;
		private List<Drawable> _icons;


		public ShareAdapter(List<Java.Lang.String> items , List< Drawable> appIcons)
		{
			_items = items;
			_icons = appIcons;
		}

		public override int Count
		{
			get { return _items.Count; }
		}

		public override Java.Lang.Object GetItem(int position)
		{
			return _items.ElementAt(position);
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public string GetItemName(int position)
		{
			// Converts the Java string at position to a .NET string through its Java.Lang.Object
			// form.
			return (string)(Java.Lang.Object)_items.ElementAt(position);
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var holder = new ItemViewHolder();
			if (convertView == null)
			{
				convertView = LayoutInflater.From(parent.Context).
				                             Inflate(Resource.Layout.ShareItem, null);
				
				holder.Initialize(convertView,_items[position].ToString(),_icons[position]);
				convertView.Tag = holder;

				
			}
			// A recycled row already carries a holder in Tag, so reading it back here serves both
			// new and reused views.
			holder = (ItemViewHolder)convertView.Tag;
			holder.DoBind(_items[position].ToString(), _icons[position]);
			
			return convertView;
		}
	}

	internal class ItemViewHolder : Java.Lang.Object
	{
		private TextView _text;
		private ImageView _image;
		public ItemViewHolder()
		{
			
		}

		public void Initialize(View view, string textToShow, Drawable drawable)
		{
			_text = view.FindViewById<TextView>(Resource.Id.ItemTxt);
			_image = view.FindViewById<ImageView>(Resource.Id.ItemIcon);
			_text.Text = textToShow;
			_image.SetImageDrawable(drawable);

		}

		public void DoBind(string textToShow , Drawable drawable)
		{
			_text.Text = textToShow;
			_image.SetImageDrawable(drawable);
		}
	}
}
