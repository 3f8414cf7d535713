/*
 * Declares a service that subscribes to events and turns each of three third-party SDKs on or off
 * through its own bool method.
 */
namespace Evtevel.Core.Services
{
	public interface IThirdPartySDKPasiveActivationService : IService
	{
		void SubscribeToEvents();

		void TurnOnOffComScore(bool comScoreOnNewValue);

		void TurnOnOffPlacer(bool placerOnNewValue);

		void TurnOnOffPersona(bool personaOnNewValue);
	}
}
