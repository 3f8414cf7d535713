using Cirrious.MvvmCross.Plugins.Network.Reachability;

namespace Evtevel.Plugin.Network
{
	/// <summary>
	/// Always reports a host as reachable, so callers never take their offline path through this
	/// service.
	/// </summary>
	public class DefaultReachabilityService : IMvxReachability
	{
		public DefaultReachabilityService()
		{
		}

		/// <summary>
		/// Returns true if a host is available.
		/// </summary>
		/// <param name="host">Host.</param>
		/// <returns>True, if host is available, otherwise false.</returns>
		public bool IsHostReachable(string host)
		{
			return true;
		}
	}
}
