/*
 * View model for the in-app browser screen. Navigation passes BrowserParams, and Init stores the
 * URL, an optional JavaScript command, the section and the sender event. The constructor
 * subscribes to RestartAppMessage so that a restart closes the screen. Each read of GoBackCommand
 * first runs CheckEvent. CheckEvent publishes SettingsItemClose when the URL equals one of the
 * stored app links, and the command itself logs either MarketplaceItemClosed or BrowserClosed
 * before closing. ReportUrlChangeCommand logs each navigation the view reports.
 */
using System;
using Evtevel.Plugin.Logger;
using System.Threading.Tasks;
using Cirrious.MvvmCross.ViewModels;
using Synolor.Core.Templates;
using Evtevel.Core.Services;
using System.Collections.Generic;
using Evtevel.Core.Events;
using Cirrious.MvvmCross.Plugins.Messenger;
using Evtevel.Core.Messages;
using Evtevel.Core.Models;
using System.Reflection;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;

namespace Evtevel.Core.ViewModels
{
	public class BrowserViewModel : MvxViewModel
	{
		/// <summary>
		/// The navigation parameters of the browser; the property names are Init's parameter
		/// names.
		/// </summary>
		public class BrowserParams
		{
			public BrowserParams(string url)
			{
				this.url = url;
			}

			public BrowserParams(string url, string currentSection, EventNames senderEvent)
			{
				this.url = url;
				this.currentSection = currentSection;
				this.senderEvent = senderEvent;
			}

			public string url { get; set; }

			public string jsCommand { get; set; }

			public string currentSection { get; set; }

			public EventNames senderEvent { get; set; }
		}

		private static readonly ILog Logger = LogManager.GetLogger("BrowserViewModel");
		private MvxTrackingCommand _goBackCommand;
		private MvxCommand<string> _urlChangedCommand;

		private string    _urlLink;
		private List<string> _jsCommands;
		private string    _currentSection;
		private SynolorApplication _applicationAttributes;
		private readonly ISynolorService _synolorService;
		private readonly IFactoryService _factoryService;
		private readonly IEventCollectionService _eventCollectorService;
		private EventNames _senderEvent;
		/// <summary>
		/// Kept in a field because the MvvmCross messenger subscribes weakly by default, so the
		/// subscription lasts only while this token is referenced.
		/// </summary>
		private MvxSubscriptionToken _closeMessageToken;

		public BrowserViewModel(ISynolorService synolorService, IFactoryService factoryService, IEventCollectionService eventCollectorService)
		{
			_synolorService            = synolorService;
			_factoryService         = factoryService;
			_eventCollectorService  = eventCollectorService;
			_closeMessageToken      = Mvx.Resolve<IMvxMessenger>().SubscribeOnThreadPoolThread<RestartAppMessage>(OnCloseMessageReceived);
		}

		private void OnCloseMessageReceived(RestartAppMessage msg)
		{
			// Runs on a thread-pool thread, because the subscription was made with
			// SubscribeOnThreadPoolThread.
			Close(this);
		}

		public IFactoryService FactoryService
		{
			get { return _factoryService; }
		}

		public IMvxCommand GoBackCommand
		{
			get
			{
				// Runs on every read of the property, so each read can publish SettingsItemClose
				// again.
				CheckEvent();
				if (_senderEvent == EventNames.MarketplaceItemChoosen)
				{
					// The command is created once, so the event name and the _urlLink value seen
					// on the first read stay fixed even if UrlLink or _senderEvent change later.
					_goBackCommand = _goBackCommand ?? new MvxTrackingCommand(EventNames.MarketplaceItemClosed, _urlLink, null, DoGoBack);
				}
				else
				{
					_goBackCommand = _goBackCommand ?? new MvxTrackingCommand(EventNames.BrowserClosed, _urlLink, null, DoGoBack);
				}
				return _goBackCommand;
			}
		}

		public IMvxCommand ReportUrlChangeCommand
		{
			get
			{ 
				_urlChangedCommand = _urlChangedCommand ?? new MvxCommand<string>((o) => {
					Logger.InfoFormat("URL change event: {0}", o);
					_eventCollectorService.LogBrowserEvent(EventNames.BrowserChanged, o);
				});
				return _urlChangedCommand;
			}
		}

		public SynolorApplication ApplicationAttributes
		{
			get { return _applicationAttributes;}
			set
			{
				_applicationAttributes = value;
				RaisePropertyChanged(() => ApplicationAttributes);    
			}
		}

		public string UrlLink
		{
			get {return _urlLink;}
			set
			{
				_urlLink = value;
				RaisePropertyChanged(() => UrlLink);
			}
		}

		public string CurrentSection
		{
			get { return _currentSection; }
			set
			{
				_currentSection = value;
				RaisePropertyChanged(() => CurrentSection);
			}
		}

		public List<string> JScommands
		{
			get { return _jsCommands; }
		}

		/// <summary>
		/// Contains no await, so it completes synchronously. A null jsCommand leaves JScommands
		/// null rather than empty.
		/// </summary>
		public async Task Init(string url, string jsCommand, string currentSection, EventNames senderEvent)
		{
			UrlLink             = url;
			ApplicationAttributes = _synolorService.ApplicationAttributes;

			CurrentSection = currentSection;
			_senderEvent = senderEvent;

			if(jsCommand != null)
				_jsCommands = new List<string>{jsCommand};
		}

		private void CheckEvent(){
			// With no GetMyApps data, nothing is published.
			var restorePortalStore = FactoryService.ServerService.GetMyApps;
			if (restorePortalStore == null)
			{
				return;
			}
			// Checks every public instance property of AppDetails. Values that are not strings
			// become null through "as" and are skipped. Stored values are unescaped before being
			// compared with UrlLink, and the first match publishes once and stops.
			var properties = typeof(AppDetails).GetProperties(BindingFlags.Public | BindingFlags.Instance);

			foreach (var propertyInfo in properties)
			{
				var myApp = (propertyInfo.GetValue(restorePortalStore.AppDetails, null) as String);
				if (myApp != null && this.UrlLink != null && this.UrlLink.Equals(Uri.UnescapeDataString(myApp)))
				    {
				        PublishEvent(new SystemEventMessage(this, EventNames.SettingsItemClose));
				        break;
				    }
			}

		}

		private void PublishEvent(SystemEventMessage eventMessage)
		{
			try
			{
				IMvxMessenger messenger;
				// When no messenger is registered, the event is dropped silently. Any exception is
				// logged with the event name instead of being thrown.
				if (Mvx.TryResolve<IMvxMessenger>(out messenger))
				{
					messenger.Publish(eventMessage);
				}
			}
			catch (Exception ex)
			{
				Logger.ErrorFormat("MvxMessenger could not be reached, EventNames: {0}, {1}", eventMessage.Event, ex.Message);
			}
		}

		private void DoGoBack()
		{
			Close(this);
		}
	}
}
