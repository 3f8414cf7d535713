using System;
using Evtevel.Plugin.Logger;

namespace Evtevel.Plugin.Droid
{
	/// <summary>
	/// The app's comScore switch on Android. InitwithKey keeps the customer id (c2) and the
	/// publisher secret and marks measurement as on; TurnOFF clears them. Nothing leaves the
	/// device: every change is written to the log.
	/// </summary>
	public class ComScoreSDK : IComScore
	{
		private static readonly ILog Logger = LogManager.GetLogger ("ComScoreSDK");

		private readonly object _sync = new object ();

		public ComScoreSDK ()
		{
		}

		/// <summary>
		/// The customer id (c2) given to the last successful InitwithKey; null while off.
		/// </summary>
		public string CustomerC2 { get; private set; }

		/// <summary>
		/// The publisher secret given to the last successful InitwithKey; null while off.
		/// </summary>
		public string PublisherSecret { get; private set; }

		/// <summary>
		/// True between a successful InitwithKey and the next TurnOFF.
		/// </summary>
		public bool IsOn { get; private set; }

		/// <summary>
		/// Turns measurement on with the given ids. An empty customer id or secret is refused and
		/// the previous state is kept.
		/// </summary>
		public void InitwithKey (string c2, string publisherKey)
		{
			if (string.IsNullOrEmpty (c2) || string.IsNullOrEmpty (publisherKey))
			{
				Logger.Warn ("comScore not started: the customer id or the publisher secret is empty", "InitwithKey");
				return;
			}

			lock (_sync)
			{
				CustomerC2 = c2;
				PublisherSecret = publisherKey;
				IsOn = true;
			}
			Logger.Info ("comScore started for customer " + c2, "InitwithKey");
		}

		/// <summary>
		/// Turns measurement off and forgets the ids. Calling it while off only logs.
		/// </summary>
		public void TurnOFF ()
		{
			bool wasOn;
			lock (_sync)
			{
				wasOn = IsOn;
				IsOn = false;
				CustomerC2 = null;
				PublisherSecret = null;
			}
			Logger.Info (wasOn ? "comScore stopped" : "comScore was not running", "TurnOFF");
		}
	}
}
