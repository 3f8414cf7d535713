/*
 * Backs the analytics consent screen. Init sets the IsApproved switch to the inverse of the event
 * collection service's OptOut flag, and the view binds that switch and the static texts.
 * GoBackCommand writes the choice back and then closes. A RestartAppMessage closes the screen from
 * a thread-pool thread without saving.
 */
using System;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.CrossCore;
using Evtevel.Core.Messages;
using Evtevel.Core.Services;
using Evtevel.Core.Events;

namespace Evtevel.Core
{
    public class AnalyticsViewModel : MvxViewModel
	{
		private MvxTrackingCommand _goBackCommand = null;
		private IEventCollectionService _eventCollectionService;
		private MvxSubscriptionToken _closeMessageToken;
        private bool _isApproved;

		public AnalyticsViewModel (IEventCollectionService eventCollectionService)
        {
			_eventCollectionService = eventCollectionService;
            // The token is held in a field because MvvmCross messenger subscriptions are weak by
            // default and would end once the token was collected.
            _closeMessageToken = Mvx.Resolve<IMvxMessenger>().SubscribeOnThreadPoolThread<RestartAppMessage>(OnCloseMessageReceived);
        }

        public bool IsApproved
        {
            get { return _isApproved; }
            set { _isApproved = value; RaisePropertyChanged(() => IsApproved); }
        }

        public String TITLE { get { return "App Analytics Data Collection"; } }
        public String TEXT { get { return "Your experience with our product is very important to us. We therefore make an effort to improve our products so they are better suited for your personal preferences. In order to to do so, we collect general data about your usage within the app, such as your preferred channels, articles, writers etc.\r\n\n"
            + "This data collection is anonymous, it does not breach the Privacy agreement, and is NOT public."; } }
        public String APPROVED_TEXT { get { return "I approve collecting general usage data from this app for Analytics purposes."; } }

        private void OnCloseMessageReceived(RestartAppMessage msg)
        {
            Close(this);
        }


        public void Init()
        {
            // Approved is the inverse of OptOut, so a stored OptOut of true shows the switch off.
            this.IsApproved = !_eventCollectionService.OptOut;
        }
        public Cirrious.MvvmCross.ViewModels.IMvxCommand GoBackCommand
        {
            get
            {
                // Created on first access and then reused, so bindings always get the same command
                // instance.
                _goBackCommand = _goBackCommand ?? new MvxTrackingCommand(EventNames.AnalyticsClosed, DoGoBack);
                return _goBackCommand;
            }
        }
        private void DoGoBack()
        {
            SaveOpt();
            Close(this);
        }
        private void SaveOpt()
        {
            // OptOut equal to IsApproved means the stored flag disagrees with the switch, e.g.
            // OptOut true while approved. Only then is it written, so an unchanged choice causes
            // no write.
            if (_eventCollectionService.OptOut == IsApproved)
            {
                _eventCollectionService.OptOut = !IsApproved;
            }
        }

    }
}
