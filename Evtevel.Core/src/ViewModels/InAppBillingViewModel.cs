/*
 * Drives the purchase screen. Init records which item is being unlocked and subscribes to receipt
 * and restart messages. GetSubscriptions resolves the billing service and copies the available
 * purchase names and IDs. The send and restore commands pass receipt data to that service.
 * OpenPremiumContent then either opens the article or publishes a permission change, and closes
 * the screen. GetSubscriptions must run before the other commands, because _billingService is only
 * assigned there.
 */
using System.Collections.Generic;
using System.Linq;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.ViewModels;
using Evtevel.Core.Dtos;
using Evtevel.Core.Events;
using Evtevel.Core.Messages;
using Evtevel.Core.Services;
using Evtevel.Plugin.Logger;

namespace Evtevel.Core.ViewModels
{
    public class InAppBillingViewModel : MvxViewModel
    {
        /// <summary>
        /// The navigation parameters of the purchase screen; the property names are Init's
        /// parameter names.
        /// </summary>
        public class InAppBillingHelper
        {
            public InAppBillingHelper(int itemId, bool isMarketplaceItem)
            {
                // Stored as a string because Init receives itemId as a string.
                this.itemId = itemId.ToString();
                this.isMarketplaceItem = isMarketplaceItem;
            }

            public string itemId { get; set; }

            public bool isMarketplaceItem { get; set; }
        }

        private static readonly ILog Logger = LogManager.GetLogger("INAPP-BILLING-VIEW-MODEL");

        /// <summary>
        /// Commands write this field directly to reset it to false without raising PropertyChanged.
        /// Only the property setter notifies the view.
        /// </summary>
        bool _serverReceivedReceipt;
        string _error;
        string _itemId;
        bool _isMarketplaceItem;
        IInAppBillingService _billingService;

        MvxCommand _getSubscriptionsCommand;
        MvxCommand _sendReceiptDataIOSCommand;
        MvxCommand _sendReceiptDataAndroidCommand;
        MvxCommand _restoreSubscriptionIOSCommand;
        MvxCommand _openPremiumContentCommand;

        IMvxMessenger _messenger;
        /// <summary>
        /// MvvmCross messenger subscriptions stay alive only while their tokens are referenced, so
        /// the tokens are held here for the view model's lifetime.
        /// </summary>
        List<MvxSubscriptionToken> _messageTokens;

        public InAppBillingViewModel()
        {
        }

        public List<string> SubscriptionsIDs { get; set; }
        public List<string> SubscriptionsNames { get; set; }
        public bool SuccesSubscription { get; set; }
        public string SubscriptionId { get; set; }
        public string TransactionReceipt { get; set; }
        public string UserEmail { get; set; }
        public string Token { get; set; }
        public string PackageName { get; set; }

        public bool ServerReceivedReceipt
        {
            get
            {
                return _serverReceivedReceipt;
            }
            private set
            {
                // Skips the notification when the value does not change, so bindings only react to
                // real transitions.
                if (_serverReceivedReceipt == value)
                    return;

                _serverReceivedReceipt = value;
                RaisePropertyChanged(() => ServerReceivedReceipt);
            }
        }

        public string Error
        {
            get
            {
                return _error;
            }
            set
            {
                if (_error == value)
                    return;

                _error = value;

                // Only non-empty errors notify the view. Setting null or "" updates the field
                // without telling bindings.
                if (!string.IsNullOrEmpty(_error))
                    RaisePropertyChanged(() => Error);
            }
        }

        /// <summary>
        /// Resets all purchase state and builds a new token list on each call. Any tokens held from
        /// an earlier call are no longer referenced.
        /// </summary>
        public void Init(string itemId, bool isMarketplaceItem = false)
        {
            _itemId = itemId;
            _isMarketplaceItem = isMarketplaceItem;

            SubscriptionsNames = new List<string>();
            SubscriptionsIDs = new List<string>();
            UserEmail = string.Empty;
            SuccesSubscription = false;
            // Set through the field, so bindings get no change notification.
            _serverReceivedReceipt = false;

            _messenger = Mvx.Resolve<IMvxMessenger>();
            _messageTokens = new List<MvxSubscriptionToken>();

            // Delivered on the main thread, so the property changes raised in
            // OnServerReceivedReceipt reach the UI on that thread.
            var successMessageToken = _messenger.SubscribeOnMainThread<SubscriptionReceiptRecieved>(OnServerReceivedReceipt);
            _messageTokens.Add(successMessageToken);

            // A restart closes the screen no matter which thread publishes it.
            var closeMessageToken = _messenger.SubscribeOnThreadPoolThread<RestartAppMessage>(OnCloseMessageReceived);
            _messageTokens.Add(closeMessageToken);
        }

        private void OnCloseMessageReceived(RestartAppMessage msg)
        {
            Close(this);
        }

        public void DoGoBack()
        {
            Close(this);
        }

        public IMvxCommand GetSubscriptions
        {
            get
            {
                // The command is created on first read and the same instance is returned after
                // that. The other command properties follow the same pattern.
                _getSubscriptionsCommand = _getSubscriptionsCommand ?? new MvxCommand(() => { ExecuteGetSubscriptionsCommand(); });
                return _getSubscriptionsCommand;
            }
        }

        public IMvxCommand SendReceiptDataIOS
        {
            get
            {
                _sendReceiptDataIOSCommand = _sendReceiptDataIOSCommand ?? new MvxCommand(() => { ExecuteSendReceiptDataIOSCommand(); });
                return _sendReceiptDataIOSCommand;
            }
        }

        public IMvxCommand SendReceiptDataAndroid
        {
            get
            {
                _sendReceiptDataAndroidCommand = _sendReceiptDataAndroidCommand ?? new MvxCommand(() => { ExecuteSendReceiptDataAndroidCommand(); });
                return _sendReceiptDataAndroidCommand;
            }
        }

        public IMvxCommand RestoreSubscriptionIOS
        {
            get
            {
                _restoreSubscriptionIOSCommand = _restoreSubscriptionIOSCommand ?? new MvxCommand(() => { ExecuteRestoreSubscriptionIOSCommand(); });
                return _restoreSubscriptionIOSCommand;
            }
        }

        public IMvxCommand OpenPremiumContent
        {
            get
            {
                // CanExecute reads _billingService.IsSubscribed, so GetSubscriptions must have run
                // before the view queries it.
                _openPremiumContentCommand = _openPremiumContentCommand ?? new MvxCommand(() => { ExecuteOpenPremiumContentCommand(); }, () => { return CanExecuteOpenPremiumCommand(); });

                return _openPremiumContentCommand;
            }
        }

        private void ExecuteGetSubscriptionsCommand()
        {
            // Every later command reads this field.
            _billingService = Mvx.Resolve<IInAppBillingService>();

            if (_billingService.AvailablePurchase != null)
            {
                // Both projections walk the same sequence in the same order, so
                // SubscriptionsNames[i] and SubscriptionsIDs[i] describe the same purchase.
                SubscriptionsNames = _billingService.AvailablePurchase.Select(p => p.Name).ToList();
                SubscriptionsIDs = _billingService.AvailablePurchase.Select(p => p.Id).ToList();
            }
        }

        private void ExecuteSendReceiptDataIOSCommand()
        {
            // ServerReceivedReceipt becomes true only later, when the SubscriptionReceiptRecieved
            // message arrives.
            _serverReceivedReceipt = false;
            var success = this._billingService.SendReceiptDataIOS(TransactionReceipt, UserEmail, SubscriptionId);
        }

        private void ExecuteRestoreSubscriptionIOSCommand()
        {
            _serverReceivedReceipt = false;
            // .Result blocks until the restore task finishes. Its boolean then goes through the
            // setter, which notifies the view.
            ServerReceivedReceipt = this._billingService.RestoreSubscrition(UserEmail).Result;
        }

        private void ExecuteSendReceiptDataAndroidCommand()
        {
            _serverReceivedReceipt = false;
            // The outcome comes back through the SubscriptionReceiptRecieved message rather than a
            // return value.
            this._billingService.SendReceiptDataAndroid(this.Token, this.PackageName, this.SubscriptionId);
        }

        private void OnServerReceivedReceipt(SubscriptionReceiptRecieved obj)
        {
            // Error is set first, so any handler reacting to ServerReceivedReceipt already sees
            // the error text.
            Error = obj.Error;
            ServerReceivedReceipt = true;
        }

        private bool CanExecuteOpenPremiumCommand()
        {
            return this._billingService.IsSubscribed;
        }

        private void ExecuteOpenPremiumContentCommand()
        {
            // A regular item opens ReadingPaneViewModel on the article. A marketplace item
            // publishes MarketplaceItemPermissionChanged for other listeners instead.
            if (!_isMarketplaceItem)
            {
                ShowViewModel<ReadingPaneViewModel>(new
                {
                    articleId = _itemId,
                    origin = ArticleOrigin.MainCanvas,
                });
            }
            else
            {
                _messenger.Publish(new MarketplaceItemPermissionChanged(this, _itemId));
            }

            // Runs after either branch, so the purchase screen always closes once premium content
            // is opened.
            Close(this);
        }
    }
}
