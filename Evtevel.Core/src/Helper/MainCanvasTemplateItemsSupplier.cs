using Evtevel.Core.Models;
using Evtevel.Core.Services;
using Evtevel.Core.ViewModels;
using Synolor.Core.Templates;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evtevel.Core.Helper
{
	/// <summary>
	/// For main canvas works with three tags: Image, Ad and Widget.
	/// Each request returns an item with this tag if it exists or
	/// other items as well.
	/// </summary>
	internal class MainCanvasTemplateItemsSupplier : ITemplateItemsSupplier
	{
		private readonly List<ITemplateItem> _items;
		private readonly List<ActiveWidget> _widgets;
		private readonly IAdsService _adsService;
		private readonly Action<Banner> _bannerClicked;

		private IEnumerator<ITemplateItem> _itemsEnumerator;
		private IEnumerator<ActiveWidget> _widgetEnumerator;
		private List<ITemplateItem> _queueItems;
			
		public MainCanvasTemplateItemsSupplier(List<ITemplateItem> items, List<ActiveWidget> widgets, IAdsService adsService, Action<Banner> bannerClicked)
		{
			_items = items;
			_widgets = widgets;
			_adsService = adsService;
			_bannerClicked = bannerClicked;

			_itemsEnumerator = _items.GetEnumerator();
			_widgetEnumerator = widgets.GetEnumerator();
			_queueItems = new List<ITemplateItem>();
		}

		#region IItemsSsupplier implementation

		public void Reset()
		{
			_itemsEnumerator.Reset();
			_widgetEnumerator.Reset();
			_queueItems.Clear();
		}

		public bool GetNextItem(string tag, out ITemplateItem item)
		{
			item = null;

			// we should have Image thumb
			if (tag == "Image")
			{
				// Each thumbless item met while scanning is queued, so it is handed out later
				// instead of being skipped.
				while (_itemsEnumerator.MoveNext())
				{
					var e = _itemsEnumerator.Current as IContentItem;
					if (e != null && !string.IsNullOrEmpty(e.Thumbnail))
					{
						item = _itemsEnumerator.Current;
						return true;
					}
					_queueItems.Add(_itemsEnumerator.Current);
				}

				// we have some items with no images, lets use them
				if (_queueItems.Any())
				{
					item = _queueItems.First();
					_queueItems.RemoveAt(0);
					return true;
				}

				return false;
			}

			if (tag == "Ad")
			{
				// A new banner is built on every Ad request, so this tag never runs out and never
				// returns false.
				var banner = new Banner(_adsService, Ads.Core.AdsInventory.index_banner);
				var activeBanner = new ActiveBanner(banner, _bannerClicked);
				item = activeBanner;
				return true;
			}

			if (tag == "Widget")
			{
				// Widgets cycle: past the end the enumerator restarts from the first widget. With
				// an empty widget list Current stays unset after the second MoveNext, yet true is
				// still returned.
				if (!_widgetEnumerator.MoveNext())
				{
					_widgetEnumerator.Reset();
					_widgetEnumerator.MoveNext();
				}

				item = _widgetEnumerator.Current;
				return true;
			}

			// if there are some queue items take them
			if(_queueItems.Any())
			{
				item = _queueItems.First ();
				_queueItems.RemoveAt (0);
			} 
			// take item 
			else if(_itemsEnumerator.MoveNext())
			{
				item = _itemsEnumerator.Current;
			}
			// if there is not good items return false
			else
			{
				return false;
			}

			return true;
		}

		#endregion

	}
}
