/*
 * Builds an analytics event in the "Monetization" category from an ad request. It copies ad
 * network, inventory, device, ad unit, position, size, ShowAt and tag values into string
 * properties. Article details, when given, and the request's targeting parameters are merged into
 * the inherited Parameters dictionary. A key is added only when no key equal to it ignoring case
 * is already present. Equals and GetHashCode are overridden over these string properties.
 */
using System;
using Evtevel.Plugins.Ads.Models;

namespace Evtevel.Core.Events
{
	public class AppMonetizationEvent : AppEvent
	{
		/// <summary>
		/// adRequest and its Demand, AdUnit, Inventory, Device and AdUnitAttributes are
		/// dereferenced without checks, so each must be non-null. article may be null.
		/// </summary>
		public AppMonetizationEvent(EventNames eventName, Evtevel.Plugins.Ads.Models.AdRequest adRequest, Evtevel.Core.Models.Article article) : base(eventName, "Monetization")
		{
			AdNetwork = adRequest.Demand.Source;
			InvId = adRequest.AdUnit.Inventory.Id.ToString();
			DeviceId = adRequest.AdUnit.Device.Id.ToString();
			AdUnitId = adRequest.AdUnit.AdUnitAttributes.Id.ToString();
			AdLocation = adRequest.AdUnit.AdUnitAttributes.Position;
			// Width 320 and Height 50 give "320,50".
			Size = string.Format("{0},{1}", adRequest.AdUnit.AdUnitAttributes.Width, adRequest.AdUnit.AdUnitAttributes.Height);
			ShowAt = adRequest.AdUnit.AdUnitAttributes.ShowAt;
			Frequency = adRequest.AdUnit.AdUnitAttributes.ShowAt;
			AdTag = adRequest.Demand.Tag;

            // Keys already present keep their values. If "itemid" already exists, for example, the
            // article's Id is not added under "ItemId".
            if (article != null)
            {
                if (!Evtevel.Utils.DictionaryHelper.ContainsKeyIgnoreCase(Parameters, "ItemId"))
                    Parameters.Add("ItemId", article.Id);
                if (!Evtevel.Utils.DictionaryHelper.ContainsKeyIgnoreCase(Parameters, "ArticleTitle"))
                    Parameters.Add("ArticleTitle", article.Title);
                if (!Evtevel.Utils.DictionaryHelper.ContainsKeyIgnoreCase(Parameters, "AuthorName"))
                    Parameters.Add("AuthorName", article.Author);
                if (!Evtevel.Utils.DictionaryHelper.ContainsKeyIgnoreCase(Parameters, "Url"))
                    Parameters.Add("Url", article.ArticleRealUrl);
            }

            if (adRequest.TargetingParams != null)
            {
                // Null keys are skipped, and keys that already exist, including those just added
                // from the article, are not overwritten. Each value is stored through ToString.
                foreach (var kvp in adRequest.TargetingParams)
                {
                    if (kvp.Key != null && !Evtevel.Utils.DictionaryHelper.ContainsKeyIgnoreCase(Parameters, kvp.Key))
                    {
                        Parameters.Add(kvp.Key, kvp.Value.ToString());
                    }
                }
            }
		}

		public string AdNetwork { get; set; }

		public string InvId { get; set; }

		public string DeviceId { get; set; }

		public string AdUnitId { get; set; }

		public string AdLocation { get; set; }

		public string Size { get; set; }

		public string ShowAt { get; set; }

		public string Frequency { get; set; }

		public string AdTag { get; set; }

        public override bool Equals(object obj)
        {
            var other = obj as AppMonetizationEvent;
            if (other == null)
                return false;
            // Compares eight of the string properties with case-sensitive ordinal equality.
            var isequal = this.InvId.Equals(other.InvId) && this.DeviceId.Equals(other.DeviceId) && this.AdUnitId.Equals(other.AdUnitId) &&
                this.AdLocation.Equals(other.AdLocation) && this.Size.Equals(other.Size) && this.ShowAt.Equals(other.ShowAt)
                    && this.Frequency.Equals(other.Frequency) && this.AdTag.Equals(other.AdTag);
            return isequal;
        }

        public override int GetHashCode()
        {
            // XORs the hash codes of all nine string properties.
            return AdNetwork.GetHashCode() ^ InvId.GetHashCode() ^ DeviceId.GetHashCode() ^ AdUnitId.GetHashCode() ^ AdLocation.GetHashCode()
                   ^ Size.GetHashCode() ^ ShowAt.GetHashCode() ^ Frequency.GetHashCode() ^ AdTag.GetHashCode();
        }
	}
}
