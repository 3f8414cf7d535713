using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Evtevel.Core.Helper;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.Logger;

namespace Evtevel.Core.Services
{
	/// <summary>
	/// Keeps the data points of the device: the stored ones first, then the ones the data points
	/// server holds for the advertising id (through DataPointsClient), which are stored again.
	/// </summary>
	public class DataPointsService : IDataPointsService
	{
		private static readonly string ClassTagName = typeof(DataPointsService).Name;
		private static readonly ILog Logger = LogManager.GetLogger(ClassTagName);

		private readonly IServerService _serverService;
		private readonly IDataService _dataService;
		private readonly IDeviceInfo _deviceInfo;
		private readonly IConnectivityService _connectivity;

		private Dictionary<string, string> _dataPoints = new Dictionary<string, string>();

		public DataPointsService(IServerService serverService, IDataService dataService, IDeviceInfo deviceInfo, IConnectivityService connectivity)
		{
			_serverService = serverService;
			_dataService = dataService;
			_deviceInfo = deviceInfo;
			_connectivity = connectivity;
		}

		public bool IsInit { get; private set; }

		public async Task<bool> Init()
		{
			if (IsInit)
			{
				return true;
			}

			var local = _dataService.LoadLocalDataPoints();
			if (local != null)
			{
				_dataPoints = local;
			}

			await LoadRemoteDataPoints().ConfigureAwait(false);

			IsInit = true;
			return true;
		}

		public void PostInit()
		{
		}

		/// <summary>
		/// A copy of the current data points; empty when there are none.
		/// </summary>
		public Dictionary<string, string> GetDataPoints()
		{
			return new Dictionary<string, string>(_dataPoints);
		}

		private async Task<bool> LoadRemoteDataPoints()
		{
			try
			{
				if (!_connectivity.IsConnected || string.IsNullOrEmpty(_deviceInfo.ADID) || _serverService.ServersList == null)
				{
					return false;
				}

				var client = new DataPointsClient(_serverService.ServersList.GetDataPointsFrontUrl(), _deviceInfo.ADID);
				var remote = await client.GetDataPointsAsync().ConfigureAwait(false);
				if (remote == null)
				{
					return false;
				}

				_dataPoints = remote;
				_dataService.SaveDataPoints(remote);
				return true;
			}
			catch (Exception ex)
			{
				Logger.Error(ex, "LoadRemoteDataPoints");
			}
			return false;
		}
	}
}
