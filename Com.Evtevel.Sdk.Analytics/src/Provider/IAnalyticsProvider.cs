/*
 * Declares the .NET side of a Java analytics provider interface. Each member carries a Register
 * attribute giving the Java method name and its JNI signature, which routes a .NET call to the
 * matching Java method. The contract covers setup through Init, an opt-out flag, app-wide and
 * sticky parameters, sessions with a timeout, start and stop hooks, and adding events that Upload
 * sends on.
 */
using Com.Evtevel.Sdk.Analytics.Events;
using System.Collections.Generic;

namespace Com.Evtevel.Sdk.Analytics.Provider {

	[global::Android.Runtime.Register ("com/evtevel/sdk/analytics/provider/IAnalyticsProvider", "", "Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProviderInvoker")]
	public interface IAnalyticsProvider : global::Android.Runtime.IJavaObject, global::System.IDisposable {

		/// <summary>
		/// Maps to Java isInit with signature ()Z, a method that takes no arguments and returns a
		/// boolean. The property has only a getter, so .NET code can read it but not set it.
		/// </summary>
		bool IsInit {
			[global::Android.Runtime.Register ("isInit", "()Z", "GetIsInitHandler:Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProviderInvoker, SDK.Analytics.Droid")]
			get;
		}

		bool OptOut {
			[global::Android.Runtime.Register ("getOptOut", "()Z", "GetGetOptOutHandler:Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProviderInvoker, SDK.Analytics.Droid")]
			get;
			// The setter maps to Java setOptOut, which takes one boolean and returns void. It
			// pairs with the getOptOut getter above.
			[global::Android.Runtime.Register ("setOptOut", "(Z)V", "GetSetOptOut_ZHandler:Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProviderInvoker, SDK.Analytics.Droid")]
			set;
		}

		[global::Android.Runtime.Register ("addEvent", "(Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent;)Z", "GetAddEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_Handler:Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProviderInvoker, SDK.Analytics.Droid")]
		bool AddEvent (AnalyticTrackingEvent p0);

		[global::Android.Runtime.Register ("addStickyParams", "(Ljava/lang/String;Ljava/lang/String;)V", "GetAddStickyParams_Ljava_lang_String_Ljava_lang_String_Handler:Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProviderInvoker, SDK.Analytics.Droid")]
		void AddStickyParams (string p0, string p1);

		/// <summary>
		/// The JNI signature shows that the dictionary crosses as a java.util.Map, the other two
		/// arguments cross as a String and a boolean, and the result is a boolean.
		/// </summary>
		[global::Android.Runtime.Register ("init", "(Ljava/util/Map;Ljava/lang/String;Z)Z", "GetInit_Ljava_util_Map_Ljava_lang_String_ZHandler:Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProviderInvoker, SDK.Analytics.Droid")]
		bool Init (IDictionary<AnalyticsProviderType, IList<string>> p0, string p1, bool p2);

		[global::Android.Runtime.Register ("onStart", "()V", "GetOnStartHandler:Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProviderInvoker, SDK.Analytics.Droid")]
		void OnStart ();

		[global::Android.Runtime.Register ("onStop", "()V", "GetOnStopHandler:Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProviderInvoker, SDK.Analytics.Droid")]
		void OnStop ();

		[global::Android.Runtime.Register ("openSession", "()V", "GetOpenSessionHandler:Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProviderInvoker, SDK.Analytics.Droid")]
		void OpenSession ();

		[global::Android.Runtime.Register ("setAppParams", "(Ljava/util/Map;)V", "GetSetAppParams_Ljava_util_Map_Handler:Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProviderInvoker, SDK.Analytics.Droid")]
		void SetAppParams (IDictionary<string, string> p0);

		/// <summary>
		/// The argument crosses as a JNI int (I), which is a 32-bit signed value.
		/// </summary>
		[global::Android.Runtime.Register ("setSessionTimeoutInSec", "(I)V", "GetSetSessionTimeoutInSec_IHandler:Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProviderInvoker, SDK.Analytics.Droid")]
		void SetSessionTimeoutInSec (int p0);

		[global::Android.Runtime.Register ("upload", "()V", "GetUploadHandler:Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProviderInvoker, SDK.Analytics.Droid")]
		void Upload ();

	}
}
