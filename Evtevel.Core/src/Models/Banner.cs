using Evtevel.Plugins.Ads.Models;
using Synolor.Core.Attributes;
using Synolor.Core.Templates;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Evtevel.Core.Models
{
	using Evtevel.Core.Services;

	/// <summary>
	/// Wrapper for any type of banner object/view.
	/// </summary>
	public class Banner : ITemplateItem, IDisposable
	{
		private readonly IAdsService _adsService;
		private readonly Ads.Core.AdsInventory _inventory;
		private readonly Ads.Core.Objects.AdUnitObject _adUnit;

		private IAdView _banner;
			
		/// <summary>
		/// The ad unit is looked up from the service at construction; it may be null, which
		/// HasAdUnitFromInventory reports.
		/// </summary>
		public Banner(IAdsService adsService, Ads.Core.AdsInventory inventory)
		{
			_adsService = adsService;
			_inventory = inventory;
			_adUnit = _adsService.GetAdUnit(inventory);
		}

		public Banner(IAdsService adsService, Ads.Core.Objects.AdUnitObject adUnit, Ads.Core.AdsInventory inventory)
		{
			_adsService = adsService;
			_inventory = inventory;
			_adUnit = adUnit;
		}

		#region ITemplateItem implementation

		public List<string> Tags
		{
			get
			{
				// A new list is returned on each call; the supplier serves this item for the "Ad"
				// tag.
				return new List<string> {"Ad"};
			}
		}

		#endregion

		public Evtevel.Ads.Core.Objects.AdUnitObject AdUnit
		{
			get
			{
				return _adUnit;
			}
		}

		/// <summary>
		/// Gets the adView object asynchronously.
		/// </summary>
		public async Task<IAdView> GetBannerView(AdsAttributes adsItemAttributes)
		{
			// Runs the creation on a pool thread; every call creates a new view and overwrites the
			// cached one.
			var res = await Task.Run(() => RequestBanner());
			return res;
		}

		/// <summary>
		/// A blocking method for AOL api. Added in order to fix uwp running with tasks.
		/// </summary>
		public object GetBannerView()
		{
			return RequestBanner();
		}

		/// <summary>
		/// Returns securely Banner object
		/// </summary>
		/// <returns>The banner view.</returns>
		public IAdView BannerView	
		{
			get
			{
				// Created once on first read and reused until Dispose clears it.
				_banner = _banner ?? RequestBanner();
		
				return _banner;
			}
		}

		public bool HasAdUnitFromInventory()
		{
			return _adUnit != null;
		}

		#region private helper methods

		/// <summary>
		/// Creates the banner object using <see cref="AdUnit"/> object stored here.
		/// </summary>
		/// <returns>The banner.</returns>
		private IAdView RequestBanner()
		{
			// Without an ads service no view is created and null is returned.
			_banner = _adsService != null ? _adsService.CreateBannerView(_inventory, _adUnit) : null;
			return _banner;
		}

		#endregion

		public override string ToString()
		{
			if (_adUnit != null)
			{
				return this._adUnit.ToString() + ", Is Banner Generated Already:" + (this._banner != null);
			}
			else
			{
				return "Empty banner";
			}
		}

		#region IDisposable implementation

		/// <summary>
		/// Dispose this instance and release resources, including Ad banner.
		/// </summary>
		public void Dispose()
		{
			// After disposal, reading BannerView creates a fresh view.
			if (_banner != null)
			{
				_banner.Dispose();
				_banner = null;
			} 
		}

		#endregion

	}

}
