/*
 * Installs a process-wide handler that enriches and reports crashes and then rethrows them. When
 * the exception text asks to check MvxTrace, AndroidLogReader dumps the logcat entries for the mvx
 * tag. The part after the last InnerException is attached to a new MvxException. The handler also
 * publishes an UnhandledException event through the MvvmCross messenger when one is registered,
 * sends a Mint crash report for one app id, and is detached on dispose.
 */
using System;
using Android.App;
using Android.Runtime;
using Android.Content.PM;
using LorleTo.Activities;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Exceptions;
using Evtevel.Core.Messages;
using Evtevel.Core.Events;
using Evtevel.Core;
using Evtevel.Plugin.Logger;
using Mindscape.Raygun4Net;
using Evtevel.Plugin;
using Evtevel.Plugin.Device;
using Android.Bluetooth;
using Android.OS;
using Com.Ralnovan.Mint;

namespace LorleTo
{
	[Application(Icon = "@drawable/app_icon")]
	public class EvtevelApp : Application
	{
		public EvtevelApp(IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
			
		}

		public override void OnCreate()
		{
			base.OnCreate();
			RegisterActivityLifecycleCallbacks(new CustomActivityLifecycleCallbacks());

			// Removing before adding keeps the static handler subscribed only once, even if
			// OnCreate runs again in the same process.
			AndroidEnvironment.UnhandledExceptionRaiser -= MyApp_UnhandledExceptionHandler;
			AndroidEnvironment.UnhandledExceptionRaiser += MyApp_UnhandledExceptionHandler;
		}

		private static void MyApp_UnhandledExceptionHandler(object sender, RaiseThrowableEventArgs e)
		{
			var message = e.Exception.ToLongString();

			// CreateMvxTrace returns null when reading the log fails. The null check below then
			// falls back to the original exception.
			Exception mvxException = message.Contains("check MvxTrace") ? CreateMvxTrace(message) : e.Exception;

			LogException(sender);

			if (mvxException == null) {
				mvxException = e.Exception;
			}

		    // added for PP
		    var exception = LogManager.AddLogsToException(mvxException);
		    IAppSettings settings;
		    Mvx.TryResolve<IAppSettings>(out settings);
		    // Settings may not be resolvable this early, so a missing registration simply skips
		    // the report.
		    if(settings != null && settings.AppId.Equals("556")) {
				reportCrashToBugsense(mvxException.ToString());
		    }

		    // Rethrowing lets the crash proceed after logging. What is thrown may be the
		    // MvxException carrying the log excerpt rather than the original.
		    throw mvxException;
		}

		private static void reportCrashToBugsense(string exp) {
			Mint.LogEvent ("Crash report");
			Mint.LogException (new Java.Lang.Exception("Crash: " + exp));
		}


		/// <summary>
		/// Creates the MVX trace exception. Returns null if the log cannot be read.
		/// </summary>
		/// <returns>The MVX trace exception.</returns>
		/// <param name="message">Exceptin Message.</param>
		private static Exception CreateMvxTrace(string message)
		{
			try {
				var reader = new AndroidLogReader();
                var result = reader.ReadLog("mvx");
                var pos = result.LastIndexOf("InnerException", StringComparison.Ordinal);
                // Keeps the log from the last InnerException to the end. Nothing is attached when
                // the marker is missing (-1) or sits at index 0. For example, a marker at 120 in a
                // 500-char log keeps the last 380 chars.
                var stack = pos > 0 && pos < result.Length ? result.Substring(pos) : string.Empty;

                var ex = new MvxException(message + " Attached MvxTrace : " + stack);
                return ex;
			}
			catch (Exception) {
				return null;
			}
		}

		/// <summary>
		/// logs an exception to the messenger
		/// </summary>
		/// <param name="sender">Sender.</param>
		private static void LogException(object sender)
		{
			try {
				IMvxMessenger messenger = null;
				if (Mvx.TryResolve<IMvxMessenger>(out messenger)) {
					messenger.Publish(new SystemEventMessage(sender ?? "No sender", EventNames.UnhandledException));
				}
			} catch {} // swallow: we are crashing so no matter if logging is failing
		}


		protected override void Dispose(bool disposing)
		{
            AndroidEnvironment.UnhandledExceptionRaiser -= MyApp_UnhandledExceptionHandler;
		    base.Dispose(disposing);
		}
		
	}


	public class AndroidLogReader
	{
	    public AndroidLogReader()
	    {
	       
	    }

	    public string ReadLog(string tag) 
	    {
	        // -d dumps the current log and exits instead of streaming. With a tag, -s silences all
	        // other tags, giving for example logcat -d -s mvx.
	        var cmd = new System.Collections.Generic.List<string> { "logcat", "-d" };
	        if (!string.IsNullOrEmpty(tag))
	        {
	            cmd.Add("-s");
	            cmd.Add(tag);
	        }

	        var process = Java.Lang.Runtime.GetRuntime().Exec(cmd.ToArray());
	        using (var streamReader = new System.IO.StreamReader(process.InputStream))
	        {
	            return streamReader.ReadToEnd();
	        }
	    }
	}
}
