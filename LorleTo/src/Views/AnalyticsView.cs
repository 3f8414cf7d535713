/*
 * Shows the analytics consent dialog as a transparent activity with a header, body text, a consent
 * checkbox and an OK bar. OnCreate inflates the layout, wires OK to the view model's go-back
 * command and sizes the dialog. Sizing sets the width to a fraction of the screen width, styles
 * the borders, wires and fills the checkbox, and then measures the content. When the content is
 * taller than the allowed height, it caps the dialog and makes the body text scroll. Handsets are
 * held in portrait, tablets redo the sizing on rotation, and a press outside the window goes back.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.Droid.Views;
using Evtevel.Core;
using LorleTo.Controls;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.FontsManager;
using Evtevel.Plugin.Logger;
using Cirrious.CrossCore;
using System;
using Evtevel.Plugin;

namespace LorleTo.Views
{
	/// <summary>
	/// Declaring these configuration changes keeps the activity alive on rotation;
	/// OnConfigurationChanged handles the change instead.
	/// </summary>
	[Activity(Label = "AnalyticsView", Theme = "@style/Theme.Transparent", ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation)]
	public class AnalyticsView : MvxActivity
	{
		private static readonly ILog Logger = LogManager.GetLogger(nameof(AnalyticsView));

		private BorderedTextView _header;
		private RelativeLayout _container;
		private TextView _content;
		private TextView _checkboxMessage;
		private CheckBox _checkboxIcon;

		private BorderedTextView _ok;
		private RelativeLayout _consentContainer;

		private float _maxWidth;
		private float _maxHeight;


		/// <summary>
		/// Gives typed access to the base view model through a cast.
		/// </summary>
		public new AnalyticsViewModel ViewModel
		{
			get { return (AnalyticsViewModel)base.ViewModel; }
			set { base.ViewModel = value; }
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.analytics_view);
			_container = FindViewById<RelativeLayout>(Resource.Id.container);
			_consentContainer = FindViewById<RelativeLayout>(Resource.Id.consent_container);

			_header = FindViewById<BorderedTextView>(Resource.Id.header);
			_content = FindViewById<TextView>(Resource.Id.content);
			_checkboxMessage = FindViewById<TextView>(Resource.Id.checkbox_message);
			_checkboxIcon = FindViewById<CheckBox>(Resource.Id.checkbox_icon);

			_ok = FindViewById<BorderedTextView>(Resource.Id.ok);
			_ok.Click += OkOnClick;
			SetViewLayoutParams();

		}

		private void OkOnClick(object sender, EventArgs eventArgs)
		{
			ViewModel.GoBackCommand.Execute();
		}

		private void SetViewLayoutParams()
		{
			var outValue = new TypedValue();
			// With resolveRefs true, the value is read as a float fraction. For example, 0.8 on a
			// 1080-pixel-wide screen gives a width of 864.
			Resources.GetValue(Resource.Dimension.analytics_frame_width_percentage, outValue, true);
			_maxWidth = outValue.Float;
			var width = (int)(_maxWidth * Resources.DisplayMetrics.WidthPixels);

			Resources.GetValue(Resource.Dimension.analytics_frame_height_percentage, outValue, true);
			// Kept in a field because SetScrollViewHeight works out the height cap from it again.
			_maxHeight = outValue.Float;
			var height = (int)(_maxHeight * Resources.DisplayMetrics.HeightPixels);

			_container.LayoutParameters.Width = width;

			var headerHeight = Resources.GetDimensionPixelSize(Resource.Dimension.analytics_header_height);
			var borderColor = Resources.GetColor(Resource.Color.romw_blue);

			_header.BottomBorder = true;
			_header.BorderSize = headerHeight;
			_header.BorderColor = borderColor;

			_ok.TopBorder = true;
			_ok.BorderSize = headerHeight;
			_ok.BorderColor = borderColor;

			// Runs on every tablet configuration change, so the Click handler is detached before
			// being attached again.
			_checkboxIcon.Click -= CheckboxIconOnClick;
			_checkboxIcon.Click += CheckboxIconOnClick;

			// Sets the checkbox state and message before measuring, so that the message height is
			// counted.
			InitCheckbox();

			SetScrollViewHeight(width);
		}

		public override View OnCreateView(View parent, string name, Context context, IAttributeSet attrs)
		{
			// The inflater calls this for the views it creates, so the orientation can be set
			// several times during one inflation.
			SetOrientation();
			return base.OnCreateView(parent, name, context, attrs);
		}

		private void SetOrientation()
		{
			IDeviceInfo device;
			try
			{
				// If resolving throws or gives nothing, the isHandset boolean resource decides
				// instead.
				Mvx.TryResolve(out device);
			}
			catch (Exception e)
			{
				device = null;
				Logger.Error("failed initing Mvx " + e.StackTrace, nameof(SetOrientation));
			}

			var isHandset = true;

			if (device != null)
				isHandset = !device.IsTablet;
			else
				isHandset = Resources.GetBoolean(Resource.Boolean.isHandset);

			if (!isHandset)
				return;

			// JellyBeanMr2 is API 18. From that level on, SensorPortrait allows both upright and
			// upside-down portrait; older versions get plain Portrait.
			RequestedOrientation = Build.VERSION.SdkInt < BuildVersionCodes.JellyBeanMr2 ? Android.Content.PM.ScreenOrientation.Portrait :
				Android.Content.PM.ScreenOrientation.SensorPortrait;
		}

		public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
		{
			base.OnConfigurationChanged(newConfig);
			// Only tablets redo the sizing, because handsets are held in portrait.
			if (!Mvx.Resolve<IDeviceInfo>().IsTablet)
				return;
			SetViewLayoutParams();
		}

		private void SetScrollViewHeight(int width)
		{

			// An exact width with an unspecified height makes each view report the full height of
			// its wrapped text.
			var widthSpec = View.MeasureSpec.MakeMeasureSpec(width, MeasureSpecMode.Exactly);
			var heightSpec = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);

			_header.Measure(widthSpec, heightSpec);
			_checkboxMessage.Measure(widthSpec, heightSpec);
			_content.Measure(widthSpec, heightSpec);

			// The header's layout height is added twice, along with the body and the message. For
			// example, 900 + 120 + 2×96 = 1212, which is larger than a 1000-pixel cap, so the
			// dialog is fitted.
			var measuredContentHeight = _content.MeasuredHeight + _checkboxMessage.MeasuredHeight + (_header.LayoutParameters.Height * 2);
			var maxHeight = (int)(_maxHeight * Resources.DisplayMetrics.HeightPixels);
			if (maxHeight < measuredContentHeight)
				FitContentDialog(maxHeight);
		}

		private void FitContentDialog(int maxHeight)
		{
			// Continuing the example, the body gets 1000 − (120 + 192) = 688 pixels and scrolls
			// inside that height.
			var everythingButTextHeight = _checkboxMessage.MeasuredHeight + (_header.LayoutParameters.Height * 2);
			var lineCount = _content.LineCount;
			// Setting the line limit together with ScrollingMovementMethod lets the body text
			// scroll within its fixed height.
			_content.SetMaxLines(lineCount);
			_content.MovementMethod = new Android.Text.Method.ScrollingMovementMethod();
			_content.LayoutParameters.Height = maxHeight - everythingButTextHeight;
			_container.LayoutParameters.Height = maxHeight;
		}

		private void CheckboxIconOnClick(object sender, EventArgs eventArgs)
		{
			// The checkbox's shown state is read from IsApproved in InitCheckbox, so a click only
			// flips the view-model flag.
			ViewModel.IsApproved = !ViewModel.IsApproved;
		}

		private void InitCheckbox()
		{
			IFontManager<Typeface> fontsManager;
			Mvx.TryResolve(out fontsManager);
			// Without a font manager, the method returns before the checkbox state and message are
			// set.
			if (fontsManager == null)
			{
				Logger.Error("Failed retrieving IFontManager", nameof(InitCheckbox));
				return;
			}

			var message = Resources.GetString(Resource.String.sign_terms_and_privacy_policy);

			_checkboxIcon.Checked = ViewModel.IsApproved;
			_checkboxMessage.Text = message;
		}

		public override bool DispatchTouchEvent(MotionEvent ev)
		{
			var bounds = new Android.Graphics.Rect();
			Window.DecorView.GetHitRect(bounds);
			// Only a down press outside the window's hit rectangle closes the dialog. The event is
			// still passed to the base afterwards.
			if (!bounds.Contains((int)ev.GetX(), (int)ev.GetY()) && ev.Action == MotionEventActions.Down)
			{
				ViewModel.GoBackCommand.Execute();
			}
			return base.DispatchTouchEvent(ev);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Detaches the handlers that OnCreate and SetViewLayoutParams attached.
				if (_ok != null)
					_ok.Click -= OkOnClick;

				if(_checkboxIcon != null)
					_checkboxIcon.Click -= CheckboxIconOnClick;
			}
			base.Dispose(disposing);
		}
	}
}
