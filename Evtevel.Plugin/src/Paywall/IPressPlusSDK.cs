/*
 * Declares a paywall client: zone initialization, content ticking, a remaining-tick check and
 * authorization state.
 */
namespace Evtevel.Plugin.Paywall
{
	public interface IPressPlusSDK
	{
		bool Init (string zoneId);
		void TickContent (string cId);
		bool IsThereTicksLeft ();
		bool IsAuthorized {get;}
	}
}
