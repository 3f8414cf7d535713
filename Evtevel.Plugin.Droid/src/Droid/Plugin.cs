/*
 * Registers the Android implementations of the plugin's services in the MvvmCross IoC container
 * when MvvmCross calls Load. Most services are registered as lazy singletons from factory
 * delegates, so each one is built on its first resolve and then shared by every later caller.
 * IMvxImageHelper and IRestService are registered as types instead, so each resolve gets a new
 * instance. The classes built include AndroidLogger for logging, CryptographyService,
 * PlacerLocator and the ExcludeDbFile stub.
 */
using System;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.DownloadCache;
using Evtevel.Plugin.Droid.DownloadCache;
using Evtevel.Plugin.Logger;
using Evtevel.Plugin.ImageProcessing;
using Evtevel.Plugin.Paywall;
using Android.Graphics;
using Evtevel.Plugin.Cryptography;
using Cirrious.CrossCore.Platform;
using Evtevel.Utils.RestClient;
using AI.XamarinSDK.Android;
using AI.XamarinSDK.Abstractions;

namespace Evtevel.Plugin.Droid
{
	#region Plugin

	/// <summary>
	/// Plugin .
	/// </summary>
	public class Plugin : IMvxPlugin
	{
		/// <summary>
		/// Static factory fields are shared by every Plugin instance; they run only when the
		/// matching interface is first resolved, not when Load runs.
		/// </summary>
		static Func<ILog> logCreator = () => new AndroidLogger ();
		static Func<IImageProcess<Bitmap>> imageProcessCreator = () => new ImageProcess ();
		static Func<IMvxHttpFileDownloader> httpFileDownloaderCreator = () => new MvxFastHttpFileDownloader (8);
		static Func<IMvxImageCache<MvxImageInfo>> imageCacheCreator = () => DownloadCacheHelper.CreateCache (Cirrious.MvvmCross.Plugins.DownloadCache.MvxDownloadCacheConfiguration.Default);
		static Func<IMvxLocalFileImageLoader<MvxImageInfo>> localFileLoaderCreator = () => new MvxAndroidLocalFileByteImageLoader ();
		static Func<IPressPlusSDK> paywallCreator = () => new PressPlusSDK ();
		static Func<IProfiler> profilerCreator = () => new Profiler ();
		static Func<ICryptographyService> cryptographyCreator = () => new CryptographyService ();
		static Func<IExcludeDbFile> excludeDbFileCreator = () => new ExcludeDbFile ();
		static Func<IPlacer> placerCreator = () => new PlacerLocator ();
		static Func<IComScore> comScoreCreator = () => new ComScoreSDK ();
		static Func<IPersonaGraph> personaGraphCreator = () => new PersonaGraph ();

		/// <summary>
		/// Load this instance.
		/// </summary>
		public void Load ()
		{
			Mvx.RegisterSingleton<ILog> (logCreator);
			Mvx.RegisterSingleton<IImageProcess<Bitmap>> (imageProcessCreator);
			Mvx.RegisterSingleton<IMvxHttpFileDownloader> (httpFileDownloaderCreator);
			Mvx.RegisterSingleton<IMvxImageCache<MvxImageInfo>> (imageCacheCreator);
			// Registered as a type, so each resolve constructs a new helper; any constructor
			// dependencies are resolved at that moment, not during Load.
			Mvx.RegisterType<IMvxImageHelper<MvxImageInfo>, MvxDynamicImageHelper<MvxImageInfo>> ();
			Mvx.RegisterSingleton<IMvxLocalFileImageLoader<MvxImageInfo>> (localFileLoaderCreator);

			Mvx.RegisterSingleton<IPressPlusSDK> (paywallCreator);
			Mvx.RegisterSingleton<IProfiler> (profilerCreator);
			Mvx.RegisterSingleton<ICryptographyService> (cryptographyCreator);
			Mvx.RegisterSingleton<IExcludeDbFile> (excludeDbFileCreator);
			Mvx.RegisterSingleton<IPlacer> (placerCreator);
			Mvx.RegisterSingleton<IComScore> (comScoreCreator);
			Mvx.RegisterSingleton<IPersonaGraph> (personaGraphCreator);
			Mvx.RegisterType<IRestService, RestService> ();
			// Inline delegates give the same lazy singleton behaviour as the static factory fields
			// above.
			Mvx.RegisterSingleton<IApplicationInsights> (delegate {
				return new ApplicationInsights ();
			});

			Mvx.RegisterSingleton<ITelemetryManager> (delegate {
				return new TelemetryManager ();
			});
		}
	}
	#endregion

	internal class Setup
	{
	}
}
