/*
 * Declares the ad service's contract: the ad configuration and units, handling of both ad events
 * and app events, banner lookup and creation per inventory slot, targeting updates from a channel
 * and article, and putting ads into HTML, template item lists and content containers.
 */
using System.Collections.Generic;
using Evtevel.Ads.Core;
using Evtevel.Ads.Core.Entities;
using Evtevel.Ads.Core.Objects;
using Evtevel.Ads.Core.WebProtocol;
using Evtevel.Core.Events;
using Evtevel.Core.Models;
using Evtevel.Plugins.Ads.Models;
using Synolor.Core.SynolorItems;
using Synolor.Core.Templates;

namespace Evtevel.Core.Services
{
	/// <summary>
	/// Ad configuration, banners, interstitials and in-content ads.
	/// </summary>
	public interface IAdsService : IService
	{
		AdsConfigurationObject AdsConfiguration { get; }

		List<AdUnitDto> AdUnits { get; }

		bool IsConsumerReady { get; set; }

		void HandleEvent(AdsEvent e, object param = null);

		/// <summary>
		/// Unlike the AdsEvent overload, param has no default here, so every caller must pass one,
		/// even if it is null.
		/// </summary>
		void HandleEvent(EventNames e, object param);

		AdUnitObject GetAdUnit(AdsInventory adsInventory);

		Dictionary<AdsInventory, Banner> GetMainCanvasBanners();

		void UpdateTargetingParams(string channelName, Article article);

		IAdView CreateBannerView(AdsInventory inventoryId, AdUnitObject adUnit);

		string ApplyIntextAds(string html);

		void ApplyItemsAds(List<ITemplateItem> itemsList);

		void ApplyContentAds(ISynolorItemContainer synolorItems);

		void StartCountEngagements();
	}
}
