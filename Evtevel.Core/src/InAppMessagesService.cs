/*
 * Decides when a server-configured survey is shown. After PostInit, a repeated background task
 * fetches the survey list into _inAppMessages. HandleEvent counts events and opens the first
 * enabled, unfinished survey whose engagement threshold and try limit allow it by publishing an
 * InAppMessage. Settings keys "Survey{name}Try" and "Survey{name}Complete" keep the try count and
 * completion, while _isOpened and _showedInThisSession allow one open survey and one showing per
 * service lifetime. SurveyClosed, OpenSurveyFailed and Complete release or finalize that state.
 */
using System;
using System.Threading.Tasks;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Evtevel.Core.Utils;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.Logger;
using Evtevel.Utils;
using Evtevel.Core.Events;
using Cirrious.MvvmCross.Plugins.Messenger;
using Evtevel.Core.Messages;
using Evtevel.Core.Services;
using Evtevel.Utils.RestClient;

namespace Evtevel.Core
{
	public class InAppMessagesService : IInAppMessagesService, IService
	{
        private static readonly string ClassTagName = typeof (InAppMessagesService).Name;
        private static readonly ILog Logger = LogManager.GetLogger(ClassTagName);

        private IToolTipService _toolTipService;
        private ISettings _settings;
		private IServerService _serverService;
		private IRestService _restService;
		private InAppMessagesDto _inAppMessages;
        private int _engagementCounter;
		private RepeatedBackgroundTask _messagesManagementTask;
        private IMvxMessenger _messenger;
        private readonly IAppSettings _appSettings;
        private bool _isOpened;
        private bool _showedInThisSession;
        private SurveyDto _lastSurvey;

		public InAppMessagesService(ISettings settings, IServerService serverService, IRestService restService, IMvxMessenger messenger, IAppSettings appSettings, IToolTipService toolTipService)
		{
			_settings = settings;
			_serverService = serverService;
            _restService = restService;
            _messenger = messenger;
            _appSettings = appSettings;
            _toolTipService = toolTipService;
		}

		public void PostInit ()
		{
			// Creates the polling task once; later PostInit calls reuse it.
			if (_messagesManagementTask == null)
			{
				_messagesManagementTask = new RepeatedBackgroundTask (CheckInAppMessages, 5000, _serverService.AdsManagmentFrequency, false);
			}
		}

        public bool IsInit { get; private set; }
        public async Task<bool> Init()
        {
			// Nothing is loaded here; data comes only from the background task.
			if (IsInit) return true;
			IsInit = true;
			return IsInit;		
        }
        public void HandleEvent(EventNames eventName)
        {
            // Counted before the data check, so events before the first fetch still count toward
            // engagement.
            _engagementCounter++;

            // The local copy keeps one list for the whole loop even if the background task
            // replaces the field meanwhile.
            InAppMessagesDto messages = _inAppMessages;
            if (messages == null || messages.surveys == null || _settings == null)
                return;
            
            foreach (SurveyDto survey in messages.surveys)
            {
                if (!survey.enable)
                    continue;

                var doneKey = "Survey" + survey.name + "Complete";
                if (_settings.GetValue(doneKey, false))
                    continue;

                var tryKey = "Survey" + survey.name + "Try";

                var tries = _settings.GetValue(tryKey, 0);

                // Example: with engagement 5 and tries 2, the survey shows on the fifth event if
                // it has been shown 0 or 1 times before, no tooltip is visible and nothing has
                // opened in this session.
                if (!_showedInThisSession 
                    && _engagementCounter >= survey.engagement 
                    && tries < survey.tries 
                    && !_toolTipService.ToolTipIsVisibleNow 
                    && !_isOpened)
                {
                    _isOpened = true;
                    _showedInThisSession = true;
                    // The try is counted on opening, before the view confirms it; OpenSurveyFailed
                    // takes it back.
                    _settings.AddOrUpdateValue(tryKey, tries + 1);
                    _lastSurvey = survey;
                    OpenSurvey(survey.name);
                    // At most one survey opens per call.
                    return;
                }
            }
        }

        public void Complete(String message)
        {
            var doneKey = "Survey" + message + "Complete";
            _settings.AddOrUpdateValue(doneKey, true);
        }

        private async Task<bool> CheckInAppMessages()
        {
            try
            {
                Uri inAppMessagesUri = _serverService.InAppMessagesUri;
				_inAppMessages = await _restService.GetAsync<InAppMessagesDto>(inAppMessagesUri).ConfigureAwait(false);
                return true;
            }
            catch (Exception ex)
            {
                // On failure the previous list stays in use.
                Logger.ErrorFormat("Failed to retrieve In App messages management message in {0} app. {1}", _appSettings.AppId, ex.Message);
            }

            return false;
        }

        private void OpenSurvey(string name)
        {
            _messenger.Publish<InAppMessage>(new InAppMessage(this, name));
        }

        public void SurveyClosed()
        {
            _isOpened = false;
        }

        public void OpenSurveyFailed()
        {
            _isOpened = false;
            _showedInThisSession = false;
            var inAppMessages = _inAppMessages;
            if (inAppMessages == null || inAppMessages.surveys == null)
                return;
            foreach (SurveyDto survey in inAppMessages.surveys)
            {
                // Matched by reference, so if a refresh replaced the list after the survey opened,
                // no count is taken back.
                if (survey == _lastSurvey)
                {
                    var tryKey = "Survey" + survey.name + "Try";
                    var tries = _settings.GetValue(tryKey, 0);
                    _settings.AddOrUpdateValue(tryKey, tries-1);
                }
            }
        }
    }
}
