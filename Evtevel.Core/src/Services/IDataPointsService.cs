using System.Collections.Generic;

namespace Evtevel.Core.Services
{
	/// <summary>
	/// The audience data points (age, gender...) of this device, used for ad targeting.
	/// </summary>
	public interface IDataPointsService : IService
	{
		Dictionary<string, string> GetDataPoints();
	}
}
