/*
 * Holds a fixed list of locally defined widgets and exposes, through Widgets, only the subset the
 * server currently enables. Init fills the local list, empties the chosen list and adds the
 * sidebar colours to the weather widget's icon URL. PostInit starts a repeated background poll of
 * the server's widget management endpoint. Each response with a higher unique id than the last
 * applied one rebuilds the chosen list from local widgets whose titles match entries enabled for
 * this device, then publishes a WidgetManagementMessage. Entries can only match after Init has
 * filled the local list, because until then it is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Evtevel.Core.Dtos;
using Evtevel.Core.Messages;
using Evtevel.Core.Models;
using Evtevel.Core.Services;
using Evtevel.Core.Utils;
using Evtevel.Core.ViewModels;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.Logger;
using Evtevel.Utils.RestClient;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;

namespace Evtevel.Core.Services
{
    public class WidgetService : IWidgetService
    {
        #region Members

        private static readonly string ClassTagName = typeof(WidgetService).Name;
        private static readonly ILog Logger = LogManager.GetLogger(ClassTagName);

        /// <summary>
        /// The list that Widgets returns. It starts as the same instance as _widgets, is emptied by
        /// InitLocalWidgets and is replaced with a new list, not modified in place, on each applied
        /// management response.
        /// </summary>
        private List<Evtevel.Core.Models.Widget> _choosenWidgets;
        private List<Evtevel.Core.Models.Widget> _widgets;
        private readonly IServerService _serverService;
        private readonly IDataService _dataService;
        private readonly IRestService _restService;
        private readonly IMvxMessenger _messenger;
        private readonly IAppSettings _appSettings;
        private readonly ISynolorService _synolorService;
        private readonly IConnectivityService _connectivity;
        private readonly IDeviceInfo _deviceInfo;
        /// <summary>
        /// Stays null until PostInit runs, and PostInit checks it so that a second call does not
        /// start a second poll.
        /// </summary>
        private RepeatedBackgroundTask _widgetManagementCheckTask = null;
        /// <summary>
        /// The unique id of the last management response that was applied. It starts at 0, so the
        /// first response with a positive id is applied.
        /// </summary>
        private long _lastWidgetManagementMessageId = 0;
        #endregion

        #region Properties



        #endregion

        #region Constructors
        public WidgetService(
            IRestService restService, 
            IServerService serverService, 
            IDataService dataService, 
            IMvxMessenger messenger, 
            IAppSettings appSettings, 
            ISynolorService synolorService, 
            IConnectivityService connectivity,
            IDeviceInfo deviceInfo)
        {
            _restService = restService;
            _serverService = serverService;
            _dataService = dataService;
            _messenger = messenger;
            _appSettings = appSettings;
            _synolorService = synolorService;
            _connectivity = connectivity;
            _deviceInfo = deviceInfo;

            _widgets = new List<Evtevel.Core.Models.Widget>();
            this._choosenWidgets = _widgets;
        }

        #endregion

        #region Methods

		/// <summary>
		/// Has no await, so it completes synchronously. It returns true on every path, and any call
		/// after the first does nothing.
		/// </summary>
		public async Task<bool> Init()
		{
			if (IsInit)
			{
				return true;
			}

			InitLocalWidgets();

			this.IsInit = true;

			return true;
        }

        /// <summary>
        /// Only creates the task when a messenger exists, because the callback publishes through
        /// it. The poll interval comes from the server service.
        /// </summary>
        public void PostInit()
        {
            if (this._messenger != null && _widgetManagementCheckTask == null)
            {
                this._widgetManagementCheckTask =
                    new RepeatedBackgroundTask(WidgetManagementCheckerCallback,
                        5 * 1000,
                        _serverService.WidgetManagmentFrequency,
                        false,
                        "PostInit");
            }
        }

        public bool IsInit { get; private set; }

        /// <summary>
        /// Returns false only when the fetch or the processing throws, after logging the app id and
        /// the exception message. Otherwise it returns true, including when the response is ignored
        /// as not newer.
        /// </summary>
        private async Task<bool> WidgetManagementCheckerCallback()
        {
            try
            {
                var widgetsData = await _restService.GetAsyncJsonP<GetWidgetsManagementResponseDto>(_serverService.WidgetsManagementUri).ConfigureAwait(false);

                // Verify that the ID is bigger than the last, so no old messges will be received
                if (widgetsData.UniqueId > _lastWidgetManagementMessageId)
                {
                    // The id is recorded before the list is built, so if building the list throws,
                    // a later response with the same id is not processed again.
                    this._lastWidgetManagementMessageId = widgetsData.UniqueId;
                    
                    // Reset choosen widget

                    List<Evtevel.Core.Models.Widget> newWidgets = new List<Widget>();
                    // The new list follows the server's order, not the local order, and local
                    // widgets the server does not mention are left out.
                    foreach (var widgetManagementData in widgetsData.Data)
                    {
                        // Did the user opened management from server
                        if (!this.EnabledWidget(widgetManagementData))
                        {
                            continue;
                        }

                        // Matching is by exact, case-sensitive title, and only the first local
                        // widget with that title is taken. If the server lists the same title
                        // twice, the widget is added twice.
                        List<Widget> widgetList = this._widgets.Where(w => w.Title.Equals(widgetManagementData.Title)).ToList();
                        if (widgetList.Any())
                        {
                            Widget theWidget = widgetList.First();
                            newWidgets.Add(theWidget);
                        }
                    }

                    // Swapping the reference means a caller still enumerating the previous Widgets
                    // result keeps seeing the old list.
                    this._choosenWidgets = newWidgets;
                    this._messenger.Publish(new WidgetManagementMessage(this, this._choosenWidgets));
                }
            }
            catch (Exception ex)
            {
                WidgetService.Logger.ErrorFormat("Failed to retrieve Widget management message from App {0}, Error is {1}", _appSettings.AppId, ex.Message.ToString());
                return false;
            }

            return true;
        }
        /// <summary>
        /// A zero WidgetON disables the entry whatever its platforms are. Otherwise the device's
        /// tablet flag and OS pick one platform tag that PlatformStatus must contain. For example,
        /// an Android phone needs the tag "androidPhone". Devices that are neither iOS nor Android
        /// accept every entry that is switched on.
        /// </summary>
        private bool EnabledWidget(WidgetManagementData widget)
        {
            if (widget.WidgetON == 0)
            {
                return false;
            }

            if (_deviceInfo.IsTablet && _deviceInfo.DeviceOs == DeviceOS.iOS)
            {
                return widget.PlatformStatus.Contains("appleIpad");
            }
            else if (!_deviceInfo.IsTablet && _deviceInfo.DeviceOs == DeviceOS.iOS)
            {
                return widget.PlatformStatus.Contains("appleIphone");
            }
            else if (_deviceInfo.IsTablet && _deviceInfo.DeviceOs == DeviceOS.Android)
            {
                return widget.PlatformStatus.Contains("androidTablet");
            }
            else if (!_deviceInfo.IsTablet && _deviceInfo.DeviceOs == DeviceOS.Android)
            {
                return widget.PlatformStatus.Contains("androidPhone");
            }

            return true;
        }

        /// <summary>
        /// Empty after Init until the first management response is applied.
        /// </summary>
        public IEnumerable<Widget> Widgets
        {
            get 
            {
                return _choosenWidgets;
            }
        }

		/// <summary>
		/// Each of these getters returns a new Widget on every read, so changing one returned
		/// instance never alters what the getter yields next time.
		/// </summary>
		private Widget SportWidget
		{
			get
			{
				return new Widget()
				{
					Id = 0,
					Type = "Widget",
					Title = "Sport Widget",
					LocalIcon = Synolor.Core.Attributes.AttributesStrings.WIDGETS_SPORT_ICON,
					Icon = "http://widgets.example/download/widget/Sports/imgs/Btn_Sports.png",
					TabletLink = "http://widgets.example/download/widget/Sports/index.html",
					PhoneLink = "http://widgets.example/download/widget/sports-p/index.html",
					JScommand = @"app.xam_init();document.getElementById(""container"").style.margin = ""0px""",
					Width = 916,
					Height = 692,
					CornerRadius = 10,
				};
			}
		}

		private Widget TriviaWidget
		{
			get
			{
			return new Widget()
			{
				Id = 1,
				Type = "Widget",
				Title = "FAN IQ Sports Trivia",
				Icon = "http://widgets.example/download/widget-trivia/imgs/TriviaWidget-Button.png",
				TabletLink = "http://widgets.example/download/widget-trivia/trivia.html",
				PhoneLink = "http://widgets.example/download/widget-trivia/trivia-p.html",
				JScommand = @"widgcont.build();document.getElementById(""container"").style.margin = ""0px""",
				Width = 716,
				Height = 600,
				CornerRadius = 10,
				};
			}
		}
            
		private Widget CouponWidget
		{
			get
			{
				return new Widget()
				{
					Id = 2,
					Type = "Widget",
					Title = "Coupons",
					LocalIcon = Synolor.Core.Attributes.AttributesStrings.WIDGETS_COUPONS_ICON,
					Icon = "http://widgets.example/download/widget/imgs/icon/widg-coupons.jpg",
					TabletLink = "http://widgets.example/download/widget/coupon/index.html",
					PhoneLink = "http://widgets.example/download/widget/coupon/index.html",
					JScommand = "app.xam_init()",
					Width = 598,
					Height = 600,
					CornerRadius = 20
				};
			}
		}

        private Widget WeatherWidget
        {
            get
            {
                return new Widget()
                {
                    Id = 3,
                    Type = "Widget",
                    Title = "Weather",
                    Icon = "http://weather.example/Widgets/SidebarWeather.html",
                    TabletLink = "http://weather.example/Widgets/TabletMainWeather.html",
                    PhoneLink = "http://weather.example/Widgets/MobileMainWeather.html",
                    JScommand = "app.xam_init();document.getElementById(\"container\").style.margin = \"0px\"",
                    Width = 916,
                    Height = 694,
                    CornerRadius = 10,
                    IsGeolocation = true
                };
            }
        }

		/// <summary>
		/// Inits the local widgets.
		/// </summary>
		private void InitLocalWidgets()
		{
            // Only these three widgets can later be matched by title against the server's entries.
            _widgets = new List<Evtevel.Core.Models.Widget>() { 
                WeatherWidget,
				CouponWidget, 
				SportWidget 
            };

			// Nothing is shown until a management response enables widgets.
			this._choosenWidgets = new List<Widget>();
            // Must run after _widgets is assigned, because it looks the weather widget up in that
            // list.
            SetWeatherColors();
        }

        /// <summary>
        /// Adds the sidebar background colour and the item font colour as query parameters, with
        /// '#' removed. Example: a font attribute string of "Arial,#FFFFFF,12" and a background of
        /// "#000000" give an icon of the form bare URL + "?BgColor=000000&amp;Color=FFFFFF".
        /// </summary>
        private void SetWeatherColors()
        {
            var theWeatherWidget = _widgets.Where(w => w.Title == "Weather").FirstOrDefault();
            if (theWeatherWidget == null)
            {
                return;
            }
            try
            {
                // The bare URL is read from a freshly built widget, so calling this again does not
                // append a second query string.
                var bareUrl = this.WeatherWidget.Icon;
                var sideBar = this._synolorService.ApplicationAttributes.SideBar.Attributes;
				var fontAttributes = sideBar.ItemFontAttributes.Split(',');
				// The colour is taken as the second comma-separated field. With fewer than two
				// fields this throws, the catch below logs the error, and the icon stays
				// unchanged.
				var fontColor = fontAttributes[1];
                var colorString = fontColor.Replace("#", string.Empty);

                var bgColor = sideBar.ItemBackgroundColor.Replace("#", string.Empty);

                theWeatherWidget.Icon = bareUrl + "?BgColor=" + bgColor + "&Color=" + colorString;
            }
            catch (Exception e)
            {
                Logger.Error(e, "SetWeatherColors");
            }

        }
        #endregion
    }
}
