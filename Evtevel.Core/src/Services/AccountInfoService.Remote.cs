using System;
using System.Threading.Tasks;
using Evtevel.Core.Dtos;
using Evtevel.Core.Messages;
using Evtevel.Plugin.Logger;

namespace Evtevel.Core.Services
{
	public partial class AccountInfoService
	{
		/// <summary>
		/// Fetches the account information from the server, like the other management fetches:
		/// an unchanged UniqueId is a success with nothing to do; a new one is stored, applied and
		/// announced with an AccountInfoManagementMessage.
		/// </summary>
		async Task<bool> InitRemoteAccountInfo()
		{
			using (_profiler.Profile(Logger, null, "InitRemoteAccountInfo"))
			{
				try
				{
					var accountInformationDto = await _restService
						.GetAsyncJsonP<GetAccountInformationDto>(_serverService.AccountInfoUri)
						.ConfigureAwait(false);

					if (accountInformationDto == null || accountInformationDto.Data == null)
					{
						return false;
					}

					if (_accountInfo != null && accountInformationDto.UniqueId == _lastAccountInfoManagementMessageId)
					{
						return true;
					}

					_lastAccountInfoManagementMessageId = accountInformationDto.UniqueId;

					var accountInfo = ExtractAccountInfo(accountInformationDto);
					_accountInfo = accountInfo;
					_dataService.SaveAccountInfoManagementData(accountInfo);

					HandleRecievedAccountInfo(accountInfo);

					_messenger.Publish(new AccountInfoManagementMessage(this));
					return true;
				}
				catch (Exception ex)
				{
					Logger.Error(ex, "InitRemoteAccountInfo");
				}

				return false;
			}
		}
	}
}
