/*
 * Exposes a Java analytics provider object to managed code through JNI, as a subclass of
 * BaseAnalyticsProvider. Each Java method is bridged in both directions. A public managed override
 * looks up and caches a JNI method ID and calls into Java. A static n_ callback, reached through a
 * lazily built delegate, lets Java invoke the managed override on the matching wrapper. All method
 * lookups share the class reference returned by class_ref. Each override makes a virtual or
 * non-virtual Java call depending on whether the runtime type is exactly this class.
 */
using System;
using Android.Runtime;
using Com.Evtevel.Sdk.Analytics.Events;
using Com.Evtevel.Sdk.Core.Messages;


namespace Com.Evtevel.Sdk.Analytics.Provider {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='LocalyticsAnalyticsProvider']"
	[global::Android.Runtime.Register ("com/evtevel/sdk/analytics/provider/LocalyticsAnalyticsProvider", DoNotGenerateAcw=true)]
	public partial class LocalyticsAnalyticsProvider : global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='LocalyticsAnalyticsProvider']/field[@name='EVENTS_UPLOAD_THRESHOLD']"
		[Register ("EVENTS_UPLOAD_THRESHOLD")]
		public const int EventsUploadThreshold = 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='LocalyticsAnalyticsProvider']/field[@name='LOCATION_PROVIDER']"
		[Register ("LOCATION_PROVIDER")]
		public const string LocationProvider = "Given";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='LocalyticsAnalyticsProvider']/field[@name='LOCATION_TAKEN']"
		[Register ("LOCATION_TAKEN")]
		public const string LocationTaken = "LocationTaken";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='LocalyticsAnalyticsProvider']/field[@name='NATIVE_ANDROID']"
		[Register ("NATIVE_ANDROID")]
		public const string NativeAndroid = "Native-Android";
		/// <summary>
		/// Cache for the Java class reference. It starts as zero and JNIEnv.FindClass fills it on
		/// the first use of class_ref; later reads reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/analytics/provider/LocalyticsAnalyticsProvider", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used by the dispatch checks below. When the object is a managed subclass, calls are
		/// routed non-virtually to this Java class's own implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each override. Equality means the object is exactly this
		/// class, so a normal virtual Java call is made.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (LocalyticsAnalyticsProvider); }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer argument tells the runtime whether this
		/// wrapper takes ownership of the given reference.
		/// </summary>
		protected LocalyticsAnalyticsProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java no-argument constructor, looked up once and reused for every later
		/// construction of a direct instance.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='LocalyticsAnalyticsProvider']/constructor[@name='LocalyticsAnalyticsProvider' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public LocalyticsAnalyticsProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set by the base constructor means the Java peer exists, so no
			// second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is created from the subclass's own type.
				// Java then sees the subclass peer and its overrides, not a plain instance of this
				// class.
				if (GetType () != typeof (LocalyticsAnalyticsProvider)) {
					SetHandle (
							Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Direct instances use the cached constructor ID. The local reference from
				// StartCreateInstance is handed to the wrapper with TransferLocalRef before
				// FinishCreateInstance runs the Java constructor.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Delegate wrapping n_AddEvent. It is held in a static field so it is built once and stays
		/// referenced while Java may call it.
		/// </summary>
		static Delegate cb_addEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on AddEvent. Returns the callback the runtime hands to
		/// Java for addEvent, creating it on first request.
		/// </summary>
		static Delegate GetAddEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_Handler ()
		{
			if (cb_addEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_ == null)
				cb_addEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_AddEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_);
			return cb_addEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_;
		}

		/// <summary>
		/// Entry point when Java calls addEvent. Both handles become managed wrappers without
		/// taking ownership. The managed AddEvent result, possibly from a subclass override, goes
		/// back to Java as a boolean.
		/// </summary>
		static bool n_AddEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.LocalyticsAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.LocalyticsAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent p0 = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.AddEvent (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java method ID for addEvent, filled on the first AddEvent call.
		/// </summary>
		static IntPtr id_addEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_;

		static Delegate cb_onEvent_Lcom_evtevel_sdk_core_messages_AppContextIsSet_;
#pragma warning disable 0169
		static Delegate GetOnEvent_Lcom_evtevel_sdk_core_messages_AppContextIsSet_Handler ()
		{
			if (cb_onEvent_Lcom_evtevel_sdk_core_messages_AppContextIsSet_ == null)
				cb_onEvent_Lcom_evtevel_sdk_core_messages_AppContextIsSet_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnEvent_Lcom_evtevel_sdk_core_messages_AppContextIsSet_);
			return cb_onEvent_Lcom_evtevel_sdk_core_messages_AppContextIsSet_;
		}

		/// <summary>
		/// Entry point for Java's onEvent with an AppContextIsSet message. Forwards to the virtual
		/// managed OnEvent so that a subclass override runs.
		/// </summary>
		static void n_OnEvent_Lcom_evtevel_sdk_core_messages_AppContextIsSet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.LocalyticsAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.LocalyticsAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Evtevel.Sdk.Core.Messages.AppContextIsSet p0 = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.AppContextIsSet> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnEvent (p0);
		}
#pragma warning restore 0169

		static IntPtr id_onEvent_Lcom_evtevel_sdk_core_messages_AppContextIsSet_;

		static Delegate cb_onStart;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern as the other handlers, for the argument-less onStart callback.
		/// </summary>
		static Delegate GetOnStartHandler ()
		{
			if (cb_onStart == null)
				cb_onStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnStart);
			return cb_onStart;
		}

		static void n_OnStart (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.LocalyticsAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.LocalyticsAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnStart ();
		}
#pragma warning restore 0169

		static IntPtr id_onStart;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='LocalyticsAnalyticsProvider']/method[@name='onStart' and count(parameter)=0]"
		[Register ("onStart", "()V", "GetOnStartHandler")]
		public override void OnStart ()
		{
			// The ID is looked up against class_ref once and cached. The non-virtual branch below
			// looks its ID up again on every call.
			if (id_onStart == IntPtr.Zero)
				id_onStart = JNIEnv.GetMethodID (class_ref, "onStart", "()V");
			try {

				// Without the non-virtual branch, a subclass override that calls base.OnStart
				// would have Java dispatch back to that override and recurse.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onStart);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onStart", "()V"));
			} finally {
			}
		}

		static Delegate cb_onStop;
#pragma warning disable 0169
		/// <summary>
		/// Handler for onStop, built on first request and then reused.
		/// </summary>
		static Delegate GetOnStopHandler ()
		{
			if (cb_onStop == null)
				cb_onStop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnStop);
			return cb_onStop;
		}

		static void n_OnStop (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.LocalyticsAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.LocalyticsAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnStop ();
		}
#pragma warning restore 0169

		static IntPtr id_onStop;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='LocalyticsAnalyticsProvider']/method[@name='onStop' and count(parameter)=0]"
		[Register ("onStop", "()V", "GetOnStopHandler")]
		public override void OnStop ()
		{
			// onStop follows the same cache-then-dispatch steps as OnStart.
			if (id_onStop == IntPtr.Zero)
				id_onStop = JNIEnv.GetMethodID (class_ref, "onStop", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onStop);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onStop", "()V"));
			} finally {
			}
		}

		static Delegate cb_openSession;
#pragma warning disable 0169
		/// <summary>
		/// Handler for openSession, built on first request and then reused.
		/// </summary>
		static Delegate GetOpenSessionHandler ()
		{
			if (cb_openSession == null)
				cb_openSession = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OpenSession);
			return cb_openSession;
		}

		static void n_OpenSession (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.LocalyticsAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.LocalyticsAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OpenSession ();
		}
#pragma warning restore 0169

		static IntPtr id_openSession;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='LocalyticsAnalyticsProvider']/method[@name='openSession' and count(parameter)=0]"
		[Register ("openSession", "()V", "GetOpenSessionHandler")]
		public override void OpenSession ()
		{
			// openSession takes no arguments and returns nothing, so a plain void JNI call is
			// made.
			if (id_openSession == IntPtr.Zero)
				id_openSession = JNIEnv.GetMethodID (class_ref, "openSession", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_openSession);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "openSession", "()V"));
			} finally {
			}
		}

		static Delegate cb_upload;
#pragma warning disable 0169
		/// <summary>
		/// Handler for upload, built on first request and then reused.
		/// </summary>
		static Delegate GetUploadHandler ()
		{
			if (cb_upload == null)
				cb_upload = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Upload);
			return cb_upload;
		}

		static void n_Upload (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.LocalyticsAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.LocalyticsAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Upload ();
		}
#pragma warning restore 0169

		static IntPtr id_upload;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='LocalyticsAnalyticsProvider']/method[@name='upload' and count(parameter)=0]"
		[Register ("upload", "()V", "GetUploadHandler")]
		public override void Upload ()
		{
			// This wrapper adds no logic beyond dispatch; the upload work itself happens in the
			// Java method.
			if (id_upload == IntPtr.Zero)
				id_upload = JNIEnv.GetMethodID (class_ref, "upload", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_upload);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "upload", "()V"));
			} finally {
			}
		}


		/// <summary>
		/// AddEvent returns Java's boolean result unchanged; the Java implementation decides what
		/// true or false means.
		/// </summary>
		[Register ("addEvent", "(Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent;)Z", "GetAddEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_Handler")]
		public override unsafe bool AddEvent (global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent p0)
		{
			if (id_addEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_ == IntPtr.Zero)
				id_addEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_ = JNIEnv.GetMethodID (class_ref, "addEvent", "(Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent;)Z");
			try {
				// The single argument is packed into a one-element JValue array on the stack,
				// which the JNI call reads.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_addEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addEvent", "(Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent;)Z"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Unlike the other methods, OnEvent is declared virtual here rather than override, so it
		/// is a member introduced by this class.
		/// </summary>
		[Register ("onEvent", "(Lcom/evtevel/sdk/core/messages/AppContextIsSet;)V", "GetOnEvent_Lcom_evtevel_sdk_core_messages_AppContextIsSet_Handler")]
		public virtual unsafe void OnEvent (global::Com.Evtevel.Sdk.Core.Messages.AppContextIsSet p0)
		{
			if (id_onEvent_Lcom_evtevel_sdk_core_messages_AppContextIsSet_ == IntPtr.Zero)
				id_onEvent_Lcom_evtevel_sdk_core_messages_AppContextIsSet_ = JNIEnv.GetMethodID (class_ref, "onEvent", "(Lcom/evtevel/sdk/core/messages/AppContextIsSet;)V");
			try {
				// The message argument is packed the same way as in AddEvent before either call
				// path runs.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onEvent_Lcom_evtevel_sdk_core_messages_AppContextIsSet_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onEvent", "(Lcom/evtevel/sdk/core/messages/AppContextIsSet;)V"), __args);
			} finally {
			}
		}
	}
}
