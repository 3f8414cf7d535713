/*
 * Hosts the weather widget as a web page inside a side-bar row. Initialize finds the widget titled
 * "Weather" in the view model and configures a WebView with JavaScript, storage and geolocation
 * enabled. It then loads the widget's Icon value as the page URL. DoBind does nothing, so the page
 * is loaded once per view.
 */
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Evtevel.Core.ViewModels;
using LorleTo.Controls.SideBar;
using Evtevel.Core.Infratsructure;
using System.Linq;
using Synolor.Core.Attributes;
using Synolor.Droid;
using Android.Locations;
using Android.Content;
using Android.Provider;
using Android.App;

namespace LorleTo.Adapters
{
    internal class WeatherWidgetItemViewHolder : MenuListItemViewHolder
    {
        private WebView _webView;
        private TouchEventInterceptingLinearLayout _webViewContainer;

        public override void Initialize(View view, MenuViewModel viewModel, object activeItem)
        {
            // The title must equal "Weather" exactly; FirstOrDefault gives null when no widget
            // matches.
            ActiveWidget widget = viewModel.Widgets.Where(w => w.TheItem.Title == "Weather").FirstOrDefault();
            if (widget == null)
            {
                // Without the widget, the holder returns before touching any view, leaving the row
                // unstyled and both fields null.
                return;
            }
            _webViewContainer = view.FindViewById<TouchEventInterceptingLinearLayout>(Resource.Id.webProgressContainer);
            _webView = view.FindViewById<WebView>(Resource.Id.webProgress);
            SideBarAttributes sidebarAttrs = viewModel.ApplicationAttributes.SideBar.Attributes;

            // The same Icon value is handed to the chrome client and later loaded as the URL.
            var client = new WeatherGeoChromeClient(widget.TheItem.Icon);

            // SetLayerType exists only from Honeycomb (API 11), so older devices skip the call.
            if ((int)Android.OS.Build.VERSION.SdkInt >= (int)BuildVersionCodes.Honeycomb)
            {
                _webView.SetLayerType(LayerType.Software, null);
            }
            _webView.SetWebChromeClient(client);
            _webView.SetWebViewClient(new InvisibleProgressWebViewClient());


            _webViewContainer.LayoutParameters.Height = DroidAttributes.SIDEBAR_ROW_HEIGHT;
            _webView.Settings.JavaScriptEnabled = true;
            _webView.Settings.SetAppCacheEnabled(true);
            _webView.Settings.DatabaseEnabled = true;
            _webView.Settings.DomStorageEnabled = true;
            _webView.Settings.SetGeolocationEnabled(true);
            // Geolocation data is stored under a directory built from the app's own package name.
            _webView.Settings.SetGeolocationDatabasePath("/data/data/" + view.Context.PackageName);
            _webView.LoadUrl(widget.TheItem.Icon);
            // The WebView fills its container, whose height was set to the side-bar row height
            // above.
            _webView.LayoutParameters = new LinearLayout.LayoutParams(Android.Views.ViewGroup.LayoutParams.MatchParent, Android.Views.ViewGroup.LayoutParams.MatchParent);
            _webViewContainer.BottomBorderSize = DroidAttributes.SIDEBAR_THIN_SEPARATOR;
            _webViewContainer.SidebarSeparatorStyle = sidebarAttrs.SeparatorType;
            _webViewContainer.RightBorderColor = Color.ParseColor(sidebarAttrs.SeparatorColor);
        }

        /// <summary>
        /// The body is empty, so rebinding leaves the loaded page as it is.
        /// </summary>
        public override void DoBind(ISectionItem activeItem)
        {
        }


    }
}
