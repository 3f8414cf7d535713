/*
 * Bootstraps the Android app on MvvmCross. The constructor starts an ad SDK through JNI.
 * InitializeFirstChance then registers crash reporting, device info, app settings, a certificate
 * validation callback and shared services in the Mvx container, all before the base setup runs.
 * Device info is registered at once with an empty advertising ID, and a background task patches it
 * later and publishes a message. The remaining overrides supply the view presenter, navigation
 * serializer, layout namespace prefixes, custom binding targets and value combiners that MvvmCross
 * asks for during startup.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Threading.Tasks;
using Android.Content;
using Android.Gms.Ads.Identifier;
using Android.Gms.Common;
using Android.Graphics;
using Android.Net.Wifi;
using Android.OS;
using Android.Provider;
using Android.Telephony;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Cirrious.MvvmCross.Binding.Bindings.Target.Construction;
using Cirrious.MvvmCross.Binding.Combiners;
using Cirrious.MvvmCross.Binding.Droid.Target;
using Cirrious.MvvmCross.Droid.Platform;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.Plugins.Email;
using Cirrious.MvvmCross.Plugins.Email.Droid;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.ViewModels;
using Java.Util;
using Evtevel.Core;
using Evtevel.Core.Messages;
using LorleTo.Bindings;
using LorleTo.Combiners;
using LorleTo.Controls.MainCanvas;
using LorleTo.MvvmCross;
using LorleTo.Utilities;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.Droid.CrashReports.RayGun;
using Evtevel.Plugin.Droid.Device;
using Evtevel.Plugin.FontsManager;
using ILogger = Evtevel.Plugin.Logger.ILog;
using LogManager = Evtevel.Plugin.Logger.LogManager;
using Evtevel.Plugin.CrashReports.RayGun;

namespace LorleTo
{
	public class Setup : MvxAndroidSetup
	{
		private static readonly ILogger Logger = Evtevel.Plugin.Logger.LogManager.GetLogger("Setup");

		/// <summary>
		/// Holds the application context passed to the constructor; the device, version and SDK
		/// helpers read it rather than ApplicationContext.
		/// </summary>
		private Context _context;

		public Setup(Context applicationContext)
			: base(applicationContext)
		{
			_context = applicationContext;
			// Runs inside the constructor, so the SDK is initialized before MvvmCross calls any of
			// the overrides below.
			InitMmSdk(_context);
		}

		protected override IMvxApplication CreateApp()
		{
			Logger.Info("Application Started", "CreateApp");
			return new NoSplashScreenEvtevelApp();
		}

		protected override void InitializeFirstChance()
		{
			// The steps run in order, and each registration is in the container before
			// base.InitializeFirstChance continues the framework setup.
			RegisterCrashReportService();

			RegisterDeviceInfo();

			RegisterAppSettings();

			AddHttpsCertificate();

			Mvx.RegisterSingleton<IFontManager<Typeface>>(new StrongRefFontsManager(ApplicationContext.Assets));

			Mvx.RegisterSingleton<IMvxComposeEmailTask>(new MvxComposeEmailTask());

			Mvx.RegisterSingleton<ILruCache<string, Bitmap>>(new SoftReferenceHashTable<string, Bitmap>(100));

			// This re-registers the instance created by the lazy registration in
			// RegisterCrashReportService, so the instance attached to the API key there stays the
			// one resolved afterwards.
			Mvx.RegisterSingleton<ICrashReportService>(Mvx.Resolve<ICrashReportService>());

			base.InitializeFirstChance();
		}

		protected override IMvxAndroidViewPresenter CreateViewPresenter()
		{
			var newViewPresenter = new CustomViewPresenter();
			// The same presenter instance is both registered as ICustomPresenter and returned to
			// MvvmCross, so code resolving the interface drives the presenter the framework uses.
			Mvx.RegisterSingleton<ICustomPresenter>(newViewPresenter);
			return newViewPresenter;
		}

		void RegisterCrashReportService()
		{

			string crashReportServiceSwitch = ApplicationContext.GetString(Resource.String.ApplicationID);

			// The extra crash reporter starts only when the ApplicationID string resource matches
			// this exact value; the RayGun service below is registered in every case.
			if (crashReportServiceSwitch.Equals("556"))
			{
				InitializeBugSenseCrashReporting();
			}
			// Registered as a lazy factory, so no RayGunServiceDroid exists until the first
			// Resolve; the Resolve below creates it only when a key is present, otherwise the
			// re-registration in InitializeFirstChance does.
			Mvx.RegisterSingleton<ICrashReportService>(() =>
			{
				return new RayGunServiceDroid();
			});
			var apikey = ApplicationContext.GetString(Resource.String.CrashReportsKey);
			if (!string.IsNullOrEmpty(apikey))
				Mvx.Resolve<ICrashReportService>().Attach(apikey);
		}

		void InitializeBugSenseCrashReporting()
		{
			// A Java exception during initialization is logged and swallowed, so startup continues
			// without this reporter.
			try
			{
				Logger.Verbose("bugsense on init", "InitializeBugSenseCrashReporting");
				Com.Ralnovan.Mint.Mint.InitAndStartSession(_context, "YOUR_MINT_API_KEY");
				Logger.Verbose("bugsense after init", "InitializeBugSenseCrashReporting");
			}
			catch (Java.Lang.Exception e)
			{
				Logger.ErrorFormat("failed initializing bugsense ", e.StackTrace, null, null, null, "InitializeBugSenseCrashReporting");
			}
		}
		void AddHttpsCertificate()
		{
			// The added delegate accepts a server certificate only when the reported policy errors
			// are None.
			ServicePointManager.ServerCertificateValidationCallback += (sender, cert, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
		}

		void RegisterAppSettings()
		{
			// Each setting is read from a string resource, and an empty or missing value falls
			// back to the literal default that follows.
			string applicationID = ApplicationContext.GetString(Resource.String.ApplicationID);
			if (string.IsNullOrEmpty(applicationID))
			{
				applicationID = "31";
			}
			string applicationBranch = ApplicationContext.GetString(Resource.String.ApplicationBranch);
			if (string.IsNullOrEmpty(applicationBranch))
			{
				applicationBranch = "Some";
			}
			string applicationName = ApplicationContext.GetString(Resource.String.ApplicationName);
			if (string.IsNullOrEmpty(applicationName))
			{
				applicationName = "evtevel";
			}
			string applicationHost = ApplicationContext.GetString(Resource.String.ApplicationHost);
			if (string.IsNullOrEmpty(applicationHost))
			{
				applicationHost = "http://newsapp.example";
			}
			string pixelServiceHost = ApplicationContext.GetString(Resource.String.PixelServiceHost);
			if (string.IsNullOrEmpty(pixelServiceHost))
			{
				pixelServiceHost = string.Empty;
			}
			string YieldManagerBaseUri = ApplicationContext.GetString(Resource.String.YieldManagerBaseUri);
			if (string.IsNullOrEmpty(YieldManagerBaseUri))
			{
				YieldManagerBaseUri = string.Empty;
			}
			// The installed package's version name is passed next to the core library's Version
			// constant, so settings carry both.
			var version = _context.PackageManager.GetPackageInfo(_context.PackageName, 0).VersionName;
			bool enableInterstitials = true;
			bool disableStartPageAd = false;
			Mvx.RegisterSingleton<IAppSettings>(new DefaultAppSettings(
							applicationID,
							Evtevel.Core.BaseEvtevelApp.Version,
							version,
							applicationBranch,
							applicationName,
							enableInterstitials,
							disableStartPageAd));
		}

		/// <summary>
		/// Divides by the display density and truncates toward zero, so 1920 px at density 3.0
		/// gives 640 dp and 1000 px at density 1.5 gives 666.
		/// </summary>
		int ConvertPixelsToDp(float pixelValue)
		{
			var dp = (int)((pixelValue) / ApplicationContext.Resources.DisplayMetrics.Density);
			return dp;
		}

		string GetDeviceModel()
		{
			var manufacturer = Build.Manufacturer;
			var model = Build.Model;
			// When the model already begins with the manufacturer it is returned alone to avoid a
			// doubled prefix; for example, manufacturer "Acme" with model "X1" yields "Acme X1",
			// and model "Acme X1" stays "Acme X1". The comparison is case-sensitive.
			if (model.StartsWith(manufacturer))
			{
				return model;
			}
			return manufacturer + " " + model;
		}

		void RegisterDeviceInfo()
		{
			bool isTablet = ApplicationContext.Resources.GetBoolean(Resource.Boolean.isTablet);

			var deviceOSName = isTablet ? "Android Tablet" : "Android Phone";
			var deviceModel = GetDeviceModel();
			var deviceName = GetDeviceName();
			DisplayMetrics displayMetrics = ApplicationContext.Resources.DisplayMetrics;

			int screenHeight = 0;
			int screenWidth = 0;

			// Tablets report the longer side as height and the shorter as width, and phones the
			// reverse; a 1080x1920 px phone at density 3.0 gets height 360 and width 640.
			if (isTablet)
			{
				screenHeight = ConvertPixelsToDp(displayMetrics.HeightPixels > displayMetrics.WidthPixels ? displayMetrics.HeightPixels : displayMetrics.WidthPixels);
				screenWidth = ConvertPixelsToDp(displayMetrics.HeightPixels < displayMetrics.WidthPixels ? displayMetrics.HeightPixels : displayMetrics.WidthPixels);
			}
			else
			{
				screenHeight = ConvertPixelsToDp(displayMetrics.HeightPixels < displayMetrics.WidthPixels ? displayMetrics.HeightPixels : displayMetrics.WidthPixels);
				screenWidth = ConvertPixelsToDp(displayMetrics.HeightPixels > displayMetrics.WidthPixels ? displayMetrics.HeightPixels : displayMetrics.WidthPixels);
			}

			var deviceOSVersion = Build.VERSION.Release;

			// Registered empty at first; the background task below fills these captured locals,
			// and its continuation copies them onto the registered device info.
			var adid = string.Empty;
			var isLimitAdTrackingEnabled = false;

			string deviceLanguage = Locale.Default.Language;

			Mvx.RegisterSingleton<IDeviceInfo>(new AndroidDeviceInfo(
									isTablet,
									isTablet ? DeviceType.Tablet : DeviceType.Phone,
									DeviceOS.Android,
									deviceOSName,
									deviceModel,
									deviceName,
											screenHeight,
											screenWidth,
									deviceOSVersion,
									adid,
									isLimitAdTrackingEnabled,
									deviceLanguage));
			// Mirrors the tablet flag into the shared Android settings helper for code that reads
			// it there.
			DroidSettingsUtils.Inctance.IsPhone = !isTablet;

			//update the device as soon as you finish retrieving it's advertising id
			Task.Factory.StartNew(() =>
			{
				try
				{
					AdvertisingIdClient.Info info = AdvertisingIdClient.GetAdvertisingIdInfo(ApplicationContext);
					isLimitAdTrackingEnabled = info.IsLimitAdTrackingEnabled;
					adid = info.Id;
				}
				catch (GooglePlayServicesRepairableException e)
				{
					Logger.Error("Could not retrieve Ad Info. " + e.Message);
					DroidSettingsUtils.Inctance.GooglePlayServiceException = true;
					// Rethrowing faults the task, so the OnlyOnRanToCompletion continuation is
					// skipped and ADID stays empty; any other exception type faults it the same
					// way, without the log or the flag.
					throw;
				}
			}).ContinueWith(t =>
				{
					// Runs only after a successful lookup and updates the existing registered
					// instance in place rather than registering a new one.
					IDeviceInfo deviceInfo = Mvx.Resolve<IDeviceInfo>();

					if (deviceInfo != null)
					{
						deviceInfo.ADID = adid;
						deviceInfo.IsLimitAdTrackingEnabled = isLimitAdTrackingEnabled;
					}

					IMvxMessenger mvxMessenger;
					// TryResolve leaves the messenger null when none is registered yet, and then
					// no message is published.
					Mvx.TryResolve<IMvxMessenger>(out mvxMessenger);

					if (mvxMessenger != null)
					{
						mvxMessenger.Publish<ReceivedAdvertisingIdMessage>(new ReceivedAdvertisingIdMessage(
							this, adid));
					}
				}, TaskContinuationOptions.OnlyOnRanToCompletion);
		}

		private string GetDeviceName()
		{
			string deviceId = string.Empty;
			string generatedId = GenerateDeviceIdFromDeviceData();
			try
			{
				// Identifier sources are tried in order: Android ID, then the Wi-Fi MAC address
				// with colons removed, then the telephony device ID, then a value generated from
				// build data.
				deviceId = Settings.Secure.GetString(_context.ContentResolver, Settings.Secure.AndroidId);
			}
			catch (Java.Lang.Exception)
			{
				Logger.Info("Could not retrieve Android.Id");
			}

			if (string.IsNullOrEmpty(deviceId))
			{
				//if androidid is null we might be on the emulator so we try to use use the macaddress instead

				try
				{
					WifiManager wifiMgr = (WifiManager)_context.GetSystemService(Context.WifiService);
					WifiInfo wifiInfo = wifiMgr != null ? wifiMgr.ConnectionInfo : null;
					if (wifiInfo != null && wifiInfo.MacAddress != null)
						deviceId = wifiInfo.MacAddress.Replace(":", string.Empty);
				}
				catch (Java.Lang.Exception ex)
				{
					Logger.Info("Could not retrieve Android.Id and MacAddress", ex);
				}
			}

			if (!string.IsNullOrEmpty(deviceId))
			{
				return deviceId;
			}
			else
			{
				try
				{
					TelephonyManager telephonyManager = (TelephonyManager)_context.GetSystemService(Context.TelephonyService);

					// Concatenating with an empty string turns a null DeviceId into "", which is
					// returned as is; only a Java exception leads to the generated fallback.
					deviceId = "" + telephonyManager.DeviceId;
				}
				catch (Java.Lang.Exception ex)
				{
					Logger.Error("Could not retrieve TelephonyManager.DeviceId, device not registered", ex);
					return GenerateDeviceIdFromDeviceData();
				}
				return deviceId;
			}



		}

		private string GenerateDeviceIdFromDeviceData()
		{
			// Appends the length modulo 10 of each of 13 build fields as one digit each, giving a
			// 15-character string that starts with "35".
			string uniqueID = "35" +
				Build.Board.Length % 10 + Build.Brand.Length % 10 +
				Build.CpuAbi.Length % 10 + Build.Device.Length % 10 +
				Build.Display.Length % 10 + Build.Host.Length % 10 +
				Build.Id.Length % 10 + Build.Manufacturer.Length % 10 +
				Build.Model.Length % 10 + Build.Product.Length % 10 +
				Build.Tags.Length % 10 + Build.Type.Length % 10 +
				Build.User.Length % 10; //13 digits

			// The random number is 0 to 999, so it has one to three digits, and the loop inserts
			// at most three characters at indices 0, 2 and 4. For example, 47 turns "35…" into
			// "435…" and then into "4375…".
			char[] arr = new Java.Util.Random().NextInt(1000).ToString().ToCharArray();
			for (int i = 0; i < arr.Length && i < 5; i++)
			{
				uniqueID = uniqueID.Insert(2 * i, arr[i].ToString());
			}
			return uniqueID;
		}
		protected override IMvxNavigationSerializer CreateNavigationSerializer()
		{
			// The JSON plugin has to be loaded before the JSON navigation serializer is
			// constructed.
			Cirrious.MvvmCross.Plugins.Json.PluginLoader.Instance.EnsureLoaded();
			return new MvxJsonNavigationSerializer();
		}

		protected override IDictionary<string, string> ViewNamespaceAbbreviations
		{
			get
			{
				var toReturn = base.ViewNamespaceAbbreviations;
				// Adds layout XML prefixes for the two control namespaces, overwriting any base
				// entry with the same key.
				toReturn["cc"] = "LorleTo.Controls";
				toReturn["mc"] = "evtevel.Droid.Controls.Mobile";
				return toReturn;
			}
		}

		protected override void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
		{
			// Each factory pairs a binding property name used in layouts with the view type it
			// applies to and the binding class created for each view; the custom entries are added
			// before the base registrations.
			registry.RegisterFactory(new MvxCustomBindingFactory<TextView>("TextColor", view => new TextColorBinding(view)));
			registry.RegisterFactory(new MvxCustomBindingFactory<View>("BackgroundColor", view =>
						new ViewColorBackgroundBinding(view)));
			registry.RegisterFactory(new MvxCustomBindingFactory<View>("BackgroundDrawable", view => new ViewBacgroundColorDrawableBinding(view)));
			registry.RegisterFactory(new MvxCustomBindingFactory<ImageView>("AssetImagePath", imageView => new MvxImageViewImageTargetBinding(imageView)));
			registry.RegisterFactory(new MvxCustomBindingFactory<TextView>("FlexibleTextSize", textView => new FlexibleTextSizeBinding(textView)));
			registry.RegisterFactory(new MvxCustomBindingFactory<TextView>("SynolorTypeface", textView => new SynolorTypefaceBinding(textView)));
			registry.RegisterFactory(new MvxCustomBindingFactory<TextView>("SynolorTypefaceMulti", textView => new SynolorTypefaceMultiBinding(textView)));
			registry.RegisterFactory(new MvxCustomBindingFactory<EllipsizingTextViewSharp>("SynolorTextColor", textView => new SynolorTextColorBinding(textView)));
			registry.RegisterFactory(new MvxCustomBindingFactory<ImageView>("Tint", imageView => new TintColorBinding(imageView)));
			registry.RegisterFactory(new MvxCustomBindingFactory<View>("Visibility", view => new VisibilityBinding(view)));
			registry.RegisterFactory(new MvxCustomBindingFactory<View>("CategoryBackground", view => new CategoryBackgroundBinding(view)));
			registry.RegisterFactory(new MvxCustomBindingFactory<View>("Padding", view => new ViewPaddingBinding(view)));
			registry.RegisterFactory(new MvxCustomBindingFactory<View>("ColorState", view => new ColorStateBinding(view)));
			base.FillTargetFactories(registry);
		}
		protected override void FillValueConverters(IMvxValueConverterRegistry registry)
		{
			base.FillValueConverters(registry);

			// The combiners are added once the combiner registry is registered, which may be
			// immediately or later; AddOrOverwrite replaces any combiner with the same name.
			Mvx.CallbackWhenRegistered<IMvxValueCombinerRegistry>(r =>
			{
				r.AddOrOverwrite("CategoryParser", new CategoryBackgroundValueCombiner());
				r.AddOrOverwrite("MultiTypeface", new SynolorTypefaceValueCombiner());
				r.AddOrOverwrite("CategoryVisibility", new CategoryVisibilityValueCombiner());
				r.AddOrOverwrite("TickerColor", new NewsTickerLabelBackgroundColorValueCombiner());
			});
		}

		public void InitMmSdk(Context context)
		{
			try
			{
				// Looks up the Java class by name and calls its static initialize method with the
				// JNI signature for a method taking a Context and returning void.
				var mmSdk = Android.Runtime.JNIEnv.FindClass("com.synoren.android.MMSDK");
				var initMethod = Android.Runtime.JNIEnv.GetStaticMethodID(mmSdk, "initialize", "(Landroid/content/Context;)V");
				Android.Runtime.JNIEnv.CallStaticVoidMethod(mmSdk, initMethod, new Android.Runtime.JValue(context));
			}
			catch (Java.Lang.Exception e)
			{
				// Java exceptions from the JNI calls are logged and not rethrown, so a missing SDK
				// does not stop setup.
				Logger.Error("Could not initilize SynoRen Ads SDK", e);
			}
		}
	}
}
