/*
 * Builds an ads configuration from the data held by an AdsDb, assigning its providers, inventories
 * and devices to a new AdsConfiguration.
 */
using Evtevel.Ads.Core;
using Evtevel.Ads.Core.Entities;

namespace Evtevel.Ads.Core {
	public class AdsDbService {
		private AdsDb _db;

		public AdsDbService(AdsDb db) {
			_db = db;
		}

		/// <summary>
		/// Each call creates a new AdsConfiguration instance.
		/// </summary>
		public AdsConfiguration GetAdsConfiguration() {
			AdsConfiguration config = new AdsConfiguration();

			config.Providers = _db.Providers;
			config.Inventories = _db.Inventories;
			config.Devices = _db.Devices;

			return config;
		}

		public AdsConfiguration GetAdsConfiguration(string appId) {
			return GetAdsConfiguration();
		}
	}
}
