/*
 * Builds the runtime view of an ad configuration from transfer objects: each AdUnitDto is resolved
 * against an AdsConfiguration into an AdUnitObject, and only fully resolved ones are kept. Each
 * tablet device then gets a house ad unit appended after the regular ones. The data points and
 * change time are stored as given and exposed through getter-only properties next to the unit
 * list.
 */
using System.Collections.Generic;
using Evtevel.Ads.Core.Entities;
using System;
using Evtevel.Ads.Core.WebProtocol;
using Evtevel.Ads.Core.Relations;

namespace Evtevel.Ads.Core.Objects
{
	public class AdsConfigurationObject
	{
		private List<AdUnitObject> _adUnitObjects;

		private DateTime _timeChanged;

		private List<DataPointDto> _dataPoints;
		
		public AdsConfigurationObject ()
		{
			this._adUnitObjects = new List<AdUnitObject> ();
			// An empty configuration stamps the current local time as its change time.
			this._timeChanged = DateTime.Now;
			_dataPoints = new List<DataPointDto>();
		} 
		
		public AdsConfigurationObject( List<AdUnitDto> adUnits, List<DataPointDto> dataPointsDtos, DateTime timeChanged, AdsConfiguration config ) 
		{
			this._timeChanged = timeChanged;
			this._adUnitObjects = new List<AdUnitObject>();
			// The list reference is stored as passed, so the caller's list and DataPoints are the
			// same object.
			_dataPoints = dataPointsDtos;
			foreach (AdUnitDto unitDto in adUnits) {
				AdUnitObject unitObj = new AdUnitObject(unitDto, config);
				// A unit is dropped when its device or inventory did not resolve or it has no
				// demands; a unit with 0 demands is skipped even if it resolved.
				if(unitObj.Device != null && unitObj.Inventory != null && unitObj.Demands.Count > 0)
					this.AdUnitObjects.Add(unitObj);
			}

			// Runs after the loop so house units come after the regular units in the list.
			AddSectionBanners(adUnits, config);
		}
		
		public List<AdUnitObject> AdUnitObjects
		{
			get{ return this._adUnitObjects; }
		}

		public List<DataPointDto> DataPoints
		{
			get { return _dataPoints; }
		}

		public DateTime TimeChanged
		{
			get{ return this._timeChanged; }
		}
		
		public override string ToString ()
		{
			return string.Format ("[AdsConfigurationObject: {0} AdUnitObjects, TimeChanged={1}]", this.AdUnitObjects.Count, this.TimeChanged);
		}

		private void AddSectionBanners(List<AdUnitDto> adUnits, AdsConfiguration config)
		{
			foreach (Device device in config.Devices ) {
				// Only devices whose Type is exactly "Tablet" get a house unit; phones and other
				// types are skipped.
				if(device.Type != "Tablet") continue;
				AdUnitObject unitObj = AdUnitObject.CreateHouseAdUnit(device, config);
				// CreateHouseAdUnit can return null, and then nothing is added for that device.
				if(unitObj == null) continue;
				AdUnitObjects.Add(unitObj);
			}
		}
	}
}
