using Evtevel.Core;

namespace Evtevel.Core.Services
{
	/// <summary>
	/// The account settings of the app (social keys, analytics, paywall, features), local first
	/// and refreshed from the server.
	/// </summary>
	public interface IAccountInfoService : IService
	{
		AccountInfo AccountInfo { get; }

		bool EnableGreyOut { get; }
	}
}
