using System;
using Evtevel.Plugin.Logger;

namespace Evtevel.Plugin.Droid
{
	/// <summary>
	/// The app's PersonaGraph switch on Android. InitwithKey keeps the app key and the user's
	/// advertising id and marks profiling as on; TurnOFF clears them. Nothing leaves the device:
	/// every change is written to the log.
	/// </summary>
	public class PersonaGraph : IPersonaGraph
	{
		private static readonly ILog Logger = LogManager.GetLogger ("PersonaGraph");

		private readonly object _sync = new object ();

		public PersonaGraph ()
		{
		}

		/// <summary>
		/// The key given to the last successful InitwithKey; null while off.
		/// </summary>
		public string Key { get; private set; }

		/// <summary>
		/// The advertising id given to the last successful InitwithKey; null while off or when
		/// none was given.
		/// </summary>
		public string UserADID { get; private set; }

		/// <summary>
		/// True between a successful InitwithKey and the next TurnOFF.
		/// </summary>
		public bool IsOn { get; private set; }

		/// <summary>
		/// Turns profiling on. An empty key is refused and the previous state is kept; an empty
		/// advertising id is accepted (the device may not have one yet) and kept as null.
		/// </summary>
		public void InitwithKey (string key, string userADID)
		{
			if (string.IsNullOrEmpty (key))
			{
				Logger.Warn ("PersonaGraph not started: the key is empty", "InitwithKey");
				return;
			}

			lock (_sync)
			{
				Key = key;
				UserADID = string.IsNullOrEmpty (userADID) ? null : userADID;
				IsOn = true;
			}
			Logger.Info (UserADID == null ? "PersonaGraph started without an advertising id" : "PersonaGraph started", "InitwithKey");
		}

		/// <summary>
		/// Turns profiling off and forgets the key and the advertising id. Calling it while off
		/// only logs.
		/// </summary>
		public void TurnOFF ()
		{
			bool wasOn;
			lock (_sync)
			{
				wasOn = IsOn;
				IsOn = false;
				Key = null;
				UserADID = null;
			}
			Logger.Info (wasOn ? "PersonaGraph stopped" : "PersonaGraph was not running", "TurnOFF");
		}
	}
}
