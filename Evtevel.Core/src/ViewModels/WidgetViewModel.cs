/*
 * View model for a single widget screen. Init finds the widget whose Title equals the navigation
 * parameter and wraps it in an ActiveWidget with a no-op click action and a colour callback that
 * always returns white. The Widget property reads the item back from that wrapper, so it must only
 * be read after Init. The constructor reads the application attributes once and subscribes through
 * the factory's messenger so that RestartAppMessage closes the screen. GoBackCommand logs
 * WidgetClosed with the active widget and closes.
 */
using System;
using System.Linq;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.ViewModels;
using Evtevel.Core.Events;
using Evtevel.Core.Messages;
using Evtevel.Core.Models;
using Evtevel.Core.Services;
using Evtevel.Core.Utils;
using Synolor.Core.Templates;

namespace Evtevel.Core.ViewModels
{
public class WidgetViewModel : MvxViewModel
{
    /// <summary>
    /// The navigation parameters of the widget screen; the property name is Init's parameter
    /// name.
    /// </summary>
    public class WidgetParams
    {
        public WidgetParams(string widgetId)
        {
            this.widgetId = widgetId;
        }

        public string widgetId { get; set; }
    }

    private IWidgetService _widgetService;
    private ActiveWidget _activeWidget;
    private MvxTrackingCommand _goBackCommand;
    private IFactoryService _factoryService;
    private MvxSubscriptionToken _closeMessageToken;

    public WidgetViewModel(
      IWidgetService widgetService,
      ISynolorService synolorService, IFactoryService factoryService)
    {
        _widgetService   = widgetService;
        ApplicationAttributes = synolorService.ApplicationAttributes;
        _factoryService  = factoryService;
        _closeMessageToken      = factoryService.Messenger.SubscribeOnThreadPoolThread<RestartAppMessage>(OnCloseMessageReceived);
    }

    private void OnCloseMessageReceived(RestartAppMessage msg)
		{
			Close(this);
		}

    public void Init(string widgetId)
    {
        // Matches on Title, not on an id field. With no match, a null widget is wrapped.
        Widget widget = _widgetService.Widgets.FirstOrDefault<Widget>((Func<Widget, bool>) (w => w.Title == widgetId));

        _activeWidget = new ActiveWidget(widget, (Action<Widget>) (w => {}), (Func<ActiveWidget, MenuAttributes, string>) ((a, attributes) => "#ffffff"));
    }

    /// <summary>
    /// Throws if read before Init, because _activeWidget is still null then.
    /// </summary>
    public Widget Widget
		{
			get { return _activeWidget.TheItem; }

		}

    public SynolorApplication ApplicationAttributes { get; private set; }

	public IMvxCommand GoBackCommand
	{
		get
		{ 
			// Created once and captures _activeWidget at its first read, so reading it before Init
			// fixes a null widget into the logged event.
			_goBackCommand = _goBackCommand ?? new MvxTrackingCommand(EventNames.WidgetClosed, _activeWidget, null, GoBack);
			return _goBackCommand;
		}
	}

	private void GoBack()
	{
		Close(this);
	}     
}
}
