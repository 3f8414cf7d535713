/*
 * Keeps the comScore, Placer and PersonaGraph SDKs in step with the account info. Init subscribes
 * to account info messages and applies the current info once. After that, each message applies it
 * again on a thread-pool thread. Each TurnOnOff method resolves its SDK from the Mvx container and
 * then either starts the SDK with keys from the account info or turns it off. It records the
 * applied state in a nullable flag, so a repeated value is skipped.
 */
using System;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using Evtevel.Core.Messages;
using Evtevel.Plugin;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.Logger;

namespace Evtevel.Core.Services
{
	/// <summary>
	/// Turns the passive third-party SDKs (comScore, Placer, PersonaGraph) on or off as the
	/// account information says; an SDK that is not registered is left alone.
	/// </summary>
	public class ThirdPartySDKPasiveActivationService : IThirdPartySDKPasiveActivationService
	{
		private static readonly string ClassTagName = typeof(ThirdPartySDKPasiveActivationService).Name;
		private static readonly ILog Logger = LogManager.GetLogger(ClassTagName);

		private readonly IAccountInfoService _accountInfoService;
		private readonly IMvxMessenger _messenger;
		private readonly IDeviceInfo _deviceInfo;

		private MvxSubscriptionToken _accountInfoToken;
		/// <summary>
		/// Null means nothing has been applied yet, so the first call always gets past the equality
		/// check. A flag is set only after its SDK call succeeds, so an SDK that is unresolved or
		/// throws is tried again on the next call.
		/// </summary>
		private bool? _comScoreOn;
		private bool? _placerOn;
		private bool? _personaOn;

		public ThirdPartySDKPasiveActivationService(IAccountInfoService accountInfoService, IMvxMessenger messenger, IDeviceInfo deviceInfo)
		{
			_accountInfoService = accountInfoService;
			_messenger = messenger;
			_deviceInfo = deviceInfo;
		}

		public bool IsInit { get; private set; }

		public async Task<bool> Init()
		{
			// This guard runs the subscription and the first apply only once, however many times
			// Init is called.
			if (IsInit)
			{
				return true;
			}
			SubscribeToEvents();
			ApplyAccountInfo();
			IsInit = true;
			return true;
		}

		public void PostInit()
		{
		}

		public void SubscribeToEvents()
		{
			// A token that is already held blocks a second subscription, so each message triggers
			// ApplyAccountInfo once.
			if (_accountInfoToken == null && _messenger != null)
			{
				_accountInfoToken = _messenger.SubscribeOnThreadPoolThread<AccountInfoManagementMessage>(msg => ApplyAccountInfo());
			}
		}

		public void TurnOnOffComScore(bool comScoreOnNewValue)
		{
			if (_comScoreOn == comScoreOnNewValue)
			{
				return;
			}
			IComScore comScore;
			if (!Mvx.TryResolve<IComScore>(out comScore) || comScore == null)
			{
				return;
			}
			var accountInfo = _accountInfoService.AccountInfo;
			try
			{
				if (comScoreOnNewValue && accountInfo != null)
				{
					comScore.InitwithKey(accountInfo.ComscoreCustomerId, accountInfo.ComscoreSecretKey);
				}
				else
				{
					comScore.TurnOFF();
				}
				_comScoreOn = comScoreOnNewValue;
			}
			catch (Exception ex)
			{
				Logger.Error(ex, "TurnOnOffComScore");
			}
		}

		public void TurnOnOffPlacer(bool placerOnNewValue)
		{
			if (_placerOn == placerOnNewValue)
			{
				return;
			}
			IPlacer placer;
			if (!Mvx.TryResolve<IPlacer>(out placer) || placer == null)
			{
				return;
			}
			var accountInfo = _accountInfoService.AccountInfo;
			try
			{
				if (placerOnNewValue && accountInfo != null)
				{
					placer.InitwithKey(accountInfo.PlacerAccountId);
					// Placer gets the device's advertising id as its user id after it starts.
					placer.SetUserID(_deviceInfo.ADID);
				}
				else
				{
					placer.TurnOFF();
				}
				_placerOn = placerOnNewValue;
			}
			catch (Exception ex)
			{
				Logger.Error(ex, "TurnOnOffPlacer");
			}
		}

		public void TurnOnOffPersona(bool personaOnNewValue)
		{
			if (_personaOn == personaOnNewValue)
			{
				return;
			}
			IPersonaGraph personaGraph;
			if (!Mvx.TryResolve<IPersonaGraph>(out personaGraph) || personaGraph == null)
			{
				return;
			}
			var accountInfo = _accountInfoService.AccountInfo;
			try
			{
				if (personaOnNewValue && accountInfo != null)
				{
					// An iOS device gets the iOS key, and any other device OS gets the Android
					// key.
					var key = _deviceInfo.DeviceOs == DeviceOS.iOS ? accountInfo.PersonaGraphIosKey : accountInfo.PersonaGraphAndroidKey;
					personaGraph.InitwithKey(key, _deviceInfo.ADID);
				}
				else
				{
					personaGraph.TurnOFF();
				}
				_personaOn = personaOnNewValue;
			}
			catch (Exception ex)
			{
				Logger.Error(ex, "TurnOnOffPersona");
			}
		}

		private void ApplyAccountInfo()
		{
			var accountInfo = _accountInfoService.AccountInfo;
			// With no account info yet, nothing changes and all three flags keep their values; a
			// later AccountInfoManagementMessage applies the info then.
			if (accountInfo == null)
			{
				return;
			}
			TurnOnOffComScore(accountInfo.ComscoreOn);
			TurnOnOffPlacer(accountInfo.PlacerOn);
			TurnOnOffPersona(accountInfo.PersonaGraphOn);
		}
	}
}
