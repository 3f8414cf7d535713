/*
 * Paywall SDK that allows everything: Init succeeds for any zone, IsAuthorized and
 * IsThereTicksLeft are true, and TickContent does nothing.
 */
namespace Evtevel.Plugin.Paywall
{
	public class MockPressPlusSdk : IPressPlusSDK
	{
		public MockPressPlusSdk()
		{
		}

		#region IPressPlusSDK implementation

		public bool Init (string zoneId)
		{
			return true;
		}

		public void TickContent (string cId)
		{
		}

		public bool IsAuthorized {
			get {
				return true;
			}
		}

		#endregion

		public bool IsThereTicksLeft()
		{
			return true;
		}
	}
}
