/*
 * Loads the app's layout and style attributes, keeps them current by polling the server, and turns
 * articles into HTML for a web view. Init prefers a stored copy from the data service and fetches
 * from the REST service only when none is stored and the device is online. PostInit then loads
 * per-content-type CSS in the background and starts a repeating check. That check compares the
 * server's change time with _lastSynolorManagementMessageId and, when the server is newer,
 * refetches and publishes a SynolorManagementMessage. ApplicationAttributes is the shared state
 * read by the layout methods and the HTML builders. In RenderContentAsHtml,
 * ReplaceTopImageWithVideoEmbed removes the frames it embeds so CreateHtmlFromFrames does not
 * render them again, and GetResizedContent later swaps a font-size style into that output.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using Newtonsoft.Json;
using Evtevel.Core.Messages;
using Evtevel.Core.Models;
using Synolor.Core.Templates;
using Evtevel.Core.Utils;
using Synolor.Core.WebProtocol;
using Evtevel.Plugin;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.Logger;
using Evtevel.Utils.RestClient;
using ArticleContent = Synolor.Content.DomainElements.Article;
using Synolor.Core.Attributes;
using Synolor.Content.BasicElements;
using Synolor.Core.SynolorItems;
using AppConstants = Synolor.Core.Attributes.AttributesStrings;
using ContentType = Synolor.Content.BasicElements.ContentType;
using MobileLayoutData = Synolor.Core.Models.MobileLayoutData;
using ReflectionUtils = Evtevel.Utils.ReflectionUtils;

namespace Evtevel.Core.Services
{
    /// <summary>
    /// All state lives in instance fields, so each instance holds its own attributes, CSS map and
    /// at most one management checker.
    /// </summary>
    public class SynolorService : ISynolorService, IService
    {
        /// <summary>
        /// Layout code passed to GenerateLayout when no usable attributes are loaded; it selects
        /// the case -1 branch there.
        /// </summary>
        private const int _defaultLayout = -1;
        private readonly IRestService _restService;
        private readonly IDataService _dataService;
        private readonly IAppSettings _appSettings;
        private readonly IServerService _serverService;
        private readonly IMvxMessenger _messenger;
        private readonly IProfiler _profiler;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IConnectivityService _connectivity;
        private readonly ISettings _settings;
        /// <summary>
        /// Stays null until PostInit creates it, and PostInit tests it for null so that a second
        /// checker is never started.
        /// </summary>
        private RepeatedBackgroundTask _synolorManagementCheckTask;
        /// <summary>
        /// Ticks of the last server change already applied. Init and LoadLocalAppAttributes read it
        /// from stored settings, the checker callback advances it, and the Target setter resets it
        /// to 0. LoadRemoteAppAttributes saves it as TimeModified whenever remote attributes are
        /// stored.
        /// </summary>
        private long _lastSynolorManagementMessageId;

        //[articleContentType, css]
        private Dictionary<ContentType, string> _contentCssStyles;
        private decimal _currentPref;
        private string _textSizeStyle;
        private const string READ_MORE_STRING = "Read the rest of this story...";

        static readonly string ClassTagName = typeof (SynolorService).Name;
        static readonly ILog Logger = LogManager.GetLogger(ClassTagName);

        /// <summary>
        /// Only stores the injected services and creates an empty CSS map; nothing is loaded until
        /// Init and PostInit run.
        /// </summary>
        public SynolorService(IRestService restService, IServerService serverService, IDataService dataService, IAppSettings appSettings,
            IMvxMessenger messenger, IProfiler profiler, IDeviceInfo deviceInfo, IConnectivityService connectivity, 
            ISettings settings)
        {
            _restService = restService;
            _serverService = serverService;
            _dataService = dataService;
            _appSettings = appSettings;
            _messenger = messenger;
            _profiler = profiler;
            _deviceInfo = deviceInfo;
            _connectivity = connectivity;
            _contentCssStyles = new Dictionary<ContentType, string>();
            _settings = settings;
        }

        #region ISynolorService

        /// <summary>
        /// Set at the end of an Init pass that did not fail, even when the attributes it ended up
        /// with were null.
        /// </summary>
        public bool IsInit { get; private set; }
        public SynolorApplication ApplicationAttributes { get; private set; }

        /// <summary>
        /// Returns false only when the remote fetch throws. Every other path builds
        /// ApplicationAttributes from whatever was found and returns true.
        /// </summary>
        public async Task<bool> Init()
        {
            var sw = _profiler.StartNew("loadSynolor");
            UserInfo userInfo = _serverService.UserInfo;
            // A stored copy wins over the network, and loading it also sets
            // _lastSynolorManagementMessageId from its stored settings.
            AppAttributes appAttributes = LoadLocalAppAttributes();
            
            // The network is used only when nothing is stored and the device is connected. Offline
            // with nothing stored, the code falls to the else branch and SynolorApplication is
            // built from null.
            if (appAttributes == null && _connectivity.IsConnected)
            {
                try
                {
                    appAttributes = await LoadRemoteAppAttributes().ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    Logger.Error("Failed to init app attributes", ex, "Init");
                    return false;
                }
            }
            else
            {
                // Reached whenever a stored copy exists or the device is offline. It reloads the
                // stored change time, so the first poll compares against the saved state.
                _lastSynolorManagementMessageId = _dataService.LoadSynolorSettings().TimeModified;
            }
            // Built even when appAttributes is null, for example when the server response carried
            // no attributes.
            ApplicationAttributes = new SynolorApplication(appAttributes);

            sw.Stop();

            IsInit = true;
            return true;
        }

        /// <summary>
        /// Should follow Init, because the CSS load reads ApplicationAttributes. Once the checker
        /// exists, later calls do nothing.
        /// </summary>
        public void PostInit()
        {
            if (_messenger != null && _synolorManagementCheckTask == null)
            {
                // Not awaited: the CSS map is filled on a worker thread, and GetCssStyle returns
                // its built-in styles until an entry exists.
                Task.Factory.StartNew(LoadCssStyles).ConfigureAwait(false);
                //start Synolor management checker
                if (_synolorManagementCheckTask == null)
                {
                    // Hands the callback, 5000 and the server-supplied frequency to the repeating
                    // task. The callback returns false when the request or refresh throws and true
                    // otherwise.
                    _synolorManagementCheckTask = new RepeatedBackgroundTask(SynolorManagementCheckerCallback,
                        5000, _serverService.SynolorManagmentFrequency, false);
                }
            }
        }

        /// <summary>
        /// Asks the server for the time of its last attribute change. If that time is newer than
        /// the stored marker, the callback reloads the attributes and CSS and then notifies
        /// subscribers.
        /// </summary>
        private async Task<bool> SynolorManagementCheckerCallback()
        {
            bool result;
            try
            {
                var res = await _restService.GetAsync<ResponseChangeAppAttributes>(SynolorManagementUri).ConfigureAwait(false);
                // Only a strictly newer change time triggers work. Example: with a stored marker
                // of 500, a server value of 600 refreshes, while a second 600 does nothing.
                if (res.TimeChanged.Ticks > _lastSynolorManagementMessageId)
                {
                    // Advanced before the refresh, so LoadRemoteAppAttributes stamps the saved
                    // attributes with this change time. RefreshAppAttributes catches its own
                    // errors, so a failed refresh is not retried for the same change.
                    _lastSynolorManagementMessageId = res.TimeChanged.Ticks;
                    await RefreshAppAttributes().ConfigureAwait(false);
                    // Published only after the refresh and CSS reload have finished, so
                    // subscribers read the new ApplicationAttributes and styles.
                    _messenger.Publish(new SynolorManagementMessage(this));
                }
                result = true;
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to retrieve Synolor management message", ex, "SynolorManagementCheckerCallback");
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Refresh our local synolor with the version on the server
        /// </summary>
        public async Task RefreshAppAttributes()
        {
            // If the request throws, the error is logged and the previous ApplicationAttributes
            // stays in place.
            try
            {
                AppAttributes appAttributes = await LoadRemoteAppAttributes().ConfigureAwait(false);
                // Replaced even when the server returned no attributes; the IsInit check below
                // then logs the problem but keeps the new object.
                ApplicationAttributes = new SynolorApplication(appAttributes);
                // Awaited here, unlike in PostInit, so the Article CSS taken from the new reading
                // pane is in the map before the caller continues.
                await Task.Factory.StartNew(LoadCssStyles).ConfigureAwait(false);
                if (!ApplicationAttributes.IsInit)
                {
                    Logger.Error("Failed to init app attributes", "RefreshAppAttributes");
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to refresh app attributes", ex, "RefreshAppAttributes");
            }
        }

        /// <summary>
        /// Picks layout templates for one orientation and wraps them, together with the items, in
        /// an ItemsTemplateProvider. Bookmarks get a single merged grid, while other item types get
        /// every main view whose orientation matches.
        /// </summary>
        public ItemsTemplateProvider GetTemplatedItems(ITemplateItemsSupplier items, int maxTemplates, bool isPortrait,
            ItemsType itemsType, bool fillLastPage)
        {
            IEnumerable<ITemplateItemsLayout> templates = null;
            switch (itemsType)
            {
                case ItemsType.BOOKMARKS:
                    // Without usable attributes, ApplicationAttributes is replaced by one built
                    // from the built-in grid of GenerateLayout(_defaultLayout).
                    if (ApplicationAttributes == null || !ApplicationAttributes.IsInit)
                    {
                        GridTemplate generatedLayout = GenerateLayout(_defaultLayout) as GridTemplate;
                        ApplicationAttributes = new SynolorApplication(generatedLayout);
                    }
                    if (ApplicationAttributes.MainViews == null || ApplicationAttributes.MainViews.Count == 0) 
                    {
                        // On tablets, a bookmarks request with no main views yields null. Phones
                        // go on to build the merged grid anyway.
                        if(_deviceInfo.IsTablet)
                        {
                            Logger.Error("GetTemplatedItems layout is not created", "GetTemplatedItems");
                            return null;
                        }
                    }
                    templates = GenerateLayoutForBookmarks(isPortrait);
                    break;

                case ItemsType.OTHER:
                    // Same fallback as for bookmarks; here, though, a tablet without main views
                    // only logs and carries on.
                    if (ApplicationAttributes == null || !ApplicationAttributes.IsInit)
                    {
                        GridTemplate generatedLayout = GenerateLayout(_defaultLayout) as GridTemplate;
                        ApplicationAttributes = new SynolorApplication(generatedLayout);
                    }
                    if (ApplicationAttributes.MainViews == null || ApplicationAttributes.MainViews.Count == 0) 
                    {
                        if (_deviceInfo.IsTablet)
                        {
                            Logger.Error("GetTemplatedItems layout is not created", "GetTemplatedItems");
                        }
                    }
                    // Filters by orientation only, and keeps the order the views have in
                    // MainViews.
                    templates = ApplicationAttributes.MainViews.Where(v => v.IsPortrait == isPortrait)
                        .Select(v => (ITemplateItemsLayout) v);
                    break;
            }
            return new ItemsTemplateProvider(templates.ToList(), items, maxTemplates, fillLastPage);
        }

        /// <summary>
        /// Merges the main views of one orientation into one bookmarks grid. The grid is as wide as
        /// the widest view and as tall as the tallest. It takes its article attributes, tag and
        /// separator style from the first usable view.
        /// </summary>
        private IEnumerable<ITemplateItemsLayout> GenerateLayoutForBookmarks(bool isPortrait)
        {
            IEnumerable<ITemplateItemsLayout> templates = ApplicationAttributes.MainViews.Where(v => v.IsPortrait == isPortrait)
                .Select(v => (ITemplateItemsLayout)v);

            int maxW = 0, maxH = 0;
            string tag = string.Empty;
            GridTemplate firstItem = null;
            ArticleSection firstArticle = null;

            // The first main view's first section supplies attributes and tag when it is an
            // ArticleSection, whatever its orientation.
            if (ApplicationAttributes.MainViews != null && ApplicationAttributes.MainViews.Count > 0)
            {
                firstItem = ApplicationAttributes.MainViews.First();
                firstArticle = firstItem.Sections.First() as ArticleSection;
            }

            ArticleItemAttributes attributes = null;
            if (firstArticle != null)
            {
                attributes = firstArticle.Attributes;
                tag = firstArticle.Tag;
            }

            string sepColor = null;
            string sepType = null;
            // The separator color and type come from the first separator of the first main view;
            // without one, both stay null.
            if (firstItem != null && firstItem.Separators.Count > 0)
            {
                Separator separator = firstItem.Separators.First();
                sepColor = separator.Color;
                sepType = separator.Type;
            }

            // Width and height are maximised independently. Example: matching views of 4x3 and 3x4
            // give maxW 4 and maxH 4, so the merged grid is 4x4.
            foreach (ITemplateItemsLayout templateItemsLayout in templates)
            {
                int w = ((GridTemplate) templateItemsLayout).W;
                int h = ((GridTemplate) templateItemsLayout).H;
                if (w > maxW)
                {
                    maxW = w;
                }
                if (h > maxH)
                {
                    maxH = h;
                }

                // Fallback when the first section gave no attributes. The first template that
                // contains a 1x1 article section supplies them. Within that template the last such
                // section wins, because the inner loop keeps assigning.
                if (attributes == null)
                {
                    foreach (Section section in templateItemsLayout.Sections)
                    {
                        if (section.H == 1 && section.W == 1)
                        {
                            // take only article grid's with 1x1 frame for attributes
                            var articleSection = section as ArticleSection;
                            if (articleSection != null)
                            {
                                attributes = articleSection.Attributes;
                            }
                        }
                    }
                }
            }

            //merge templates
            templates = new List<ITemplateItemsLayout>
                        {
                            GridGenerator.CreateBookmarksGrid(maxW, maxH, isPortrait, attributes, sepColor, sepType, tag)
                        };
            // The returned sequence always holds exactly one grid, built by
            // GridGenerator.CreateBookmarksGrid.
            return templates;
        }

        public string Target
        {
            // Read live from the server service's UserInfo on each access.
            get { return _serverService.UserInfo.TargetId; }
            set
            {
                // A different target resets the change marker to 0, so the next poll treats any
                // server change time as new. The updated UserInfo is then persisted.
                if (value != _serverService.UserInfo.TargetId)
                {
                    _lastSynolorManagementMessageId = 0;
                    _serverService.UserInfo.TargetId = value;
                    _dataService.SaveUserInfo(_serverService.UserInfo);
                }
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// The flag passed to the data service is true on phones. A stored copy counts only if its
        /// SynolorSettings also loaded; otherwise the method returns null and leaves the marker
        /// unchanged.
        /// </summary>
        private AppAttributes LoadLocalAppAttributes()
        {
            AppAttributes res;
            SynolorSettings synolorSettings;
            if (_dataService.LoadAppAttributes(!_deviceInfo.IsTablet, out res, out synolorSettings) && synolorSettings != null)
            {
                _lastSynolorManagementMessageId = synolorSettings.TimeModified;
                return res;
            }
            return null;
        }

        /// <summary>
        /// Fetches attributes, passes them through CheckAppAttributes and returns them. A null
        /// response or a response without Attributes yields null, and request errors reach the
        /// caller.
        /// </summary>
        private async Task<AppAttributes> LoadRemoteAppAttributes()
        {
            AppAttributes attributes;
            IStopWatcher sw = _profiler.StartNew("retrieveRemote");
            var result = await _restService.GetAsync<ResponseGetAppAttributes>(_serverService.GetSynolorAttributesUri()).ConfigureAwait(false);
            sw.Stop();

            UserInfo userInfo = _serverService.UserInfo;
            if (result != null && result.Attributes != null)
            {
                CheckAppAttributes(result.Attributes);
                attributes = result.Attributes;
                // The save runs on a task that is not awaited, so the caller gets the attributes
                // before storage finishes. The SynolorSettings initializer runs inside that task
                // and reads the marker then.
                Task.Factory.StartNew(() => _dataService.SaveAppAttributes(result.Attributes, new SynolorSettings
                {
                    TimeModified = _lastSynolorManagementMessageId,
                    Version = result.Version
                }));
            }
            else
            {
                attributes = null;
            }
            return attributes;
        }


        /// <summary>
        /// Not cached: the URI is requested from the server service on every access, including each
        /// poll.
        /// </summary>
        public Uri SynolorManagementUri {get
        {
            Uri uri = _serverService.GetSynolorAttributesChangedUri();
            return uri;
        }}

        /// <summary>
        /// Wraps content in a body that carries the reading pane's CSS inside the rpcontainer and
        /// rparticle divs. Without attributes or a reading pane, the content comes back untouched.
        /// </summary>
        public string ApplyStyles(string content)
        {
            SynolorApplication app = ApplicationAttributes;
            if (app == null || app.ReadingPane == null)
            {
                return content;
            }

            // For every app id other than "31", only the body part of the given HTML is kept
            // before wrapping.
            if (_appSettings.AppId != "31")
            {
                content = new SynolorHtmlHelper().ExtractBody(content);
            }

            string result = string.Format(
                "<style type=\"text/css\">{0}</style>" +
                "<body style='margin:0;padding:0;'><div id=\"rpcontainer\">\n<div id=\"rparticle\">\n{1}</div></div></body>",
                app.ReadingPane.CssStyle, content);

            return result;
        }

        /// <summary>
        /// Builds a complete HTML page from four parts: CSS chosen by content type, the helper
        /// scripts, the body from CreateBodyFromContent, and an empty rumblerelated div. Returns an
        /// empty string when either argument is null.
        /// </summary>
        public string RenderContentAsHtml(Article article, ArticleContent articleContent)
        {
            if (article == null || articleContent == null)
            {
                return string.Empty;
            }
            string styles = GetCssStyle(articleContent.ContentType);
            string resultHead = "<!doctype html><html dir=\"ltr\"><head><style>" + styles + "</style></head><body>";

            // getElementPos returns an element's left, top, width and height, plus its id, as one
            // comma-separated string. changeFont builds the same rules as GetResizedContent and
            // puts them in a style element with id fntAdjs inside rparticle. It replaces any
            // earlier fntAdjs element, so repeated calls do not stack.
            string jsScripts = @"<script>
					function getElementPos(blockName) {
                        if(document.getElementById(blockName)){
                            var obj = document.getElementById(blockName),
                            elRect = obj.offsetLeft+','+obj.offsetTop+','+obj.offsetWidth+','+obj.offsetHeight+','+blockName;
                            return elRect;
                    }}
					function changeFont(fontSize) {
						pckg = document.createElement('style');
						pckg.id = 'fntAdjs';
						pckg.innerHTML = '#rparticle{font-size:' + fontSize + 'px!important;line-height:'
								+ Math.round(fontSize * 1.2) + 'px!important;}'
							+ '#rparticle .rumbletitle1{font-size: '
								+ (fontSize * 2) + 'px!important;line-height: ' + Math.round(fontSize * 2.3) + 'px!important;}'
							+ '#rparticle .rumbletitle3,#rparticle .rumbletitle2{font-size:'
								+ Math.round(fontSize * .8) + 'px!important;line-height:' + fontSize + 'px;}'
							+ '#rparticle .rumbleheadlineimage,#rparticle p{font-size:' + fontSize + 'px!important;line-height:'
								+ Math.round(fontSize * 1.2) + 'px;}';
						rpArt = document.getElementById('rparticle');
						if (document.getElementById('fntAdjs')) {
							rpArt.replaceChild(pckg, document.getElementById('fntAdjs'));
						} else {
							rpArt.appendChild(pckg);
						}
					}
				</script>";
            resultHead += jsScripts;

            var resultBody = CreateBodyFromContent(article, articleContent);
            // For articles the body ends with the closing rparticle div, so the page contains the
            // </div><div id="rumblerelated"> sequence that GetResizedContent looks for.
            string result = resultHead + resultBody + "<div id=\"rumblerelated\"></div></body></html>";

            return result;
        }

        /// <summary>
        /// Builds font-size CSS for the stored text-size setting and writes it into HTML produced
        /// by RenderContentAsHtml. Null content is returned as null.
        /// </summary>
        public string GetResizedContent(string content)
        {
            if (content != null)
            {
                // The setting is an index into TEXT_SIZE_ARRAY and defaults to 0; an index outside
                // the array throws.
                int textSize = _settings.GetValue<int>(AppConstants.TEXT_SIZE_KEY, 0);
                int[] textSizes = AppConstants.TEXT_SIZE_ARRAY;
                int fontSize = textSizes[textSize];
                
                // Worked example for fontSize 16: the body gets 16px with a 19px line-height
                // (Math.Round of 19.2), and title1 gets 32px with 37px (from 36.8). Title2 and
                // title3 get 13px (from 12.8) with 16px, and paragraphs get 16px with 19px.
                string css = "#rparticle{font-size:" + fontSize + "px!important;line-height:"
                                                  + Math.Round(fontSize*1.2) + "px!important;}"
                                 + "#rparticle .rumbletitle1{font-size: "
                                 + (fontSize *2) + "px!important;line-height: "+ Math.Round(fontSize*2.3) + "px!important;}"
                                 + "#rparticle .rumbletitle3,#rparticle .rumbletitle2{font-size:"
                                 + Math.Round(fontSize*.8) + "px!important;line-height:" + fontSize + "px;}"
                                 + "#rparticle .rumbleheadlineimage,#rparticle p{font-size:" + fontSize + "px!important;line-height:"
                                 + Math.Round(fontSize*1.2) + "px;}";
                string fontStyleContent = "<style id=\"fntAdjs\">" + css + "</style></div><div id=\"rumblerelated\">";

                string currentFntStyle;
                // An existing fntAdjs block is cut out up to its first closing style tag and
                // replaced. Without one, the new style goes in at the point where rparticle
                // closes, just before rumblerelated.
                if (content.Contains("<style id=\"fntAdjs\">"))
                {
                    int currentStart = content.IndexOf("<style id=\"fntAdjs\">");
                    int currentEnd = content.IndexOf("</style>", currentStart) + "</style>".Length;
                    currentFntStyle = content.Substring(currentStart, currentEnd - currentStart);
                }
                else
                {
                    currentFntStyle = "</div><div id=\"rumblerelated\">";
                }
                // string.Replace changes every occurrence of the matched text, not only the first.
                content = content.Replace(currentFntStyle, fontStyleContent);
            }
            return content;
        }

        /// <summary>
        /// Maps a layout code to a built-in grid from GridGenerator. Codes -1 and 10 produce the
        /// same grid, and any code not listed produces null.
        /// </summary>
        private static ITemplateItemsLayout GenerateLayout(int type)
        {
            switch (type)
            {
                case -1:
                    return GridGenerator.CreateGalrinexGrid1();
                case 0:
                    return GridGenerator.CreateSimpleGrid(8, 8, 4, false, ItemsTemplateType.ARTICLE);
                case 1:
                    return GridGenerator.CreateCurrentGrid();
                case 2:
                    return GridGenerator.CreateWindowsGrid();
                case 3:
                    return GridGenerator.CreateSimpleGrid(8, 8, 2, false, ItemsTemplateType.ARTICLE);
                case 4:
                    return GridGenerator.CreateXGrid(8, 8, 2);

                //bluego layouts
                case 10:
                    return GridGenerator.CreateGalrinexGrid1();
                case 11:
                    return GridGenerator.CreateGalrinexGrid2();
                case 12:
                    return GridGenerator.CreateGalrinexGrid3();
                case 13:
                    return GridGenerator.CreateGalrinexGrid4();
            }

            return null;
        }


        /// <summary>
        /// Pairs each attribute object with the matching type's Default instance through
        /// ReflectionUtils.SetNullAttributes. That covers the header, the sidebar, every article
        /// item of every grid view and every mobile layout entry. Null input is ignored.
        /// </summary>
        private void CheckAppAttributes(AppAttributes appAttributes)
        {
            if (appAttributes == null)
            {
                return;
            }

            ReflectionUtils.SetNullAttributes(appAttributes.HeaderAttributes, HeaderAttributes.Default);
            ReflectionUtils.SetNullAttributes(appAttributes.SidebarAttributes, SideBarAttributes.Default);

            foreach (var gridData in appAttributes.GridView)
            {
                foreach (var articleItem in gridData.ArticleItems)
                {
                    ReflectionUtils.SetNullAttributes(articleItem, ArticleItemAttributes.Default);
                }
            }

            foreach (var mobileLayoutData in appAttributes.MobileLayoutData)
            {
                ReflectionUtils.SetNullAttributes(mobileLayoutData, MobileLayoutData.Default);
            }
        }

        /// <summary>
        /// Splits galleriesCount items into gallery grids of at most 12 cells each, sized close to
        /// square. A count of 0 still yields one 1x1 grid.
        /// </summary>
        private IEnumerable<ITemplateItemsLayout> GetGalleryViews(bool isPortrait, int galleriesCount)
        {
            if (galleriesCount == 0)
            {
                return new List<ITemplateItemsLayout> {GridGenerator.CreateGalleryGrid(1, 1, isPortrait)};
            }
            const int maxItems = 12;
            var galleryGrids = new List<ITemplateItemsLayout>();
            int galleries = 0;
            while (galleries < galleriesCount)
            {
                int curItems = Math.Min(maxItems, galleriesCount - galleries);
                if (curItems <= 0)
                {
                    break;
                }
                // w is the ceiling of the square root of the items left, and h is how many full
                // rows of w fit. In portrait the two are swapped by addition and subtraction
                // instead of a temporary variable.
                int w = Math.Max(1, (int)Math.Ceiling(Math.Sqrt(curItems)));
                int h = Math.Max(1, curItems / w);

                if (isPortrait)
                {
                    w = w + h;
                    h = w - h;
                    w = w - h;
                }

                galleryGrids.Add(GridGenerator.CreateGalleryGrid(w, h, isPortrait));
                // Advances by w*h cells, which may be fewer than curItems. Example, count 5 in
                // landscape: first a 3x1 grid (3 cells), then the 2 left give a 2x1 grid. In
                // portrait the same count gives 1x3 then 1x2, and a count of 13 gives 4x3 then
                // 1x1.
                galleries += (w*h);
            }
            return galleryGrids;
        }

        /// <summary>
        /// Same sizing rules as GetGalleryViews, producing video grids instead: at most 12 items
        /// per grid, and one 1x1 grid when the count is 0.
        /// </summary>
        private IEnumerable<ITemplateItemsLayout> GetVideosViews(bool isPortrait, int videosCount)
        {
            if (videosCount == 0)
            {
                return new List<ITemplateItemsLayout> { GridGenerator.CreateVideosGrid(1, 1, isPortrait) };
            }
            const int maxItems = 12;
            var videoGrids = new List<ITemplateItemsLayout>();
            int videos = 0;
            while (videos < videosCount)
            {
                int curItems = Math.Min(maxItems, videosCount - videos);
                if (curItems <= 0)
                {
                    break;
                }
                
                int w = Math.Max(1, (int) Math.Ceiling(Math.Sqrt(curItems)));
                int h = Math.Max(1, curItems/w);
                
                if (isPortrait)
                {
                    w = w + h;
                    h = w - h;
                    w = w - h;
                }
                
                videoGrids.Add(GridGenerator.CreateVideosGrid(w, h, isPortrait));
                videos += (w*h);
            }
            return videoGrids;
        }

        /// <summary>
        /// Photo credit prefixed with the photo-by label
        /// </summary>
        /// <param name="article">article</param>
        /// <returns>Photo by content, or empty when there is no credit</returns>
        private string GetPhotobyCredit(Article article)
        {
            if (article == null)
            {
                return string.Empty;
            }
            return string.IsNullOrEmpty(article.PhotoCredit) ? string.Empty : AppConstants.PHOTO_BY + article.PhotoCredit;
        }

        /// <summary>
        /// Builds the markup placed around the title: any top video embed, then the headline image
        /// if no video was embedded.
        /// </summary>
        private string AddTopEmbed(Article article, ArticleContent articleContent, bool showPhotoDescription = true)
        {
            string result = string.Empty;
            // Runs first and removes the frames it consumes from articleContent.Frames. A
            // non-empty result means a top video exists and suppresses the headline image.
            var r = ReplaceTopImageWithVideoEmbed(articleContent);
            result += r;
            // Null Properties is treated as having a headline image.
            if (articleContent.Properties == null || articleContent.Properties.HasHeadlineImage)
            {
                if (!string.IsNullOrWhiteSpace(article.ImageUrl) && string.IsNullOrEmpty(r))
                {
                    if (showPhotoDescription)
                    {
                        string photoby = GetPhotobyCredit(article);
                        if (!string.IsNullOrEmpty(photoby))
                        {
                            photoby = photoby + "<br/>";
                        }
                        // The credit, followed by a line break, comes before the caption in one
                        // div under the image; a missing caption becomes empty.
                        result += string.Format("<div class=rumbleheadlineimage><img src=\"{0}\"><div>{1}{2}</div></div>"
                            , article.ImageUrl, photoby, article.ImageCaption ?? string.Empty);
                    }
                    else
                    {
                        result += string.Format("<div class=rumbleheadlineimage><img src=\"{0}\"></div>", article.ImageUrl);    
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Wraps articles as title, author, date token, top embed, body and extra frames inside an
        /// rparticle div, and events inside an rpevent div. Every other content type is returned as
        /// its raw body.
        /// </summary>
        private string CreateBodyFromContent(Article article, ArticleContent articleContent)
        {
            string rumbletitle3 = string.Empty;

            // On iOS the article markup starts with a line break.
            if (_deviceInfo != null && _deviceInfo.DeviceOs == DeviceOS.iOS)
            {
                rumbletitle3 = "<br/>";
            }

            string topEmbedPos = ApplicationAttributes != null && ApplicationAttributes.ReadingPane != null
                                 && ApplicationAttributes.ReadingPane.Attribute != null
                ? ApplicationAttributes.ReadingPane.Attribute.TopEmbedPosition
                : null;
            // Photo credit and caption are shown when no top-embed position is configured;
            // otherwise the reading pane's ImageCaption flag decides.
            bool showPhotoDescription = topEmbedPos == null
                                         || ApplicationAttributes.ReadingPane.Attribute.ImageCaption;

            if (articleContent.ContentType == ContentType.Article)
            {
                // Only the exact TOP_EMBED_POS_ABOVE_TITLE value moves the embed above the title.
                // Any other value, or none, places it after the date line.
                bool aboveTitle = topEmbedPos != null && topEmbedPos.Equals(AppConstants.TOP_EMBED_POS_ABOVE_TITLE);
                if (aboveTitle)
                {
                    if (_deviceInfo != null && _deviceInfo.DeviceOs == DeviceOS.iOS)
                    {
                        rumbletitle3 += "<br/>";
                    }
                    rumbletitle3 += AddTopEmbed(article, articleContent, showPhotoDescription);
                }

                rumbletitle3 += string.Format("<div class=rumbletitle1>{0}</div>", article.Title);
                rumbletitle3 += string.IsNullOrEmpty(article.Author) ? string.Empty : string.Format("<div class=rumbletitle2>By {0}</div>", article.Author);
                // $date$ is written as a literal token; nothing in this class replaces it.
                rumbletitle3 += string.Format("<div class=rumbletitle3>$date$</div>");


                if (!aboveTitle)
                {
                    rumbletitle3 += AddTopEmbed(article, articleContent, showPhotoDescription);
                }

                // The body comes after the top embed and before the remaining frames, which by now
                // exclude the ones the top embed consumed.
                rumbletitle3 += articleContent.Body;

                rumbletitle3 += CreateHtmlFromFrames(articleContent);

                return "<div id=rparticle>" + rumbletitle3 + "</div>";
            }
            else if (articleContent.ContentType == ContentType.Event)
            {
                return "<div id=rpevent>" + articleContent.Body + "</div>";
            }
            else 
            {
                return articleContent.Body;
            }
        }

        /// <summary>
        /// Builds a video element plus loader script for a frame whose URL carries videoId=
        /// followed by at least ten digits. Without such a match it returns an empty string. The
        /// player, account and embed ids come from the account info service, which is resolved from
        /// the Mvx container on every call.
        /// </summary>
        private string AddBrightcoveScriptToHTML(Frame frame)
        {
            IAccountInfoService accountInfoService = Mvx.Resolve<IAccountInfoService>();
            string matchPattern = @"videoId=\d{10,}";
            Regex r = new Regex(matchPattern);
            MatchCollection matches = r.Matches(frame.SrcLink.Url);
           
            if (matches.Count == 0)
            {
                return string.Empty;
            }

            int videoHeight;
            // Example: a 1024x768 tablet gets 432, from the shorter side 768; a phone 360 wide
            // gets 202 after truncating 202.5.
            if (_deviceInfo.IsTablet)
            {
                // 16x9 ratio
                // 0.5625 = 9/16
                videoHeight = (int)(Math.Min(_deviceInfo.DeviceHeight, _deviceInfo.DeviceWidth) * 0.5625f);
            }
            else
            {
                // 16x9 ratio
                // 0.5625 = 9/16
                videoHeight = (int)(_deviceInfo.DeviceWidth * 0.5625);
            }

            string playerId = accountInfoService.AccountInfo.BrightcovePlayerID;
            string playerEmbed = accountInfoService.AccountInfo.BrightcoveEmbed;
            string playerAccount = accountInfoService.AccountInfo.BrightcovePublisherID;
            // Only the first match is used, and its digits become a reference id; for example
            // videoId=1234567890 becomes ref:1234567890.
            string videoID = "ref:" + matches[0].Value.Replace("videoId=", string.Empty);

            Logger.DebugFormat("Embeding video of brightcove using parts of, source url : {0}", frame.SrcLink);

            // The placeholders are {0} video id, {1} account, {2} player, {3} embed and {4}
            // height; {1} to {3} also build the script path.
            return String.Format("<div class=\"BrightCovePlace\" style=\"width:100%;height:{4}px;text-align:center;margin: 10px 0px ;clear:both;\"><video data-video-id=\"{0}\"  data-account=\"{1}\"  data-player=\"{2}\"  data-embed=\"{3}\"  class=\"video-js\" controls=\"\" style=\"width: 100%; height: 100%; margin:auto\"></video> <script src=\"//players.brightcove.net/{1}/{2}_{3}/index.min.js\"></script></div>",
                                videoID,
                                playerAccount,
                                playerId,
                                playerEmbed,
                                videoHeight);
        }

        /// <summary>
        /// This method will replace top gallery image in case there is video frame block with location attribute "top"
        /// </summary>
        private string ReplaceTopImageWithVideoEmbed(ArticleContent articleContent)
        {
            // Returns the combined markup of every top video frame, in frame order, or an empty
            // string when there are no frames.
            string result = string.Empty;
            if (articleContent == null || articleContent.Frames == null)
            {
                return result;
            }

            // Iterates the original list while removing from a copy, so the collection being
            // enumerated never changes. The copy replaces Frames at the end, which alters the
            // content object for the later CreateHtmlFromFrames pass.
            var newFrames = new List<Frame>(articleContent.Frames);
            foreach (Frame frame in articleContent.Frames)
            {
                // Frames with null parameters are left in the list for CreateHtmlFromFrames.
                if (frame.Parameters == null)
                {
                    continue;
                }

                //if parameters do not exist
                if (frame.Parameters.Count == 0)
                {
                    // With an empty parameter set, a frame is embedded at the top only if its URL
                    // contains the fragment that AddBrightcoveScriptToHTML handles; other such
                    // frames stay in the list.
                    if (frame.SrcLink != null && !string.IsNullOrEmpty(frame.SrcLink.Url) &&
                        frame.SrcLink.Url.Contains("brightcove"))
                    {
                        result += AddBrightcoveScriptToHTML(frame);
                        newFrames.Remove(frame);
                    }
                    continue;
                }

                string type = frame.Parameters.ContainsKey("type") ? frame.Parameters["type"] : string.Empty;
                string location = frame.Parameters.ContainsKey("location") ? frame.Parameters["location"] : string.Empty;
                // Only frames whose type is exactly video and whose location is exactly top are
                // embedded here; the comparisons are case-sensitive.
                if (type != "video" || location != "top")
                {
                    continue;
                }
                int width = frame.Width;
                int height = frame.Height;
                // A missing size defaults to 90% of the device width and to 70% of the device
                // height on phones or 50% otherwise. Example: a 400x800 phone gets 360x560.
                if (width == 0 || height == 0)
                {
                    width = (int) (_deviceInfo.DeviceWidth*0.9);
                    height = (int) (_deviceInfo.DeviceHeight*(_deviceInfo.DeviceType == DeviceType.Phone ? 0.7 : 0.5));
                }

                // Frames without a URL, or with the bare widgets URL, are skipped but stay in the
                // list.
                if (frame.SrcLink == null || string.IsNullOrEmpty(frame.SrcLink.Url) ||
                    frame.SrcLink.Url == "http://www.tout.com/widgets/")
                {
                    continue;
                }

                if (frame.SrcLink.Url.Contains("tout.com/embed/"))
                {
                    result += BuildToutEmbed(frame);
                    newFrames.Remove(frame);
                }
                else if (frame.SrcLink.Url.Contains("youtube.com") && _deviceInfo.DeviceType == DeviceType.Tablet)
                {
                    // Tablet YouTube frames keep the pixel size computed above. On phones they
                    // fall through to the generic branch at the end.
                    result += String.Format("<div class=\"framePlace\" style=\"width:100%;text-align:center\"><iframe src=\"{0}\" width=\"{1}px\" height=\"{2}px\"></iframe></div>",
                                    frame.SrcLink.Url, width, height);
                    newFrames.Remove(frame);
                }
                else if (frame.SrcLink.Url.Contains("ooyala"))
                {
                    if (_deviceInfo.DeviceType == DeviceType.Phone)
                    {
                        // Phones derive a 16:9 height from the width with integer division; for
                        // example width 360 gives 202.
                        height = width*9/16;
                    }
                    else
                    {
                        width = height*16/9;
                    }
                    result += String.Format("<div class=\"framePlace\" style=\"width:100%;height:{2}px;text-align:center;margin: 20px 0 30px 0;clear:both;\"><iframe src=\"{0}\" width=\"100%\" height=\"{2}px\"></iframe></div>",
                                    frame.SrcLink.Url, width, height);
                    newFrames.Remove(frame);
                }
                else if (frame.SrcLink.Url.Contains("brightcove"))
                {
                    result += AddBrightcoveScriptToHTML(frame);
                    newFrames.Remove(frame);
                }
                else
                {
                    // Any other top video. Phones get a 16:9 height from the width, other devices
                    // keep the frame or default height, and the iframe always spans the full
                    // width.
                    if (_deviceInfo.DeviceType == DeviceType.Phone)
                    {
                        height = width*9/16;
                    }
                    
                    Logger.DebugFormat("Embeding video frame, source url : {0}", frame.SrcLink);
                    result += String.Format("<div class=\"framePlace\" style=\"width:100%;height:{2}px;text-align:center;margin: 20px 0 30px 0;clear:both;\"><iframe src=\"{0}\" width=\"{1}\" height=\"{2}px\"></iframe></div>",
                                    frame.SrcLink.Url, "100%", height);
                    newFrames.Remove(frame);
                }
                
            }
            articleContent.Frames = newFrames;
            return result;
        }

        /// <summary>
        /// On Android the iframe sits in a div with id evtevelTout. A reloadFrame script rewrites
        /// that div's innerHTML, which recreates the iframe. Other systems get a fixed-height box,
        /// 500px on tablets and 200px otherwise, with the iframe at 70% width.
        /// </summary>
        private string BuildToutEmbed(Frame frame)
        {
            string result = string.Empty;
            if (_deviceInfo.DeviceOs == DeviceOS.Android)
            {
                result += string.Format("<div class=\"toutPlace\"><div class=\"toutMrg\" id=\"evtevelTout\"><iframe src=\"{0}\" style=\"height:100%;width:100%;\"></iframe></div></div>", frame.SrcLink.Url);
                result = "<script>function reloadFrame(){ document.getElementById('evtevelTout').innerHTML = document.getElementById('evtevelTout').innerHTML; }</script>" + result;
            }
            else
            {
                string heightMarginRect = _deviceInfo.IsTablet ? "500" : "200";
                result += string.Format("<div style=\"width:100%;height:{1}px;text-align:center;clear:both;\"><div class=\"toutMrg\" id=\"evtevelTout\"><iframe src=\"{0}\" style=\"height:100%;width:70%;\"></iframe></div></div>", frame.SrcLink.Url, heightMarginRect);
            }
            return result;
        }

        /// <summary>
        /// Renders the frames still in articleContent.Frames after the top embed has taken its
        /// share. Each frame's HtmlCode and URL decide between the raw code, a player-specific
        /// embed or a generic iframe. Returns the concatenated markup, or an empty string when
        /// Frames is null.
        /// </summary>
        private string CreateHtmlFromFrames(ArticleContent articleContent)
        {
            string resultFrames = string.Empty;

            if (articleContent.Frames == null)
            {
                return string.Empty;
            }

            foreach (Frame frame in articleContent.Frames)
            {
                // Frames whose HtmlCode contains no iframe are dropped, unless their URL points at
                // the partner-widget host. Frames with empty HtmlCode go on to the URL checks.
                if (!string.IsNullOrEmpty(frame.HtmlCode) &&
                    frame.HtmlCode.IndexOf("<iframe", StringComparison.OrdinalIgnoreCase) < 0
                    && (frame.SrcLink == null || frame.SrcLink.Url == null ||
                        !frame.SrcLink.Url.Contains("extras.partner-widgets.example")))
                {
                    continue;
                }

                int width = frame.Width;
                int height = frame.Height;
                // A sized frame with its own HtmlCode is copied as it is, except YouTube frames,
                // which are rebuilt from the URL.
                if (width != 0 && height != 0 &&
                    !string.IsNullOrEmpty(frame.HtmlCode) &&
                    (frame.SrcLink == null || frame.SrcLink.Url == null || !frame.SrcLink.Url.Contains("youtube.com")))
                {
                    resultFrames += frame.HtmlCode;
                    continue;
                }

                // Same defaults as in ReplaceTopImageWithVideoEmbed: 90% of the device width, and
                // 70% or 50% of the device height.
                if (width == 0 || height == 0)
                {
                    width = (int) (_deviceInfo.DeviceWidth*0.9);
                    height = (int) (_deviceInfo.DeviceHeight*(_deviceInfo.DeviceType == DeviceType.Phone ? 0.7 : 0.5));
                }

                if (frame.SrcLink == null || string.IsNullOrEmpty(frame.SrcLink.Url) ||
                    frame.SrcLink.Url == "http://www.tout.com/widgets/")
                {
                    continue;
                }
                if (frame.SrcLink.Url.Contains("tout.com/widgets"))
                {
                    // 70 on iOS tablets and 100 elsewhere; the same percentage is used for both
                    // the height and the width of the iframe.
                    int iframeWidth = _deviceInfo.DeviceOs == DeviceOS.iOS && _deviceInfo.DeviceType == DeviceType.Tablet ? 70 : 100;

                    resultFrames += String.Format("<div class=\"toutPlace\"><div class=\"toutHint\">Tip: Use two fingers for scrolling</div><div class=\"toutMrg\"><iframe src=\"{0}\" style=\"height:{1}%;width:{1}%;\"></iframe></div></div>",
                        frame.SrcLink.Url, iframeWidth);
                }
                else if (frame.SrcLink.Url.Contains("tout.com/embed/"))
                {
                    int iframeWidth = _deviceInfo.DeviceOs == DeviceOS.iOS && _deviceInfo.DeviceType == DeviceType.Tablet ? 70 : 100;
                    String toutEmbed = String.Format("<div class=\"toutPlace\"><div class=\"toutMrg\"><iframe src=\"{0}\" style=\"height:{1}%;width:{1}%;\"></iframe></div></div>",
                        frame.SrcLink.Url, iframeWidth);
                    // Prefixes the same reloadFrame script that BuildToutEmbed emits on Android.
                    toutEmbed = "<script>function reloadFrame(){ document.getElementById('evtevelTout').innerHTML = document.getElementById('evtevelTout').innerHTML; }</script>" + toutEmbed;
                    resultFrames += toutEmbed;
                }
                else if (frame.SrcLink.Url.Contains("youtube.com") && _deviceInfo.DeviceType == DeviceType.Tablet)
                {
                    resultFrames += String.Format("<div class=\"framePlace\" style=\"width:100%;text-align:center\"><iframe src=\"{0}\" width=\"{1}px\" height=\"{2}px\"></iframe></div>",
                                    frame.SrcLink.Url, width, height);
                }
                else if (frame.SrcLink.Url.Contains("ooyala"))
                {
                    if (_deviceInfo.DeviceType == DeviceType.Phone)
                    {
                        height = width*9/16;
                    }
                    else
                    {
                        // Non-phones widen to 16:9 from the height instead; for example a height
                        // of 384 gives a width of 682.
                        width = height*16/9;
                    }
                    resultFrames += String.Format("<div class=\"framePlace\" style=\"width:100%;height:{2}px;text-align:center;margin: 20px 0 30px 0;clear:both;\"><iframe src=\"{0}\" width=\"{1}\" height=\"{2}px\"></iframe></div>",
                                    frame.SrcLink.Url, width, height);
                }
                else if (frame.SrcLink.Url.Contains("extras.partner-widgets.example"))
                {
                    // The widget code ends up inside a single-quoted JavaScript string within a
                    // script block. An unbroken </script> there would end the surrounding script
                    // element early, so it is split into '</' + 'script>'.
                    frame.HtmlCode = frame.HtmlCode.Replace("</script>", "</' + 'script>");

                    string resultScript = string.Empty;
                    if (_deviceInfo.DeviceOs == DeviceOS.iOS)
                    {
                        // iOS appends the iframe to resultFrames and returns the loader script
                        // through ref. Android does the reverse: it returns the script and appends
                        // the iframe through ref.
                        resultFrames = SetupIOSPhotoEmbed(resultFrames, height, frame, ref resultScript);
                    }
                    else
                    {
                        resultScript = SetupAndroidPhotoEmbed(resultScript, frame, ref resultFrames);
                    }


                    // Splits two more closing-script sequences the same way, one before </body>
                    // and one after an mc_embed.js include, wherever they appear in the assembled
                    // script.
                    resultScript = resultScript.Replace("</script></body>",
                        "</' + 'script></body>").Replace("mc_embed.js\"></script>", "mc_embed.js\"></' + 'script>");
                    
                    resultFrames += resultScript;
                    
                }
                else if (frame.SrcLink.Url.Contains("brightcove"))
                {
                    resultFrames += AddBrightcoveScriptToHTML(frame);
                }
                else
                {
                    if (_deviceInfo.DeviceType == DeviceType.Phone)
                    {
                        // Phones again switch to a 16:9 height; other devices keep the frame or
                        // default height, and the width stays at 100%.
                        height = width*9/16;
                    }
                    resultFrames += String.Format("<div class=\"framePlace\" style=\"width:100%;height:{2}px;text-align:center;margin: 20px 0 30px 0;clear:both;\"><iframe src=\"{0}\" width=\"{1}\" height=\"{2}px\"></iframe></div>",
                                    frame.SrcLink.Url, "100%", height);
                }
            }
            return resultFrames;
        }

        /// <summary>
        /// Appends a full-width empty iframe with id photoGallery to html and puts its loader
        /// script in js. Returns the extended html.
        /// </summary>
        private static string SetupIOSPhotoEmbed(string html, int h, Frame frame, ref string js)
        {
            html += string.Format("<div class='framePlace' style=\"width:100%;margin: 40px 0 20px 0;clear:both;\"><iframe id='photoGallery' style=\"width:{0};\"></iframe></div>", "100%");
            // Newlines and tabs are stripped, and single quotes become double quotes, because the
            // code is placed inside a single-quoted JavaScript string. The page is stored in the
            // global gallery, and the iframe's javascript: URL returns it as the iframe's
            // document. h is used only as the viewport meta height.
            js = string.Format("<script>var galleryIframe = document.getElementById('photoGallery');gallery = '<!DOCTYPE html><html><head><meta name=\"viewport\" content=\"initial-scale=1.0, maximum-scale=1.0, user-scalable=no, minimal-ui, width=100%, height={0} \"/></head><body><script src=\"http://ajax.googleapis.com/ajax/libs/jquery/1.11.1/jquery.min.js\"></'+'script>{1}</body></html>';galleryIframe.src = 'javascript:parent.window.gallery';</script>"
            , h, frame.HtmlCode.Replace("\r", string.Empty).Replace("\n", string.Empty).Replace("\t", string.Empty).Replace("'", "\""));
            return html;
        }

        /// <summary>
        /// Sizes the gallery iframe from the device, then appends it inside a galleryEmbedPlace div
        /// through the html ref. Returns the loader script, which also defines embedResize.
        /// </summary>
        private string SetupAndroidPhotoEmbed(string js, Frame frame, ref string html)
        {
            int embedWidth, embedHeight;
            double embedRatio;
            CalcPhotoGalleryEmbedDimen(out embedWidth, out embedHeight, out embedRatio);

            js = SetPhotoEmbedJS(js, frame, embedRatio);

            html = html + String.Format(
                "<div id='galleryEmbedPlace' style='clear:both;text-align:center;'><iframe id='photoGallery' width={0} height={1}></iframe></div>"
                , embedWidth, embedHeight);
            return js;
        }

        private string SetPhotoEmbedJS(string js, Frame frame, double embedRatio)
        {
            // The ratio is formatted with the invariant culture so the JavaScript gets a dot as
            // decimal separator, 0.75 rather than 0,75 under a comma-decimal locale.
            // embedResize(w) then sizes the iframe to w by parseInt(w * ratio).
            string embedResize = "function embedResize(w){h = parseInt(w * " + embedRatio.ToString(CultureInfo.InvariantCulture)
                + ");poI=document.getElementById('galleryEmbedPlace');poI.firstChild.height = h;poI.firstChild.width = w;}";
            js = String.Format("<script>var galleryIframe = document.getElementById('photoGallery');gallery = '<!DOCTYPE html><html><head></head><body style=\"margin:0;padding:0;\"><script src=\"http://ajax.googleapis.com/ajax/libs/jquery/1.11.1/jquery.min.js\"></'+'script>{0}</body></html>';galleryIframe.src = 'javascript:parent.window.gallery';{1}</script>"
                , frame.HtmlCode.Replace("\r", string.Empty).Replace("\n", string.Empty).Replace("\t", string.Empty).Replace("'", "\""),
                embedResize);
            return js;
        }

        /// <summary>
        /// Width is a configured fraction of one screen side, and height is that width times the
        /// ratio, truncated; for a width of 600 and a ratio of 0.75 the height is 450. On tablets
        /// the side is DeviceHeight in portrait and DeviceWidth otherwise, while phones always use
        /// DeviceWidth.
        /// </summary>
        private void CalcPhotoGalleryEmbedDimen(out int embedWidth, out int embedHeight, out double embedRatio)
        {
            if (_deviceInfo.IsTablet)
            {
                embedRatio = AppConstants.PHOTO_GALLERY_EMBED_HEIGHT_RATIO_TAB;
                bool isPortrait = _deviceInfo.IsPortrait;
                embedWidth = (int) ((isPortrait ? _deviceInfo.DeviceHeight : _deviceInfo.DeviceWidth)*
                                    AppConstants.PHOTO_GALLERY_MAX_WIDTH_TAB);
                embedHeight = (int) (embedRatio*embedWidth);
            }
            else
            {
                embedRatio = AppConstants.PHOTO_GALLERY_EMBED_HEIGHT_RATIO_PHONE;
                embedWidth = (int) (_deviceInfo.DeviceWidth*AppConstants.PHOTO_GALLERY_MAX_WIDTH_PHONE);
                embedHeight = (int) (embedRatio*embedWidth);
            }
        }

        /// <summary>
        /// Returns the loaded CSS for the content type if the map has it. Otherwise it returns a
        /// built-in stylesheet; the tablet and phone versions differ in tout box height and title
        /// size, and the phone version adds a few widget rules.
        /// </summary>
        private string GetCssStyle(ContentType contentType)
        {
            if (_contentCssStyles != null && _contentCssStyles.ContainsKey(contentType))
            {
                return _contentCssStyles[contentType];
            }

            if (_deviceInfo.IsTablet)
            {
                return "html,body{overflow-x:hidden;} #rparticle .rumbleheadlineimage{float:left;width:50%;margin: 0 15px 10px 0;} #rparticle .rumbleheadlineimage img{display:block;max-width:100%;width:100%} #rparticle{padding:20px 20px 50px 20px;text-align:left;color: #333;font-size:16px;line-height:24px;font-weight:200;} #rparticle .toutPlace{width:100%;height:700px;text-align:center;margin: 20px 0 30px 0;border-top:1px solid gray;border-bottom:1px solid gray;padding-bottom:50px;clear:both;} #rparticle .toutHint {padding: 3px;font-size: 13px;font-weight: bold;text-align: center;background: #ffee99;color: maroon;margin: 0 0 10px 0;-webkit-box-shadow: 0 0 5px 1px orange;box-shadow: 0 0 5px 1px orange; -webkit-border-radius: 3px;border-radius: 3px;margin:10px;} #rparticle img{float:left;max-width:50%;height:auto;margin:0 15px 10px 5px;padding-top:20px;} @media only screen and (max-device-width : 480px) { #rparticle .rumbleheadlineimage {width:100%;margin: 0 0 20px 0;} #rparticle img{display: block;width:100%;max-width:100%;height:auto;margin:auto;padding:20px 0 10px 0;clear:both;}} #rparticle .toutMrg{height:100%;margin:0 20px 0 20px;overflow:hidden;} #rparticle a{text-decoration:none;overflow:hidden;} #rparticle .rumbletitle1{font-family: 'Helvetica Neue', sans-serif; font-size: 18pt; font-style: normal; font-variant: normal; font-weight: 200; line-height: 1.4em; margin-bottom:1em;} #rparticle .rumbletitle3,#rparticle .rumbletitle2{font-family:Helvetica;font-size:14px;color:#333;} #rparticle .imgLine{padding:0px;} #rparticle .rumbletitle3{color:#333;margin:5px 0 5px 0;} #rparticle p{font-size:16px;color:#333;margin:20px 0;line-height:24px;font-weight:normal;} #rparticle iframe{border:0}";
            }
            return "html,body{overflow-x:hidden;} #rparticle .rumbleheadlineimage{float:left;width:50%;margin: 0 15px 10px 0;} #rparticle .rumbleheadlineimage img{display:block;max-width:100%;width:100%} #rparticle{padding:20px 20px 50px 20px;text-align:left;color: #333;font-size:16px;line-height:24px;font-weight:200;} #rparticle .toutPlace{width:100%;height:500px;text-align:center;margin: 20px 0 30px 0;border-top:1px solid gray;border-bottom:1px solid gray;padding-bottom:50px;clear:both;} #rparticle .toutHint {padding: 3px;font-size: 13px;font-weight: bold;text-align: center;background: #ffee99;color: maroon;margin: 0 0 10px 0;-webkit-box-shadow: 0 0 5px 1px orange;box-shadow: 0 0 5px 1px orange; -webkit-border-radius: 3px;border-radius: 3px;margin:10px;} #rparticle img{float:left;max-width:50%;height:auto;margin:0 15px 10px 5px;padding-top:20px;}@media only screen and (max-device-width : 480px) { #rparticle .rumbleheadlineimage {width:100%;margin: 0 0 20px 0;} #rparticle .toutPlace{height:300px;} #rparticle img{display: block;width:100%;max-width:100%;height:auto;margin:auto;padding:20px 0 10px 0;clear:both;}} #rparticle .toutMrg{height:100%; overflow:hidden;} #rparticle a{text-decoration:none;overflow:hidden;} #rparticle .rumbletitle1{font-family: 'Helvetica Neue', sans-serif; font-size: 15.5pt; font-style: normal; font-variant: normal; font-weight: 200; line-height: 1.4em; margin-bottom: 1em;} #rparticle .rumbletitle3,#rparticle .rumbletitle2{font-family:Helvetica;font-size:14px;color:#333;} #rparticle .imgLine{padding:0px;} #rparticle .rumbletitle3{color:#333;margin:5px 0 5px 0;} #rparticle p{font-size:16px;color:#333;margin:20px 0;line-height:24px;font-weight:normal;} #rparticle iframe{border:0} #widgetWochit { position:relative; left:-20px; }.trackable_sharing a{ float: left; padding-left: 1%; } .trackable_sharing div{ height: 100%; }";
        }

        /// <summary>
        /// Builds a fresh CSS map and swaps it in at the end. The Article entry comes from the
        /// reading pane and the Event entry from a server request; other content types get no
        /// entry.
        /// </summary>
        private void LoadCssStyles()
        {
            var css = new Dictionary<ContentType, string>();
            try
            {
                foreach (ContentType contentType in Enum.GetValues(typeof(ContentType)).Cast<ContentType>())
                {
                    if (contentType == ContentType.Article)
                    {
                        SynolorApplication app = ApplicationAttributes;
                        if (app != null && app.ReadingPane != null && !string.IsNullOrEmpty(app.ReadingPane.CssStyle))
                        {
                            css.Add(contentType, app.ReadingPane.CssStyle);
                            // Also written into the current map, so GetCssStyle sees the new
                            // Article style before the swap at the end.
                            _contentCssStyles[contentType] = app.ReadingPane.CssStyle;
                        }
                        continue;
                    }

                    if (contentType == ContentType.Event)
                    {
                        try
                        {
                            Uri uri = _serverService.GetCssStyleUri(contentType);
                            // Blocks on the request through Result; this method runs on the worker
                            // task started by PostInit or RefreshAppAttributes. Any failure leaves
                            // Event without an entry and does not stop the loop.
                            string val = _restService.GetStringAsync(uri).Result; 

                            if (!string.IsNullOrEmpty(val))
                            {
                                css.Add(contentType, val);
                            }
                        }
                        catch { }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "LoadCssStyles");
            }

            // The whole map is replaced at once, so readers see either the old map or the new one.
            // Types without an entry, including an Event whose request failed, fall back to the
            // built-in CSS.
            _contentCssStyles = css;
        }

        #endregion
    }
}
