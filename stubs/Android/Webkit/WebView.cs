// Stand-in for Mono.Android (Android.Webkit): no Android device or Java VM here.
// A WebView records what it loads and calls its clients as a page loads, nothing is rendered.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Webkit
{
    /// <summary>
    /// Imitates the Android.Webkit types and AbsoluteLayout without a browser engine: a WebView
    /// keeps a history list and a load counter, and each load posts a callback to the main loop
    /// that calls OnPageStarted, then Finish, which reports title, progress, visited history and
    /// OnPageFinished. Only file: URLs and http(s) URLs on a loopback host are read, on a worker
    /// task whose result is posted back to the main loop. A later load, StopLoading or Destroy
    /// bumps the counter, so callbacks still queued for an older load return without doing
    /// anything. CookieManager keeps cookies in memory, by host.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class JavascriptInterfaceAttribute : Attribute
    {
    }

    public enum CacheModes
    {
        Default = -1,
        Normal = 0,
        CacheElseNetwork = 1,
        NoCache = 2,
        CacheOnly = 3,
    }

    public enum ClientError
    {
        Unknown = -1,
        HostLookup = -2,
        Unsupported = -3,
        Authentication = -4,
        ProxyAuthentication = -5,
        Connect = -6,
        Io = -7,
        Timeout = -8,
        RedirectLoop = -9,
        UnsupportedScheme = -10,
        FailedSslHandshake = -11,
        BadUrl = -12,
        File = -13,
        FileNotFound = -14,
        TooManyRequests = -15,
    }

    [Register("android/webkit/WebSettings", DoNotGenerateAcw = true)]
    public class WebSettings : Java.Lang.Object
    {
        [Register("android/webkit/WebSettings$PluginState", DoNotGenerateAcw = true)]
        public sealed class PluginState : Java.Lang.Object
        {
            PluginState()
            {
            }

            public static readonly PluginState On = new PluginState();
            public static readonly PluginState OnDemand = new PluginState();
            public static readonly PluginState Off = new PluginState();
        }

        [Register("android/webkit/WebSettings$LayoutAlgorithm", DoNotGenerateAcw = true)]
        public sealed class LayoutAlgorithm : Java.Lang.Object
        {
            LayoutAlgorithm()
            {
            }

            public static readonly LayoutAlgorithm Normal = new LayoutAlgorithm();
            public static readonly LayoutAlgorithm SingleColumn = new LayoutAlgorithm();
            public static readonly LayoutAlgorithm NarrowColumns = new LayoutAlgorithm();
            public static readonly LayoutAlgorithm TextAutosizing = new LayoutAlgorithm();
        }

        [Register("android/webkit/WebSettings$RenderPriority", DoNotGenerateAcw = true)]
        public sealed class RenderPriority : Java.Lang.Object
        {
            RenderPriority()
            {
            }

            public static readonly RenderPriority Normal = new RenderPriority();
            public static readonly RenderPriority High = new RenderPriority();
            public static readonly RenderPriority Low = new RenderPriority();
        }

        internal WebSettings()
        {
            UserAgentString = "Mozilla/5.0 (Linux; Android " + Build.VERSION.Release + "; " + Build.Model + ") AppleWebKit/537.36 (KHTML, like Gecko) Version/4.0 Mobile Safari/537.36";
            DefaultTextEncodingName = "UTF-8";
            TextZoom = 100;
            LoadsImagesAutomatically = true;
            AllowFileAccess = true;
            DefaultFontSize = 16;
        }

        public bool JavaScriptEnabled { get; set; }
        public bool JavaScriptCanOpenWindowsAutomatically { get; set; }
        public bool DomStorageEnabled { get; set; }
        public bool DatabaseEnabled { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool UseWideViewPort { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public bool DisplayZoomControls { get; set; }
        public bool AllowFileAccess { get; set; }
        public bool AllowContentAccess { get; set; }
        public bool LoadsImagesAutomatically { get; set; }
        public bool BlockNetworkImage { get; set; }
        public bool MediaPlaybackRequiresUserGesture { get; set; }
        public bool SaveFormData { get; set; }
        public bool SavePassword { get; set; }
        public CacheModes CacheMode { get; set; }
        public string UserAgentString { get; set; }
        public string DefaultTextEncodingName { get; set; }
        public int TextZoom { get; set; }
        public int DefaultFontSize { get; set; }
        public bool AppCacheEnabled { get; private set; }
        public string AppCachePath { get; private set; }
        public bool GeolocationEnabled { get; private set; }
        public string GeolocationDatabasePath { get; private set; }
        public bool SupportZoom { get; private set; }
        public bool SupportMultipleWindows { get; private set; }
        public PluginState PluginStateValue { get; private set; }
        public LayoutAlgorithm LayoutAlgorithmValue { get; private set; }

        public void SetAppCacheEnabled(bool flag) { AppCacheEnabled = flag; }
        public void SetAppCachePath(string appCachePath) { AppCachePath = appCachePath; }
        public void SetAppCacheMaxSize(long appCacheMaxSize) { }
        public void SetGeolocationEnabled(bool flag) { GeolocationEnabled = flag; }
        public void SetGeolocationDatabasePath(string databasePath) { GeolocationDatabasePath = databasePath; }
        public void SetSupportZoom(bool support) { SupportZoom = support; }
        public void SetSupportMultipleWindows(bool support) { SupportMultipleWindows = support; }
        public void SetPluginState(PluginState state) { PluginStateValue = state; }
        public void SetLayoutAlgorithm(LayoutAlgorithm l) { LayoutAlgorithmValue = l; }
        public void SetRenderPriority(RenderPriority priority) { }
        public void SetDatabasePath(string databasePath) { }
        public void SetEnableSmoothTransition(bool enable) { }
    }

    [Register("android/webkit/WebViewClient", DoNotGenerateAcw = true)]
    public class WebViewClient : Java.Lang.Object
    {
        public WebViewClient()
        {
        }

        protected WebViewClient(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public virtual bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            return false;
        }

        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
        }

        public virtual void OnPageFinished(WebView view, string url)
        {
        }

        public virtual void OnLoadResource(WebView view, string url)
        {
        }

        public virtual void OnReceivedError(WebView view, ClientError errorCode, string description, string failingUrl)
        {
        }

        public virtual void OnReceivedSslError(WebView view, SslErrorHandler handler, Android.Net.Http.SslError error)
        {
            handler.Cancel();
        }

        public virtual void DoUpdateVisitedHistory(WebView view, string url, bool isReload)
        {
        }

        public virtual void OnScaleChanged(WebView view, float oldScale, float newScale)
        {
        }

        public virtual WebResourceResponse ShouldInterceptRequest(WebView view, string url)
        {
            return null;
        }
    }

    [Register("android/webkit/WebResourceResponse", DoNotGenerateAcw = true)]
    public class WebResourceResponse : Java.Lang.Object
    {
        public WebResourceResponse(string mimeType, string encoding, System.IO.Stream data)
        {
            MimeType = mimeType;
            Encoding = encoding;
            Data = data;
        }

        public string MimeType { get; private set; }
        public string Encoding { get; private set; }
        public System.IO.Stream Data { get; private set; }
    }

    [Register("android/webkit/SslErrorHandler", DoNotGenerateAcw = true)]
    public class SslErrorHandler : Java.Lang.Object
    {
        public bool Proceeded { get; private set; }

        public virtual void Proceed()
        {
            Proceeded = true;
        }

        public virtual void Cancel()
        {
        }
    }

    [Register("android/webkit/GeolocationPermissions", DoNotGenerateAcw = true)]
    public class GeolocationPermissions : Java.Lang.Object
    {
        [Register("android/webkit/GeolocationPermissions$Callback", DoNotGenerateAcw = true)]
        public interface ICallback : IJavaObject
        {
            void Invoke(string origin, bool allow, bool retain);
        }

        internal sealed class Callback : Java.Lang.Object, ICallback
        {
            public readonly Dictionary<string, bool> Answers = new Dictionary<string, bool>();

            public void Invoke(string origin, bool allow, bool retain)
            {
                Answers[origin ?? string.Empty] = allow;
            }
        }
    }

    [Register("android/webkit/ValueCallback", DoNotGenerateAcw = true)]
    public interface IValueCallback : IJavaObject
    {
        void OnReceiveValue(Java.Lang.Object value);
    }

    [Register("android/webkit/WebChromeClient", DoNotGenerateAcw = true)]
    public class WebChromeClient : Java.Lang.Object
    {
        [Register("android/webkit/WebChromeClient$CustomViewCallback", DoNotGenerateAcw = true)]
        public interface ICustomViewCallback : IJavaObject
        {
            void OnCustomViewHidden();
        }

        public WebChromeClient()
        {
        }

        protected WebChromeClient(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public virtual void OnProgressChanged(WebView view, int newProgress)
        {
        }

        public virtual void OnReceivedTitle(WebView view, string title)
        {
        }

        public virtual void OnReceivedIcon(WebView view, Bitmap icon)
        {
        }

        public virtual void OnGeolocationPermissionsShowPrompt(string origin, GeolocationPermissions.ICallback callback)
        {
        }

        public virtual void OnGeolocationPermissionsHidePrompt()
        {
        }

        public virtual bool OnJsAlert(WebView view, string url, string message, JsResult result)
        {
            return false;
        }

        public virtual bool OnConsoleMessage(ConsoleMessage consoleMessage)
        {
            return false;
        }

        public virtual void OnShowCustomView(View view, ICustomViewCallback callback)
        {
        }

        public virtual void OnHideCustomView()
        {
        }

        public virtual void OnCloseWindow(WebView window)
        {
        }
    }

    [Register("android/webkit/JsResult", DoNotGenerateAcw = true)]
    public class JsResult : Java.Lang.Object
    {
        public void Confirm()
        {
        }

        public void Cancel()
        {
        }
    }

    [Register("android/webkit/ConsoleMessage", DoNotGenerateAcw = true)]
    public class ConsoleMessage : Java.Lang.Object
    {
        public ConsoleMessage(string message, string sourceId, int lineNumber)
        {
            Message = message;
            SourceId = sourceId;
            LineNumber = lineNumber;
        }

        public string Message { get; private set; }
        public string SourceId { get; private set; }
        public int LineNumber { get; private set; }
    }

    [Register("android/webkit/DownloadListener", DoNotGenerateAcw = true)]
    public interface IDownloadListener : IJavaObject
    {
        void OnDownloadStart(string url, string userAgent, string contentDisposition, string mimetype, long contentLength);
    }

    /// <summary>
    /// Records what it is asked to load (Url, LoadedData, EvaluatedScripts, history) and, on the
    /// main loop, calls its WebViewClient (OnPageStarted, then OnPageFinished; OnReceivedError when
    /// a local page cannot be fetched) and WebChromeClient (OnProgressChanged, OnReceivedTitle).
    /// Pages on 127.0.0.1/localhost and file: URLs are really fetched (LoadedData holds them);
    /// other hosts are only recorded. NavigateTo(url) acts as a link tap (ShouldOverrideUrlLoading first).
    /// </summary>
    [Register("android/webkit/WebView", DoNotGenerateAcw = true)]
    public class WebView : AbsoluteLayout
    {
        [Register("android/webkit/WebView$HitTestResult", DoNotGenerateAcw = true)]
        public class HitTestResult : Java.Lang.Object
        {
            public HitTestResultType Type { get; internal set; }
            public string Extra { get; internal set; }
        }

        public enum HitTestResultType
        {
            Unknown = 0,
            AnchorType = 1,
            PhoneType = 2,
            GeoType = 3,
            EmailType = 4,
            ImageType = 5,
            SrcAnchorType = 7,
            SrcImageAnchorType = 8,
            EditTextType = 9,
        }

        readonly WebSettings settings = new WebSettings();
        readonly List<string> history = new List<string>();
        readonly List<string> scripts = new List<string>();
        readonly Dictionary<string, Java.Lang.Object> interfaces = new Dictionary<string, Java.Lang.Object>();
        int historyIndex = -1;
        int loadGeneration;

        /// <summary>Every WebView made, for the host to inspect.</summary>
        public static event Action<WebView, string> PageLoading;

        public WebView(Context context)
            : base(context)
        {
        }

        public WebView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public WebView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        protected WebView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public WebSettings Settings
        {
            get { return settings; }
        }

        public WebViewClient WebViewClient { get; private set; }
        public WebChromeClient WebChromeClient { get; private set; }
        public IDownloadListener DownloadListener { get; private set; }
        public string Url { get; private set; }
        public string OriginalUrl { get; private set; }
        public string Title { get; private set; }
        public int Progress { get; private set; }
        public float Scale { get { return 1f; } }
        public int ContentHeight { get; private set; }
        public bool IsDestroyed { get; private set; }
        public bool IsPaused { get; private set; }

        /// <summary>The HTML or data of the current page (fetched or given); null when not fetched.</summary>
        public string LoadedData { get; private set; }

        /// <summary>The MIME type given with LoadData/LoadDataWithBaseURL or reported by the server.</summary>
        public string LoadedMimeType { get; private set; }

        /// <summary>The scripts run with "javascript:" URLs or EvaluateJavascript, oldest first.</summary>
        public IList<string> EvaluatedScripts
        {
            get { return scripts.ToList(); }
        }

        /// <summary>The objects added with AddJavascriptInterface, by name.</summary>
        public IDictionary<string, Java.Lang.Object> JavascriptInterfaces
        {
            get { return new Dictionary<string, Java.Lang.Object>(interfaces); }
        }

        public IList<string> History
        {
            get { return history.ToList(); }
        }

        public void SetWebViewClient(WebViewClient client)
        {
            WebViewClient = client;
        }

        public void SetWebChromeClient(WebChromeClient client)
        {
            WebChromeClient = client;
        }

        public void SetDownloadListener(IDownloadListener listener)
        {
            DownloadListener = listener;
        }

        public void AddJavascriptInterface(Java.Lang.Object @object, string name)
        {
            if (name != null)
            {
                interfaces[name] = @object;
            }
        }

        public void RemoveJavascriptInterface(string name)
        {
            interfaces.Remove(name);
        }

        public void LoadUrl(string url)
        {
            LoadUrl(url, null);
        }

        /// <summary>
        /// The additional headers are ignored in this stub, while Android sends them with the
        /// request.
        /// </summary>
        public void LoadUrl(string url, IDictionary<string, string> additionalHttpHeaders)
        {
            if (url == null)
            {
                return;
            }
            if (url.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase))
            {
                scripts.Add(url.Substring("javascript:".Length));
                return;
            }
            Navigate(url, null, null, true);
        }

        public void LoadData(string data, string mimeType, string encoding)
        {
            Navigate("about:blank", data ?? string.Empty, mimeType ?? "text/html", true);
        }

        /// <summary>
        /// This stub puts baseUrl into the history and ignores historyUrl, whereas Android uses
        /// historyUrl for the history entry.
        /// </summary>
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            Navigate(baseUrl ?? "about:blank", data ?? string.Empty, mimeType ?? "text/html", true);
        }

        /// <summary>
        /// The post data is ignored in this stub, and a local URL is fetched with a GET (see
        /// Fetch), while Android sends a POST with that body.
        /// </summary>
        public void PostUrl(string url, byte[] postData)
        {
            Navigate(url, null, null, true);
        }

        /// <summary>A tap on a link in the page: the client may take it (ShouldOverrideUrlLoading), else it loads.</summary>
        public bool NavigateTo(string url)
        {
            if (WebViewClient != null && WebViewClient.ShouldOverrideUrlLoading(this, url))
            {
                return false;
            }
            Navigate(url, null, null, true);
            return true;
        }

        void Navigate(string url, string data, string mimeType, bool addToHistory)
        {
            var generation = ++loadGeneration;
            if (addToHistory)
            {
                if (historyIndex < history.Count - 1)
                {
                    history.RemoveRange(historyIndex + 1, history.Count - historyIndex - 1);
                }
                history.Add(url);
                historyIndex = history.Count - 1;
            }
            Url = url;
            OriginalUrl = url;
            LoadedData = data;
            LoadedMimeType = mimeType;
            Progress = 0;
            var loading = PageLoading;
            if (loading != null)
            {
                loading(this, url);
            }
            var handler = new Handler();
            handler.Post(() =>
            {
                if (generation != loadGeneration || IsDestroyed)
                {
                    return;
                }
                if (WebViewClient != null)
                {
                    WebViewClient.OnPageStarted(this, url, null);
                }
                if (WebChromeClient != null)
                {
                    WebChromeClient.OnProgressChanged(this, 10);
                }
                // The progress reported here is either 10 or 100, with nothing in between.
                if (data != null || !ShouldFetch(url))
                {
                    Finish(generation, url, data, null);
                    return;
                }
                System.Threading.Tasks.Task.Run(() =>
                {
                    string body = null;
                    string error = null;
                    try
                    {
                        body = Fetch(url);
                    }
                    catch (Exception e)
                    {
                        error = e.Message;
                    }
                    handler.Post(() => Finish(generation, url, body, error));
                });
            });
        }

        static bool ShouldFetch(string url)
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                return false;
            }
            if (uri.IsFile)
            {
                return true;
            }
            return (uri.Scheme == "http" || uri.Scheme == "https") && (uri.IsLoopback || uri.Host == "localhost");
        }

        static string Fetch(string url)
        {
            var uri = new Uri(url);
            if (uri.IsFile)
            {
                return System.IO.File.ReadAllText(uri.LocalPath);
            }
            using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) })
            {
                var response = client.GetAsync(uri).GetAwaiter().GetResult();
                response.EnsureSuccessStatusCode();
                return response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            }
        }

        void Finish(int generation, string url, string body, string error)
        {
            if (generation != loadGeneration || IsDestroyed)
            {
                return;
            }
            // Any failure, whether a missing file, a refused connection or an HTTP error status
            // (EnsureSuccessStatusCode throws), is reported as ClientError.Connect, with the
            // exception message as the description. Android uses the code that matches the
            // failure, such as FileNotFound, and reports HTTP error statuses through a separate
            // callback, not OnReceivedError.
            if (error != null)
            {
                if (WebViewClient != null)
                {
                    WebViewClient.OnReceivedError(this, ClientError.Connect, error, url);
                }
            }
            else
            {
                if (body != null)
                {
                    LoadedData = body;
                    // Nothing is laid out, so the height is estimated from the text length, for
                    // example a 2000-character page gives 200. Android measures the height of the
                    // rendered content.
                    ContentHeight = body.Length / 10;
                }
                var match = body == null ? null : Regex.Match(body, @"<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                Title = match != null && match.Success ? WebUtility.HtmlDecode(match.Groups[1].Value.Trim()) : url;
                if (WebChromeClient != null)
                {
                    WebChromeClient.OnReceivedTitle(this, Title);
                }
            }
            Progress = 100;
            if (WebChromeClient != null)
            {
                WebChromeClient.OnProgressChanged(this, 100);
            }
            if (WebViewClient != null)
            {
                WebViewClient.DoUpdateVisitedHistory(this, url, false);
                WebViewClient.OnPageFinished(this, url);
            }
        }

        /// <summary>
        /// The script is only recorded in this stub, and the callback always receives the string
        /// "null" on a later main-loop turn. Android runs the script and passes its result as JSON.
        /// </summary>
        public void EvaluateJavascript(string script, IValueCallback resultCallback)
        {
            scripts.Add(script);
            if (resultCallback != null)
            {
                new Handler().Post(() => resultCallback.OnReceiveValue(new Java.Lang.String("null")));
            }
        }

        public bool CanGoBack()
        {
            return historyIndex > 0;
        }

        public bool CanGoForward()
        {
            return historyIndex < history.Count - 1;
        }

        public void GoBack()
        {
            if (CanGoBack())
            {
                historyIndex--;
                Navigate(history[historyIndex], null, null, false);
            }
        }

        public void GoForward()
        {
            if (CanGoForward())
            {
                historyIndex++;
                Navigate(history[historyIndex], null, null, false);
            }
        }

        public void Reload()
        {
            if (Url != null)
            {
                Navigate(Url, LoadedMimeType != null && Url == "about:blank" ? LoadedData : null, LoadedMimeType, false);
            }
        }

        public void StopLoading()
        {
            loadGeneration++;
        }

        public void ClearHistory()
        {
            history.Clear();
            if (Url != null)
            {
                history.Add(Url);
            }
            historyIndex = history.Count - 1;
        }

        public void ClearCache(bool includeDiskFiles)
        {
        }

        public void ClearFormData()
        {
        }

        public void ClearView()
        {
            LoadedData = null;
        }

        public void OnPause()
        {
            IsPaused = true;
        }

        public void OnResume()
        {
            IsPaused = false;
        }

        public void PauseTimers()
        {
        }

        public void ResumeTimers()
        {
        }

        public void Destroy()
        {
            IsDestroyed = true;
            loadGeneration++;
        }

        /// <summary>
        /// This stub always reports Unknown with no extra value, while Android describes the
        /// element under the last touch, such as a link or an image.
        /// </summary>
        public HitTestResult GetHitTestResult()
        {
            return new HitTestResult { Type = HitTestResultType.Unknown };
        }

        public void SetInitialScale(int scaleInPercent)
        {
        }

        public bool ZoomIn()
        {
            return false;
        }

        public bool ZoomOut()
        {
            return false;
        }

        public static void SetWebContentsDebuggingEnabled(bool enabled)
        {
        }

        public override string ToString()
        {
            return base.ToString() + " <" + (Url ?? "blank") + ">";
        }
    }

    [Register("android/webkit/CookieManager", DoNotGenerateAcw = true)]
    public class CookieManager : Java.Lang.Object
    {
        static readonly CookieManager instance = new CookieManager();
        readonly Dictionary<string, Dictionary<string, string>> cookies = new Dictionary<string, Dictionary<string, string>>();

        public static CookieManager Instance
        {
            get { return instance; }
        }

        public bool AcceptCookie { get; private set; } = true;

        public void SetAcceptCookie(bool accept)
        {
            AcceptCookie = accept;
        }

        static string HostOf(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri) ? uri.Host : url;
        }

        /// <summary>
        /// Only the name=value pair before the first ';' is kept, and it is stored under the URL's
        /// host (or under the whole string when the URL can't be parsed). Domain, path and expiry
        /// attributes are dropped, unlike Android, which applies them. A value with no '=' is
        /// stored under its trimmed text with an empty value, for example "flag; Path=/" gives
        /// flag=.
        /// </summary>
        public void SetCookie(string url, string value)
        {
            if (value == null)
            {
                return;
            }
            var pair = value.Split(';')[0];
            var eq = pair.IndexOf('=');
            var name = eq < 0 ? pair.Trim() : pair.Substring(0, eq).Trim();
            Dictionary<string, string> jar;
            if (!cookies.TryGetValue(HostOf(url), out jar))
            {
                cookies[HostOf(url)] = jar = new Dictionary<string, string>();
            }
            jar[name] = eq < 0 ? string.Empty : pair.Substring(eq + 1).Trim();
        }

        public string GetCookie(string url)
        {
            Dictionary<string, string> jar;
            return cookies.TryGetValue(HostOf(url), out jar) && jar.Count > 0 ? string.Join("; ", jar.Select(p => p.Key + "=" + p.Value)) : null;
        }

        public bool HasCookies()
        {
            return cookies.Values.Any(j => j.Count > 0);
        }

        public void RemoveAllCookie()
        {
            cookies.Clear();
        }

        /// <summary>
        /// This stub removes nothing here, because it keeps no expiry times and so cannot tell
        /// session cookies from the others.
        /// </summary>
        public void RemoveSessionCookie()
        {
        }

        public void Flush()
        {
        }
    }

    [Register("android/webkit/CookieSyncManager", DoNotGenerateAcw = true)]
    public sealed class CookieSyncManager : Java.Lang.Object
    {
        static CookieSyncManager instance;

        public static CookieSyncManager CreateInstance(Context context)
        {
            return instance ?? (instance = new CookieSyncManager());
        }

        public static CookieSyncManager Instance
        {
            get { return instance ?? (instance = new CookieSyncManager()); }
        }

        public void Sync()
        {
        }

        public void StartSync()
        {
        }

        public void StopSync()
        {
        }
    }
}

namespace Android.Net.Http
{
    [Register("android/net/http/SslError", DoNotGenerateAcw = true)]
    public class SslError : Java.Lang.Object
    {
        public string Url { get; set; }
        public int PrimaryError { get; set; }
    }
}

namespace Android.Widget
{
    [Register("android/widget/AbsoluteLayout", DoNotGenerateAcw = true)]
    public class AbsoluteLayout : ViewGroup
    {
        [Register("android/widget/AbsoluteLayout$LayoutParams", DoNotGenerateAcw = true)]
        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height, int x, int y)
                : base(width, height)
            {
                X = x;
                Y = y;
            }

            public LayoutParams(ViewGroup.LayoutParams source)
                : base(source)
            {
                if (source is LayoutParams other)
                {
                    X = other.X;
                    Y = other.Y;
                }
            }

            public LayoutParams(Context c, IAttributeSet attrs)
                : base(c, attrs)
            {
                X = LayoutInflater.LayoutDimension(attrs, "layout_x", 0);
                Y = LayoutInflater.LayoutDimension(attrs, "layout_y", 0);
            }

            public int X { get; set; }
            public int Y { get; set; }
        }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams()
        {
            return new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent, 0, 0);
        }

        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs)
        {
            return new LayoutParams(Context, attrs);
        }

        protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p)
        {
            return new LayoutParams(p);
        }

        protected override bool CheckLayoutParams(ViewGroup.LayoutParams p)
        {
            return p is LayoutParams;
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            for (int i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.Visibility == ViewStates.Gone)
                {
                    continue;
                }
                var lp = child.LayoutParameters as LayoutParams;
                var x = PaddingLeft + (lp == null ? 0 : lp.X);
                var y = PaddingTop + (lp == null ? 0 : lp.Y);
                child.Layout(x, y, x + child.MeasuredWidth, y + child.MeasuredHeight);
            }
        }

        public AbsoluteLayout(Context context)
            : base(context)
        {
        }

        public AbsoluteLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public AbsoluteLayout(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        protected AbsoluteLayout(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
