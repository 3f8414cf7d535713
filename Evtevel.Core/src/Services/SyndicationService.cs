/*
 * Keeps syndication units, loaded from a server with stored units as fallback, and uses them to
 * place widget scripts into article HTML. Init runs one change check, then loads stored units if
 * none arrived; PostInit hands the same check to a background task. A check queries a change
 * endpoint and downloads and saves the full list only when the reported timestamp and count call
 * for it. ApplyIntextSyndication sorts reading-pane units by priority and inserts each converted
 * script, plus a sized placeholder div when the unit has a size, at a point set by its placement.
 * Init and background checks share SyndicationUnits, IsInit and the last timestamp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Plugins.Messenger;
using Synolor.Core.SynolorItems;
using Synolor.Core.Templates;
using Evtevel.Core.Models;
using Evtevel.Core.Utils;
using Evtevel.Plugin;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.Logger;
using Evtevel.Utils.Helpers;
using Evtevel.Utils.RestClient;


using Evtevel.Ads.Core.WebProtocol;

namespace Evtevel.Core.Services
{
    /// <summary>
    /// Holds the widget setup keyed by unit id and turns each unit's script into HTML placed inside
    /// article pages. Nothing is applied until the setup has been loaded at least once.
    /// </summary>
    public class SyndicationService : ISyndicationService
    {
        /// <summary>
        /// Class name used as the logger tag.
        /// </summary>
        private static readonly string ClassTagName = typeof (SyndicationService).Name;
        private static readonly ILog Logger = LogManager.GetLogger(ClassTagName);

        private readonly IDeviceInfo _deviceInfo;
        private readonly IMvxMessenger _messenger;
        private readonly IServerService _serverService;
        private readonly IRestService _restService;
        private readonly IAppSettings _appSettings;
        private readonly IEventCollectionService _eventCollectorService;
        private readonly IConnectivityService _connectivity;
        private readonly IDataService _dataService;
        private readonly IMvxJsonConverter _jsonConverter;
        private readonly IProfiler _profiler;

        private string _widgetUpdateInovker = string.Empty;

        /// <summary>
        /// Created once by PostInit and kept for the service's lifetime.
        /// </summary>
        private RepeatedBackgroundTask _syndicationManagementTask;
        /// <summary>
        /// TimeChanged of the last configuration loaded from the server; starts at
        /// DateTime.MinValue (zero ticks), so the first server timestamp normally counts as a
        /// change.
        /// </summary>
        private DateTime _lastSyndicationManagementMessageId = new DateTime(0);

        /// <summary>
        /// Only stores dependencies; no units exist and IsInit is false until Init or a successful
        /// background check runs.
        /// </summary>
        public SyndicationService(IDeviceInfo deviceInfo, IRestService restService, IServerService serverService,
            IMvxMessenger messenger, IAppSettings appSettings, IEventCollectionService eventCollectorService
            , IConnectivityService connectivity, IDataService dataService,
            IMvxJsonConverter jsonConverter, IProfiler profiler)
        {
            _deviceInfo = deviceInfo;
            _messenger = messenger;
            _serverService = serverService;
            _restService = restService;
            _appSettings = appSettings;
            _eventCollectorService = eventCollectorService;
            _connectivity = connectivity;
            _dataService = dataService;
            _jsonConverter = jsonConverter;
            _profiler = profiler;
        }

        /// <summary>
        /// Set to true by Init or by a successful CheckSyndication and never set back to false, so
        /// once true it stays true even if later loads fail.
        /// </summary>
        public bool IsInit { get; private set; }

        /// <summary>
        /// Keyed by unit Id; stays null until stored or remote units load, and a remote load swaps
        /// in a whole new dictionary rather than editing the old one.
        /// </summary>
        public Dictionary<int, SyndicationUnit> SyndicationUnits { get; private set; }

        /// <summary>
        /// Returns whether the server configuration was reloaded, not whether the service is
        /// usable; callers that need that should read IsInit.
        /// </summary>
        public async Task<bool> Init()
        {
			IStopWatcher stopWatch = _profiler.StartLogic("[SYNDICATION] Init Profiler", false);
			// When the server check fails, the stored units are used. Without remote or stored
			// units IsInit stays false until a later check loads them, so every Apply method
			// returns its input unchanged until then.
			bool isLoaded = await CheckSyndication().ConfigureAwait(false);
            // Runs after the remote check and returns early when that check already filled the
            // dictionary, so stored units only fill in when the server gave nothing.
            LoadLocalSyndicationUnits();
            // A stored list counts even when empty, because only a null dictionary keeps IsInit
            // false here.
            if (isLoaded || SyndicationUnits != null)
            {
                IsInit = true;
            }

			stopWatch.Stop();

            return isLoaded;
        }

        /// <summary>
        /// The null check means repeated calls create only one task; the task is given
        /// CheckSyndication together with 5*1000 and the server's AdsManagmentFrequency.
        /// </summary>
        public void PostInit()
        {
            if (_syndicationManagementTask == null)
                _syndicationManagementTask = new RepeatedBackgroundTask(CheckSyndication, 5*1000, _serverService.AdsManagmentFrequency);
        }

        public void HandleEvent(SyndicationEvent e, object param)
        {
        }

        /// <summary>
        /// Adds one empty SynolorSyndication placeholder after the last paragraph or line-breaking
        /// text item; containers with fewer than 10 items, or with no such item, are left as they
        /// are. Example: 12 items whose last paragraph sits at index 7 get the placeholder at index
        /// 8.
        /// </summary>
        public void ApplyContentSyndication(ISynolorItemContainer synolorItems)
        {
            if (!IsInit)
                return;

            int size = synolorItems.Count;
            if (size < 10)
                return;

            ISynolorItem lastBreakItem = synolorItems.LastOrDefault(item => ((item is SynolorParagraph) || ((item is SynolorText) && (item as SynolorText).LineBreak)));
            if (lastBreakItem != null) 
            {
                int index = synolorItems.IndexOf(lastBreakItem);
                if (synolorItems.Count == index)
                {
                    synolorItems.Add(new SynolorSyndication(string.Empty, null));
                }
                else
                {
                    synolorItems.Insert(index + 1, new SynolorSyndication(string.Empty, null));
                }
            }
        }

        public void ApplyItemsSyndication(List<ITemplateItem> itemsList)
        {
        }
        
        /// <summary>
        /// Compares the 2 syndication providers by their priority field
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        private int compareProviders(SyndicationUnit left, SyndicationUnit right)
        {
            return left.Priority - right.Priority;
        }

        /// <summary>
        /// Fills the placeholders in a provider script and wraps it as a JavaScript function
        /// returning the script as a single-quoted string, named get_ plus the provider's enum name
        /// (for example get_OutBrain). The replacement order matters: quotes are normalized before
        /// "/script" is split, and the result must hold no raw control characters or single quotes,
        /// or the generated string literal would break.
        /// </summary>
        public string ConvertJsScriptIntoJsFunction(SyndicationUnit provider, String script, Article article)
        {
            // Removes U+0000 through U+001F, including line breaks, so the script can sit on one
            // line inside the string literal.
            script = Regex.Replace(script, "[\\u0000-\\u001F]", string.Empty);

            if (provider.Provider == SyndicationProviders.AOL)
            {
                // AOL widgets take 0.9 width in text and full width elsewhere; on Android the
                // requested count drops from 6 to 1.
                string size = "0.9";

                if (provider.TargetPlaceInsideView != SyndicationTargetPlaces.Intext)
                {
                    size = "1";
                }

                script = script.Replace("width=WIDGETSIZE", "width=" + size);

                if (_deviceInfo.DeviceOs == DeviceOS.Android)
                {
                    script = script.Replace("count=6", "count=1");
                }
            }

            // QUERY_SUBJECT gets the article URL percent-encoded by Uri.EscapeDataString.
            script = script.Replace("QUERY_SUBJECT", Uri.EscapeDataString(article.ArticleRealUrl));

            string articleUrlInScript = EscapeUrlForScript(article.ArticleRealUrl);

            // Only OutBrain gets the article URL in URL_SUBJECT, through EscapeUrlForScript; every
            // other provider gets the percent-encoded title there.
            if (provider.Provider == SyndicationProviders.OutBrain)
            {
                script = script.Replace("URL_SUBJECT", articleUrlInScript);
            }
            else
            {
                script = script.Replace("URL_SUBJECT", Uri.EscapeDataString(article.Title));
            }

            // Resolved again from the Mvx container rather than using _deviceInfo; a null result
            // leaves the ad id placeholder untouched.
            IDeviceInfo deviceInfo = Mvx.Resolve<IDeviceInfo>();
            if (deviceInfo != null)
            {
                // With limited ad tracking the literal text null is injected instead of the device
                // ad id.
                string adId = (deviceInfo.IsLimitAdTrackingEnabled) ? "null" : Uri.EscapeDataString(deviceInfo.ADID);
                script = script.Replace("INJECTED_GOOGLE_APPLE_AD_ID_HERE", adId);
            }

            // The single quotes added here become double quotes two steps later, like every other
            // single quote.
            script = script.Replace("article:'auto'", "article:'auto', url:'" + articleUrlInScript + "'");

			// Doubled double quotes collapse to one before single quotes are turned into double
			// quotes, so no single quote is left to end the outer literal early.
			script = script.Replace ("\"\"", "\"");

			script = script.Replace ("'", "\"");

			// Splits every "/script" into a '/'+'script' JavaScript concatenation, so the literal
			// never contains a script end tag that would close the surrounding script element;
			// this must follow the quote replacement or the inserted quotes would be turned into
			// double quotes.
			script = script.Replace ("/script", "/'+'script");

            Logger.Debug("Syndication script: " + script, "ConvertJsScriptIntoJsFunction");

            string result = "<script>function get_" + provider.Provider.ToString() + "() { return '" + script + "'; }</script>";

            return result;
        }

        /// <summary>
        /// Percent-encodes, as %XX with two upper-case hex digits, control characters, DEL and the
        /// characters &lt; &gt; " ' \ that would break a quoted script string or HTML; U+2028 and
        /// U+2029, which end JavaScript string literals, go through Uri.EscapeDataString. Example:
        /// a'b becomes a%27b. Null or empty input is returned as is, and all other characters pass
        /// through.
        /// </summary>
        private static string EscapeUrlForScript(string url)
        {
            if (string.IsNullOrEmpty(url))
                return url;

            var sb = new StringBuilder(url.Length);
            foreach (char c in url)
            {
                if (c < 0x20 || c == 0x7F || c == '<' || c == '>' || c == '"' || c == '\'' || c == '\\')
                    sb.Append('%').Append(((int)c).ToString("X2"));
                else if (c == '\u2028' || c == '\u2029')
                    sb.Append(Uri.EscapeDataString(c.ToString()));
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Applies every ReadingPane unit in ascending priority, each to the HTML produced by the
        /// one before, so later units are placed relative to markup that already holds earlier
        /// ones. Units marked BeforeBodyTag insert their raw Tag before the last body end tag; all
        /// others get a container div, the generated get_ function and a marker div placed by
        /// getSyndication.
        /// </summary>
        public string ApplyIntextSyndication(string html, Article article)
        {
            if (!IsInit || string.IsNullOrWhiteSpace(html) || SyndicationUnits == null)
            {
                return html;
            }

            // Copied to a list because List.Sort works in place; equal priorities have no
            // guaranteed order.
            var syndicationsInView = GetSyndicationUnitsByView(SyndicationTargetViews.ReadingPane).ToList();

			syndicationsInView.Sort(compareProviders);

            if (!syndicationsInView.Any())
            {
                return html;
            }

            foreach (SyndicationUnit syndicationUnit in syndicationsInView)
            {
                // AOL units are skipped on iOS phones whose version string starts with 7.
                if (_deviceInfo.DeviceType == DeviceType.Phone && _deviceInfo.DeviceOs == DeviceOS.iOS
                    && _deviceInfo.DeviceOsVer.StartsWith("7") && syndicationUnit.Provider == SyndicationProviders.AOL)
                {
                    continue;
                }

                if (syndicationUnit.ImplementationMethod.Equals(SyndicationImplementationMethod.BeforeBodyTag))
                {
                    html = addSyndicationSnippetJustBeforeBodyEndTag(html, syndicationUnit.Tag);
                }
                else
                {
                    string jsFunctionOfSyndicationScript = ConvertJsScriptIntoJsFunction(syndicationUnit, syndicationUnit.Tag, article);

                    // Container and marker div ids use the provider's enum name, e.g.
                    // Syndication_AOL and Syndication_Marker_AOL.
                    html = getSyndication(html, syndicationUnit, "</br></br><div id='Syndication_" + syndicationUnit.Provider.ToString() +
                        "'></div>" + jsFunctionOfSyndicationScript + "<div id='Syndication_Marker_" + syndicationUnit.Provider + "'></div>");
                }
            }

            return html;
        }

        /// <summary>
        /// Lazy filter over the dictionary values; callers enumerate it once.
        /// </summary>
        private IEnumerable<SyndicationUnit> GetSyndicationUnitsByView(SyndicationTargetViews targetView)
        {
            return SyndicationUnits.Select(pair => pair.Value).Where(syndicationUnit => syndicationUnit.TargetView.Equals(targetView));
        }

        /// <summary>
        /// True for every in-text unit and, on tablets only, for bottom units; only decides the
        /// base height in getWidgetDivAutoSize.
        /// </summary>
        private bool isAolStrip(SyndicationUnit syndicationUnit)
        {
            if (syndicationUnit.TargetPlaceInsideView == SyndicationTargetPlaces.Intext)
            {
                return true;
            }
            else if (_deviceInfo.IsTablet &&
                (syndicationUnit.TargetPlaceInsideView == SyndicationTargetPlaces.Bottom))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Base height 98 for strips and 298 otherwise, times 1 when the device is narrower than
        /// 480 or the unit is in-text, 1.5 below 700 and 2 from 700 up, truncated to int. Example:
        /// a tablet bottom unit at width 800 gives 98 * 2 = 196; a phone top unit at width 600
        /// gives 298 * 1.5 = 447.
        /// </summary>
        private int getWidgetDivAutoSize(SyndicationUnit syndicationUnit)
        {
            double height = isAolStrip(syndicationUnit) ? 98 : 298;

            double multi = (_deviceInfo.DeviceWidth < 480 || syndicationUnit.TargetPlaceInsideView == SyndicationTargetPlaces.Intext) ? 1 :
                (_deviceInfo.DeviceWidth < 700) ? 1.5 : 2;

            return (int)(height * multi);
        }


        /// <summary>
        /// Inserts an empty sized div with id widget plus the lower-cased provider name just before
        /// an anchor chosen by placement, so the widget has room before its script runs. HTML
        /// without any paragraph end tag is returned unchanged, as is bottom placement without a
        /// body end tag; placements not listed in the final switch also leave the HTML unchanged.
        /// </summary>
        private string addHtmlSpaceForSyndicationWidgets(string html, SyndicationUnit syndicationUnit)
        {
            MatchCollection matches = Regex.Matches(html, "</p>");
            if (matches.Count > 0)
            {
                // Defaults used when the placement matches none of the cases below.
                string style = "text-align:center; ";
                string margin = "margin: 45px 0px 0px -9px;";
                // Only used for top placement: 5px on Android, 45px elsewhere.
                string topMargin = (_deviceInfo.DeviceOs == DeviceOS.Android) ? "5" : "45";

                if (!_deviceInfo.IsTablet)
                {
                    switch (syndicationUnit.TargetPlaceInsideView)
                    {
                        case SyndicationTargetPlaces.Bottom:
                            margin = "margin: 30px 0px 15px -9px;";
                            break;
                        case SyndicationTargetPlaces.Intext:
                            margin = "margin: 5px 0px 5px 0px;";
                            break;
                        case SyndicationTargetPlaces.Top:
                            margin = "margin: " + topMargin + "px 0px 0px -9px;";
                            break;
                    }
                }
                else
                {
                    switch (syndicationUnit.TargetPlaceInsideView)
                    {
                        case SyndicationTargetPlaces.Bottom:
                            margin = "margin: 30px -9px 15px -9px;";
                            break;
                        case SyndicationTargetPlaces.Intext:
                            // Tablet in-text widgets float right beside the text instead of being
                            // centered.
                            style = "float:right; ";
                            margin = "margin: 10px 0px 10px 10px;";
                            break;
                        case SyndicationTargetPlaces.Top:
                            margin = "margin: " + topMargin + "px -9px 0px -9px;";
                            break;
                    }
                }

                int widgetHeight = getWidgetDivAutoSize(syndicationUnit);

                // Width comes from the unit for tablet in-text widgets and from the device for
                // phone widgets outside the text; the other two cases set only style and margin.
                // The format puts the margin ({4}) before the style ({3}).
                string divHtml;
                if (_deviceInfo.IsTablet)
                {
                    if (syndicationUnit.TargetPlaceInsideView == SyndicationTargetPlaces.Intext)
                    {
                        divHtml = string.Format("<div id='{0}' class='syndRect' style='{4} {3};width:{1}px;height:{2}px;'></div>", "widget" + syndicationUnit.Provider.ToString().ToLower(), syndicationUnit.Width, widgetHeight, style, margin);
                    }
                    else
                    {
                        divHtml = string.Format("<div id='{0}' class='syndRect' style='{1} {2}'></div>", "widget" + syndicationUnit.Provider.ToString().ToLower(), style, margin);
                    }
                }
                else if (syndicationUnit.TargetPlaceInsideView != SyndicationTargetPlaces.Intext)
                {
                    divHtml = string.Format("<div id='{0}' class='syndRect' style='{4} {3};width:{1}px;height:{2}px;'></div>", "widget" + syndicationUnit.Provider.ToString().ToLower(), _deviceInfo.DeviceWidth, widgetHeight, style, margin);
                }
                else
                {
                    divHtml = string.Format("<div id='{0}' class='syndRect' style='{1} {2}'></div>", "widget" + syndicationUnit.Provider.ToString().ToLower(), style, margin);
                }

                Match match = null;

                switch (syndicationUnit.TargetPlaceInsideView)
                {
                    case SyndicationTargetPlaces.Top:
                    case SyndicationTargetPlaces.TopIntext:
                        // Top anchors on the first rparticle div; the line break right after that
                        // tag is removed, which leaves the tag's own index unchanged.
                        matches = Regex.Matches(html, "<div id=rparticle>");
                        match = matches.Count > 0 ? matches[0] : null;
                        if (match != null)
                        {
                            html = html.Replace("<div id=rparticle><br/>", "<div id=rparticle>");
                        }
                        break;
                    case SyndicationTargetPlaces.Bottom:
                    case SyndicationTargetPlaces.BottomIntext:
                        // Bottom anchors on the last body end tag.
                        matches = Regex.Matches(html, "</body>");
                        if (matches.Count > 0)
                            match = matches[matches.Count - 1];
                        else
                        {
                            return html;
                        }
                        break;
                    case SyndicationTargetPlaces.CenterIntext:
                    case SyndicationTargetPlaces.Intext:
                        // Reuses the paragraph-end matches found above: with more than 2 the one
                        // at Count / 2 - 1 is taken, else the first. Example: 6 matches pick the
                        // third (index 2).
                        match = matches.Count > 2 ? matches[matches.Count / 2 - 1] : matches[0];
                        break;
                }

                // The div goes before the anchor, so for top placement it precedes the rparticle
                // div.
                if (match != null)
                    html = html.Substring(0, match.Index) + divHtml + html.Substring(match.Index, html.Length - match.Index);
            }

            return html;
        }

        /// <summary>
        /// Inserts before the last body end tag; HTML without one is returned unchanged.
        /// </summary>
        private string addSyndicationSnippetJustBeforeBodyEndTag(string html, string jsSnippet)
        {
            int indexOfBodyEndTag = html.LastIndexOf("</body>");
            if (indexOfBodyEndTag != -1)
            {
                html = html.Substring(0, indexOfBodyEndTag) + jsSnippet +
                    html.Substring(indexOfBodyEndTag, html.Length - indexOfBodyEndTag);
            }

            return html;
        }

        /// <summary>
        /// Reserves widget space first when the unit has a size other than -1, then inserts the
        /// tags after a paragraph end chosen by placement. For in-text units the same middle
        /// paragraph end is picked as in addHtmlSpaceForSyndicationWidgets, because the inserted
        /// div adds no paragraph end, so the space div lands just before that tag and these tags
        /// just after it.
        /// </summary>
        private string getSyndication(string html, SyndicationUnit syndicationUnit, string tags)
        {
            if (syndicationUnit.Width != -1 || syndicationUnit.Height != -1)
            {
                html = addHtmlSpaceForSyndicationWidgets(html, syndicationUnit);
            }

            string htmlLinePattern = "</p>";
            int index = 0;

            switch (syndicationUnit.TargetPlaceInsideView)
            {
                case SyndicationTargetPlaces.Top:
                case SyndicationTargetPlaces.TopIntext:
                    // Ordinal search for the first paragraph end; none gives -1.
                    index = html.IndexOf(htmlLinePattern, StringComparison.Ordinal);
                    break;
                case SyndicationTargetPlaces.Bottom:
                case SyndicationTargetPlaces.BottomIntext:
                    index = -1;
                    break;
                case SyndicationTargetPlaces.CenterIntext:
                case SyndicationTargetPlaces.Intext:
                    MatchCollection matches = Regex.Matches(html, htmlLinePattern);
                    if (matches.Count == 0)
                    {
                        index = -1;
                        break;
                    }

                    Match match = matches.Count > 2 ? matches[matches.Count / 2 - 1] : matches[0];
                    index = match.Index;
                    break;
            }

			// -1 means bottom placement or no paragraph end found; the tags then go before the
			// body end tag, or nowhere when that is missing too.
			if (index == -1) {
                return addSyndicationSnippetJustBeforeBodyEndTag(html, tags);
            }

            return html.Insert(index + htmlLinePattern.Length, tags);
        }

        /// <summary>
        /// Does nothing when the dictionary already holds units; an empty or null dictionary is
        /// rebuilt from the data service. The dictionary is assigned before it is filled, so a
        /// duplicate Id makes Add throw, the error is logged and the units added before the
        /// duplicate stay in place.
        /// </summary>
        private void LoadLocalSyndicationUnits()
        {
            try
            {
                if (SyndicationUnits != null && SyndicationUnits.Count > 0)
                    return;
                
                List<SyndicationUnit> units = _dataService.LoadSyndicationUnits();
                if (units != null)
                {
                    SyndicationUnits = new Dictionary<int, SyndicationUnit>();
                    foreach (SyndicationUnit unit in units)
                    {
                        SyndicationUnits.Add(unit.Id, unit);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "LoadLocalSyndicationUnits");
            }
        }

        /// <summary>
        /// Returns false without a request when offline. Units go into a temporary dictionary and
        /// replace SyndicationUnits only after the whole response converts, so a failure (null
        /// response or list, duplicate Id, conversion error) keeps the current units and returns
        /// false. A successful load, even of zero units, is saved through the data service and
        /// returns true.
        /// </summary>
        private async Task<bool> LoadRemoteSyndicationConfigurations()
        {
            try
            {
                if (!_connectivity.IsConnected)
                {
                    return false;
                }

                Uri syndicationManagementUri = _serverService.SyndicationManagementUri;

                ResponseGetContentSyndicationUnits csUnits = await _restService.GetAsync<ResponseGetContentSyndicationUnits>(syndicationManagementUri).ConfigureAwait(false);

                if (csUnits != null && csUnits.CsUnits != null)
                {
                    Dictionary<int, SyndicationUnit> tempSyndicationUnits = new Dictionary<int, SyndicationUnit>();

                    foreach (ContentSyndicationDto csUnit in csUnits.CsUnits)
                    {
                        SyndicationUnit synUnit = SyndicationUnit.CreateSyndicationUnitFromDto(csUnit);
                        tempSyndicationUnits.Add(synUnit.Id, synUnit);
                        // Set once per unit, so an empty list leaves the stored timestamp
                        // unchanged here; CheckSyndication sets it afterwards on success anyway.
                        _lastSyndicationManagementMessageId = csUnits.TimeChanged;
                    }

                    this.SyndicationUnits = tempSyndicationUnits;
                    Logger.Info("Total syndication units recieved : " + this.SyndicationUnits.Count, "LoadRemoteSyndicationConfigurations");
                    foreach (SyndicationUnit unit in this.SyndicationUnits.Values)
                    {
                        Logger.Info("Found -->" + unit.Provider, "LoadRemoteSyndicationConfigurations");
                    }

                    _dataService.SaveSyndicationUnits(this.SyndicationUnits.Values);
                    return true;
                }
                else
                {
                    Logger.Error("Failed to load remote syndication units", "LoadRemoteSyndicationConfigurations");
                    return false;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "LoadRemoteSyndicationConfigurations");
                return false;
            }
        }

        /// <summary>
        /// Queries the change endpoint with the app id, platform name and device type (null for
        /// desktop) as query parameters, and reloads the full configuration only when needed.
        /// Returns true only when a reload succeeded, which also sets IsInit, so a background check
        /// can enable the service after a failed Init. Any exception is logged with the app id and
        /// gives false.
        /// </summary>
        private async Task<bool> CheckSyndication()
        {
            try
            {
                Uri syndicationManagementUri = _serverService.SyndicationChangedUri;

                RequestChangeContentSyndicationUnits request = new RequestChangeContentSyndicationUnits();
                request.AppId = _appSettings.AppId;
                request.Platform = Enum.GetName(typeof(DeviceOS), _deviceInfo.DeviceOs);
                request.Device = _deviceInfo.DeviceType == DeviceType.Desktop
                                            ? null
                                            : Enum.GetName(typeof(DeviceType), _deviceInfo.DeviceType);

                Uri responseUrl = HttpHelper.AddObjectParamsToUri(syndicationManagementUri, request);

                ResponseChangeContentSyndicationUnits csUnits = await _restService.GetAsync<ResponseChangeContentSyndicationUnits>(responseUrl).ConfigureAwait(false);

                if (csUnits != null)
                {
                    // Reload when no units exist yet, or when the server timestamp differs and
                    // either the server reports units or it reports none while units are held.
                    // Example: a new timestamp with CsUnitCount 0 and an empty dictionary causes
                    // no reload.
                    if (this.SyndicationUnits == null || (csUnits.TimeChanged != _lastSyndicationManagementMessageId
                        && ((csUnits.CsUnitCount == 0 && this.SyndicationUnits.Count != 0) || (csUnits.CsUnitCount > 0))))
                    {
                        if (await LoadRemoteSyndicationConfigurations().ConfigureAwait(false))
                        {
                            _lastSyndicationManagementMessageId = csUnits.TimeChanged;
                            IsInit = true;
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Failed to retrieve Syndication management message in {0} app. {1}"
                    , _appSettings.AppId, ex.Message);
            }

            return false;
        }
    }
}
