/*
 * Shows the content survey as HTML and turns the web form's answers into an analytics event. Init
 * builds a fixed three-question Survey, renders it through SurveyView into Html and registers this
 * view model as the PortableRazor controller for the survey name, so the form's route can reach
 * OnSubmitContent. Submitted values go into each item's SelectedOptions, and Submit logs them and
 * marks the survey complete. Closing goes through DoGoBack, which also tells the in-app message
 * and tooltip services that the survey is gone.
 */
using System;
using System.Collections.Generic;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using Evtevel.Core.Messages;
using Evtevel.Plugin.Logger;
using Evtevel.Core.Services;
using Cirrious.MvvmCross.ViewModels;
using Evtevel.Core.Models;
using Evtevel.Core.Events;

namespace Evtevel.Core
{
	public class InAppMessageViewModel : MvxViewModel
	{
		private static readonly ILog Logger = LogManager.GetLogger("InAppMessageViewModel");

        private IFactoryService _factoryService;
        private String _message;
        private MvxSubscriptionToken _closeMessageToken;
		private Survey _survey;
		private MvxCommand<String> _linkClickedCommand;
        private MvxTrackingCommand _goBackCommand;
        public String Html
        {
            get;
            private set;
        }
        public bool LinkHandled
        {
            get;
            set;
        }


		public InAppMessageViewModel(IFactoryService factoryService)
		{
            _factoryService = factoryService;
            // A RestartAppMessage closes this view, and the token field keeps the weak
            // subscription alive.
            _closeMessageToken = Mvx.Resolve<IMvxMessenger>().SubscribeOnThreadPoolThread<RestartAppMessage>(OnCloseMessageReceived);
		}
        private Survey ContentSurvey
        {
            get
            {
                return _survey;
            }
        }

        public IMvxCommand LinkClickCommand
        {
            get
            {
                return _linkClickedCommand = _linkClickedCommand ?? new MvxCommand<String>(LinkClicked);
            }
        }
        private void OnCloseMessageReceived(RestartAppMessage msg)
        {
            Close(this);
        }
        private void OnClickSurvey()
        {
            _factoryService.InAppMessagesService.SurveyClosed();
            _factoryService.ToolTipService.SurveyClosed();
        }

		public void Init(string message)
		{
            // Kept for Complete, which builds its settings key from it. That key only stops
            // HandleEvent from reopening a survey when this string equals the survey's name.
            _message = message;
            try
            {
                _survey = CreateContentSurvey();
                SurveyView view = new SurveyView();
                view.Model = _survey;
                Html = view.GenerateString();
                // Registers this instance under the survey name, "Content", only if nothing is
                // registered under that name yet; a later Init leaves an existing registration in
                // place.
                if (!PortableRazor.RouteHandler.Controllers.ContainsKey(_survey.Name))
                {
                    PortableRazor.RouteHandler.RegisterController(_survey.Name, this);
                }

            }
            catch(Exception ex)
            {
                Logger.Error(ex, "Init");
            }
		}
        /// <summary>
        /// The form action is "OnSubmit" plus the survey name. Parameter names match the rendered
        /// field names, which drop spaces: the "Local News" checkbox posts as LocalNews and the
        /// "Zip code" text box as Zipcode.
        /// </summary>
        public void OnSubmitContent(String News, 
                                    String LocalNews, 
                                    String Sports, 
                                    String Business, 
                                    String Entertainment,
                                    String Opinion,
                                    String Other,
                                    String Notifications,
                                    String Zipcode)
        {
            foreach(SurveyItem item in ContentSurvey.Items)
            {
                // Answers are reset on every submit, so submitting again does not pile up options.
                item.SelectedOptions = new List<string>();
                switch (item.Name)
                {
                    case "Channels":
                        // A checkbox counts as selected only when its posted value is "on"; any
                        // other value, including null, leaves it out.
                        if (News == "on")
                            item.SelectedOptions.Add("News");
                        if (LocalNews == "on")
                            item.SelectedOptions.Add("Local News");
                        if (Sports == "on")
                            item.SelectedOptions.Add("Sports");
                        if (Business == "on")
                            item.SelectedOptions.Add("Business");
                        if (Entertainment == "on")
                            item.SelectedOptions.Add("Entertainment");
                        if (Opinion == "on")
                            item.SelectedOptions.Add("Opinion");
                        if (Other == "on")
                            item.SelectedOptions.Add("Other");
                        break;

                    case "Notifications":
                        // Radio and text values are added as posted, even when null or empty, so
                        // the item then holds one option and Submit includes it.
                        item.SelectedOptions.Add(Notifications);
                        break;

					case "Zip code":
						item.SelectedOptions.Add(Zipcode);
						break;
                }
            }
            Submit();
        }

		void LinkClicked(String url)
		{
			Boolean handled = PortableRazor.RouteHandler.HandleRequest(url);
			// The routing result is stored in LinkHandled, and the view closes whether or not the
			// route was handled.
			LinkHandled = handled;
            DoGoBack();
		}
        private void Submit()
        {
            // Builds one parameter per answered item: a single answer is used as is, and several
            // are joined by ";", e.g. News and Sports give "Channels" = "News;Sports".
            Dictionary<String, String> arrParemeters = new Dictionary<string, string>();
            foreach (SurveyItem item in _survey.Items)
            {
                if (item.SelectedOptions != null && item.SelectedOptions.Count > 0)
                {
                    arrParemeters[item.Name] = item.SelectedOptions.Count == 1 ? item.SelectedOptions[0] : String.Join(";", item.SelectedOptions);
                }
            }
            // When no item has an answer, nothing is logged or marked complete, so the survey
            // stays eligible to reopen.
            if (arrParemeters.Count > 0)
            {
                _factoryService.EventsService.LogEvent(EventNames.UserFilledSurvey, arrParemeters);
                _factoryService.InAppMessagesService.Complete(_message);
            }
        }


        public Cirrious.MvvmCross.ViewModels.IMvxCommand GoBackCommand
        {
            get
            {
                _goBackCommand = _goBackCommand ?? new MvxTrackingCommand(EventNames.UserDiscardSurvey, DoGoBack);
                return _goBackCommand;
            }
        }
        private void DoGoBack()
        {
            // Closes first, then clears the service's open flag so HandleEvent may show another
            // survey, subject to its once-per-session rule.
            Close(this);
            OnClickSurvey();
        }

        /// <summary>
        /// Action name targeted by the view's "No, Thanks" link.
        /// </summary>
        public void CloseForm()
        {
        }

        /// <summary>
        /// Item names double as the field names the view renders and as the switch cases and
        /// parameter keys used on submit, so renaming one requires matching OnSubmitContent.
        /// </summary>
        private Survey CreateContentSurvey()
        {
            return new Survey
            {
                Name = "Content",
                Header = "Please answer these 3 quick questions so we can serve you with a personalized experience",
                Items = new List<SurveyItem>
                {
                    new SurveyItem
                    {
                        Name="Channels",
                        Question = "What type of content do you read on this app most often?\n(select up to 3):",
                        AnswerType = SurveyAnswerType.CheckBox,
                        Options = new List<String>()
                        {
                            "News", "Local News", "Sports", "Business", "Entertainment", "Opinion", "Other"
                        }
                    },
                    new SurveyItem
					{
						Name="Notifications",
                        Question = "We send notifications alerting on new articles and more.\nWhich notifications would you like to get?",
						AnswerType = SurveyAnswerType.RadioButton,
						Options = new List<String>()
                        {
							"Only for channels I select", "Give ‘em all", "I don’t like notifications at all", "It doesn’t matter"
						}
					},
	                new SurveyItem
	                {
	                    Name="Zip code",
                        Question = "Please enter your home zip code:\n(5 digit number)",
	                    AnswerType = SurveyAnswerType.TextBox,
	                    Options = new List<String>()
	                    {
	                    }
	                }
                }
            };
        }
    }
}
