/*
 * Billing that reports itself initialised and grants access to every channel id, whatever is
 * passed.
 */
namespace Evtevel.Plugin
{
	public class MockInAppBilling : InAppBilling
	{
		public MockInAppBilling()
		{
		}

		#region InAppBilling implementation

		public bool IsInit()
		{
			return true;
		}

		public bool HaveAccesForChannel(string channelId)
		{
			return true;
		}

		#endregion
	}
}
