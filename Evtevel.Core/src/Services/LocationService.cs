using System;
using System.Threading.Tasks;
using Cirrious.MvvmCross.Plugins.Location;
using Evtevel.Plugin.Logger;

namespace Evtevel.Core.Services
{
	/// <summary>
	/// Follows the device position through the location watcher; the last position is kept in
	/// Lat/Lng and each fix is logged as a location event. IsInit is set by the first fix.
	/// </summary>
	public class LocationService : ILocationService
	{
		private static readonly string ClassTagName = typeof(LocationService).Name;
		private static readonly ILog Logger = LogManager.GetLogger(ClassTagName);

		private readonly IMvxLocationWatcher _locationWatcher;
		private readonly IEventCollectionService _eventsService;

		public LocationService(IMvxLocationWatcher locationWatcher, IEventCollectionService eventsService)
		{
			_locationWatcher = locationWatcher;
			_eventsService = eventsService;
		}

		public double Lat { get; set; }

		public double Lng { get; set; }

		public bool IsInit { get; private set; }

		public async Task<bool> Init()
		{
			try
			{
				if (_locationWatcher != null && !_locationWatcher.Started)
				{
					_locationWatcher.Start(new MvxLocationOptions(), OnLocation, OnLocationError);
				}
			}
			catch (Exception ex)
			{
				Logger.Error(ex, "Init");
			}
			return true;
		}

		public void PostInit()
		{
		}

		private void OnLocation(MvxGeoLocation location)
		{
			if (location == null || location.Coordinates == null)
			{
				return;
			}
			Lat = location.Coordinates.Latitude;
			Lng = location.Coordinates.Longitude;
			IsInit = true;
			_eventsService.LogLocationEvent(location);
		}

		private void OnLocationError(MvxLocationError error)
		{
			Logger.Error("Location error: " + (error == null ? string.Empty : error.Code.ToString()), "OnLocationError");
		}
	}
}
