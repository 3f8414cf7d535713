/*
 * Declares push registration: a settable PNS token, a tag list, async register and unregister
 * calls, and a tag update that completes with a bool.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Evtevel.Core.Services
{
	public interface IPushNotificationService : IService
	{
		string PnsHandleToken { get; set; }

		List<string> Tags { get; }

		Task RegisterAsync ();

		Task UnRegisterAsync ();

		Task<bool> UpdateTags();
	}
}
