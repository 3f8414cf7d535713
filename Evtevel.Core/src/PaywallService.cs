using System.Threading.Tasks;
using Cirrious.MvvmCross.Plugins.Messenger;
using Evtevel.Core.Messages;
using Evtevel.Core.Services;
using Evtevel.Core.ViewModels;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.Logger;
using Evtevel.Plugin.Paywall;

namespace Evtevel.Core
{
	/// <summary>
	/// The metered paywall on the PressPlus SDK. It is on only when the account turns PaywallPlus
	/// on and the SDK accepts the zone of this platform; while it is off, reads are free.
	/// </summary>
	public class PaywallService : IPaywallService
	{
		private static readonly string ClassTagName = typeof(PaywallService).Name;
		private static readonly ILog Logger = LogManager.GetLogger(ClassTagName);

		private readonly IPressPlusSDK _pressPlus;
		private readonly IAccountInfoService _accountInfoService;
		private readonly IDeviceInfo _deviceInfo;
		private readonly IMvxMessenger _messenger;

		private bool _isPaywallOn;

		public PaywallService(IPressPlusSDK pressPlus, IAccountInfoService accountInfoService, IDeviceInfo deviceInfo, IMvxMessenger messenger)
		{
			_pressPlus = pressPlus;
			_accountInfoService = accountInfoService;
			_deviceInfo = deviceInfo;
			_messenger = messenger;
		}

		public bool IsInit { get; private set; }

		public async Task<bool> Init()
		{
			if (IsInit)
			{
				return true;
			}

			var accountInfo = _accountInfoService.AccountInfo;
			if (_pressPlus != null && accountInfo != null && accountInfo.PaywallPlusOn)
			{
				_isPaywallOn = _pressPlus.Init(GetZone(accountInfo));
				Logger.Info("PressPlus paywall on: " + _isPaywallOn);
			}

			IsInit = true;
			return true;
		}

		public void PostInit()
		{
		}

		public bool IsTicksLeft()
		{
			if (!_isPaywallOn)
			{
				return true;
			}
			return _pressPlus.IsThereTicksLeft();
		}

		public void TickContent(ActiveArticle article)
		{
			if (!_isPaywallOn || article == null || article.TheItem == null)
			{
				return;
			}
			_pressPlus.TickContent(article.TheItem.Id);
		}

		/// <summary>
		/// The user left the paywall screens without subscribing; the reading pane goes back.
		/// </summary>
		public void CancelPressPlus()
		{
			_messenger.Publish(new PressPlusCanceledMessage(this));
		}

		private string GetZone(AccountInfo accountInfo)
		{
			switch (_deviceInfo.DeviceOs)
			{
				case DeviceOS.Android:
					return accountInfo.PaywallPlusZoneAndroid;
				case DeviceOS.iOS:
					return accountInfo.PaywallPlusZoneIos;
				default:
					return accountInfo.PaywallPlusZoneWeb;
			}
		}
	}
}
