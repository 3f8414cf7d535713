/*
 * Shows a comment page in a WebView, with an action bar styled from the view model's application
 * attributes. OnCreate sets up the WebView with a CommentsWebViewClient, builds the bar through
 * SetupActionBar and subscribes to the view model's PropertyChanged; OnDestroy unsubscribes. A
 * later CommentUrl change reloads the page and updates the client's InitialUrl, and an
 * ApplicationAttributes change repaints the bar background. Pause and resume are published as
 * system event messages when a messenger resolves. On phones, the screen is locked to portrait
 * while views are inflated.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.ViewModels;
using Evtevel.Core.Messages;
using Evtevel.Core.ViewModels;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.FontsManager;
using Evtevel.Plugin.Logger;
using LorleTo.Utils;
using System.ComponentModel;
using Synolor.Core.Helpers;
using Synolor.Droid;
using View = Android.Views.View;

namespace LorleTo.Views
{
    /// <summary>
    /// Portrait on phones is set through SetOrientation, not through this attribute.
    /// </summary>
    [Activity(Label = "Comments", Theme = "@style/EvtevelActionBarTheme")]
    internal class CommentsView : BaseActionBarActivity
    {
        /// <summary>
        /// Static, so every instance logs under the same "CommentsView" name.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger("CommentsView");
        private IFontManager<Android.Graphics.Typeface> _fontManager;
        /// <summary>
        /// Assigned in OnCreate before the PropertyChanged subscription, so the handler runs only
        /// after this field is set.
        /// </summary>
        private WebView webComments;
        /// <summary>
        /// Kept as a field so that later CommentUrl changes can update its InitialUrl as well as
        /// the page.
        /// </summary>
        private CommentsWebViewClient _commentsWebViewClient;

        public CommentsView() : base() { }

        /// <summary>
        /// Casts base.ViewModel, so a view model of any other type throws InvalidCastException when
        /// read.
        /// </summary>
        public new CommentsViewModel ViewModel
        {
            get { return (CommentsViewModel) base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Reuses the browser layout only for its WebView; the bars that BrowserView drives are
            // not used here.
            SetContentView(Resource.Layout.BrowserView);

            webComments = (WebView) FindViewById(Resource.Id.ContentWebView);
            var settings = webComments.Settings;
            settings.JavaScriptEnabled = true;
            // Nothing later switches this off, so built-in zoom controls stay enabled on this
            // screen.
            settings.BuiltInZoomControls = true;
            webComments.RequestFocusFromTouch();
            _commentsWebViewClient = new CommentsWebViewClient();
            webComments.SetWebViewClient(_commentsWebViewClient);
            webComments.SetWebChromeClient(new WebChromeClient());


            // The action bar is set up before the page loads, so the styling does not wait on the
            // network.
            SetupActionBar();
            ViewModel.PropertyChanged += ViewModelOnPropertyChanged;

            // With a null CommentUrl nothing loads and InitialUrl stays unset until a "CommentUrl"
            // change reaches ViewModelOnPropertyChanged.
            if (ViewModel.CommentUrl != null)
            {
                webComments.LoadUrl(ViewModel.CommentUrl);
                // The client keeps this URL so it can return to the discussion after a social
                // login completes.
                _commentsWebViewClient.InitialUrl = ViewModel.CommentUrl;
            }
        }

        /// <summary>
        /// The shadow view is looked up in every case, but it is styled only when
        /// ApplicationAttributes is present.
        /// </summary>
        private void AddHeaderShadow()
        {
            View shadow = FindViewById(Resource.Id.DescriptionHeaderViewS);
            if (this.ViewModel.ApplicationAttributes != null)
            {
                AttributesUtils.BuildHeaderShadow(shadow, ViewModel.ApplicationAttributes.Header.Attributes);
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            PublishEvent(new SystemPauseEventMessage(this));
        }

        protected override void OnResume()
        {
            base.OnResume();
            PublishEvent(new SystemResumeEventMessage(this));
        }

        /// <summary>
        /// A messenger that cannot be resolved is skipped silently. An exception thrown while
        /// resolving or publishing is logged with the event name instead of escaping the lifecycle
        /// callback.
        /// </summary>
        private void PublishEvent(SystemEventMessage eventMessage)
        {
            try
            {
                IMvxMessenger messenger;
                if (Mvx.TryResolve(out messenger))
                {
                    messenger.Publish(eventMessage);
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("MvxMessenger could not be reached, EventNames: {0}, {1}", eventMessage.Event, ex.Message);
            }
        }

        /// <summary>
        /// This runs for every view inflated, so SetOrientation runs many times; the result is the
        /// same each time.
        /// </summary>
        public override View OnCreateView(View parent, string name, Context context, IAttributeSet attrs)
        {
            SetOrientation();
            return base.OnCreateView(parent, name, context, attrs);
        }

        private void SetOrientation()
        {
            IDeviceInfo deviceInfo;
            try
            {
                // If the container itself throws, the catch sets deviceInfo to null, so the
                // resource flag still decides the orientation.
                Mvx.TryResolve(out deviceInfo);
            }
            catch (Exception ex)
            {
                deviceInfo = null;
                Logger.Error("failed initing Mvx " + ex.StackTrace);

            }
            // When device info cannot be resolved, the resource flag decides instead, and only
            // phones are locked.
            var isPhone = deviceInfo != null ? !deviceInfo.IsTablet : Resources.GetBoolean(Resource.Boolean.phone);
            if (!isPhone) return;

            // SensorPortrait (allowing upside down) is used only from API 18 on; older versions
            // get plain Portrait.
            RequestedOrientation = Build.VERSION.SdkInt < BuildVersionCodes.JellyBeanMr2 ? Android.Content.PM.ScreenOrientation.Portrait : Android.Content.PM.ScreenOrientation.SensorPortrait;
        }

        /// <summary>
        /// The base call is skipped, so the activity is not finished here; GoBackCommand decides
        /// where navigation goes.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel.GoBackCommand.Execute(null);
        }

        /// <summary>
        /// InitActionBar installs the custom view first, and BindActionBar then sets the background
        /// behind it.
        /// </summary>
        private void SetupActionBar()
        {
            InitActionBar();
            BindActionBar();
        }

        private void BindActionBar()
        {
            // Any null link in this chain leaves the bar with its theme background and returns
            // quietly.
            if (ViewModel.ApplicationAttributes == null || ViewModel.ApplicationAttributes.Header == null || ViewModel.ApplicationAttributes.Header.Attributes == null)
                return;
            // Example: when ApplicationAttributes arrives later, this method runs again from
            // ViewModelOnPropertyChanged and replaces the background drawable.
            var attributes = ViewModel.ApplicationAttributes.Header.Attributes;
            this.ActionBar.SetBackgroundDrawable(attributes.BuildHeaderDrawable());
        }

        private void InitActionBar()
        {
            var actionBar = this.ActionBar;

            actionBar.SetDisplayHomeAsUpEnabled(false);
            actionBar.SetHomeButtonEnabled(false);
            actionBar.SetDisplayShowTitleEnabled(false);
            actionBar.SetDisplayShowHomeEnabled(false);
            actionBar.SetDisplayUseLogoEnabled(false);
            actionBar.SetDisplayShowCustomEnabled(true);
            // Only null references are caught, so missing attributes leave a partly styled bar
            // instead of crashing. Any other exception still propagates.
            try
            {
                _fontManager = Mvx.Resolve<IFontManager<Android.Graphics.Typeface>>();
                var actionBarView = LayoutInflater.Inflate(Resource.Layout.DetailCustomMenu, null) as RelativeLayout;

                var menuButton = actionBarView.FindViewById(Resource.Id.BtnMenu) as ImageView;

                // The menu button acts the same as the back key, leaving through GoBackCommand.
                menuButton.Click += (e, sender) =>
                {
                    ViewModel.GoBackCommand.Execute(null);
                };

                var spannableString = new Android.Text.SpannableStringBuilder("Y");
                var typefaceSpan = new CustomTypefaceSpan(string.Empty, _fontManager.GetTypeFace(DroidAttributes.TORVEDOR_TYPEFACE_URI));
                spannableString.SetSpan(typefaceSpan, 0, 1, Android.Text.SpanTypes.ExclusiveExclusive);


                var menuLabel = actionBarView.FindViewById(Resource.Id.SectionNameLabel) as TextView;

                // The label always shows the fixed comments string, not a section name from the
                // view model.
                menuLabel.Text = this.Resources.GetString(Resource.String.btnComments);

                // The custom view is installed before any attribute is read. A failure after this
                // point still leaves the layout in place, without colour or typeface.
                actionBar.SetCustomView(actionBarView, new ActionBar.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));


                // When ApplicationAttributes, Header or Attributes is null, the
                // NullReferenceException raised here is caught below. The button and label then
                // keep their layout defaults.
                var IconAttributes = new IconAttributes(ViewModel.ApplicationAttributes.Header.Attributes.MenuIconAttributes);


                menuButton.SetColorFilter(Android.Graphics.Color.ParseColor(IconAttributes.Color));

                // The label reuses the menu icon colour, so the button and the text always match.
                var sectionColor = Android.Graphics.Color.ParseColor(IconAttributes.Color);
                // The label typeface comes from the general font type, not the icon typeface
                // resolved above.
                var sectionTypeface = Mvx.Resolve<IFontManager<Android.Graphics.Typeface>>().GetTypeFace(ViewModel.ApplicationAttributes.General.GeneralAttrs.FontType, string.Empty);

                menuLabel.SetTypeface(sectionTypeface, TypefaceStyle.Normal);

                menuLabel.SetTextColor(sectionColor);
            }
            catch (System.NullReferenceException ex)
            {
                Logger.Error("Some attributes are null: " + ex.StackTrace, ex);
            }
        }

        protected override void OnDestroy()
        {
            // Without this, the view model would keep calling into this activity and its WebView
            // after destroy.
            ViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
            base.OnDestroy();
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only the exact property names react; every other change is ignored.
            if (propertyChangedEventArgs.PropertyName.Equals("CommentUrl"))
            {
                // The page and the client's InitialUrl are updated together, so the client always
                // holds the URL most recently loaded from the view model.
                webComments.LoadUrl(ViewModel.CommentUrl);
                _commentsWebViewClient.InitialUrl = ViewModel.CommentUrl;
            }
            // Header is checked here as well as in BindActionBar before Header.Attributes is
            // read.
            if (propertyChangedEventArgs.PropertyName.Equals("ApplicationAttributes") && ViewModel.ApplicationAttributes.Header != null)
            {
                BindActionBar();
            }
        }
    }
}
