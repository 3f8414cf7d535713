/*
 * Declares subscription billing: the current state, the available purchases and a settable
 * IsSubscribed flag. Async calls submit an iOS receipt or an Android token, or restore a
 * subscription by email, and each completes with a bool.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Evtevel.Core.Dtos;
using Evtevel.Core.Models;

namespace Evtevel.Core.Services
{
	public interface IInAppBillingService : IService
	{
		SubscriptionState Subscription { get; }
		List<Purchase> AvailablePurchase { get; }
		bool IsSubscribed { get; set; }
		Task<bool> SendReceiptDataIOS (string receipt, string email, string purchasedId);
		Task<bool> SendReceiptDataAndroid (string token, string packageName, string subscriptionId);

		Task<bool> RestoreSubscrition(string email);
	}


}
