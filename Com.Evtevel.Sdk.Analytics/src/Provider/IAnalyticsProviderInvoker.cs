/*
 * Bridges a Java analytics provider interface and managed code in both directions. Managed callers
 * use the instance members, which look up a Java method ID once against the per-instance
 * class_ref, pack arguments into JValue slots, call through JNIEnv and release any local
 * references they created. Java callers reach the static n_ methods, whose delegates are built and
 * cached by the Get...Handler methods, and each resolves the managed object behind the handle and
 * forwards to the matching interface member. The constructor validates the handle and sets
 * class_ref, which every method ID lookup needs, and Dispose releases it, so lookups belong
 * between construction and Dispose.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Evtevel.Sdk.Analytics.Events;


namespace Com.Evtevel.Sdk.Analytics.Provider {


	[global::Android.Runtime.Register ("com/evtevel/sdk/analytics/provider/IAnalyticsProvider", DoNotGenerateAcw=true)]
	internal class IAnalyticsProviderInvoker : global::Java.Lang.Object, global::Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProvider {
		/// <summary>
		/// Resolved once when the type initializes. It is used only by Validate to check that
		/// incoming handles implement the interface.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/evtevel/sdk/analytics/provider/IAnalyticsProvider");

		/// <summary>
		/// Per-instance global reference to this object's runtime class. It is owned here and freed
		/// in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Static, so one cached delegate is shared by every instance. It stays null until
		/// GetIsInitHandler first runs.
		/// </summary>
		static Delegate cb_isInit;
#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate once and caches it in a static. This keeps one delegate
		/// alive for the process, so the native side never calls a collected delegate. These
		/// handlers are reached by name at runtime, hence the disabled unused warning.
		/// </summary>
		static Delegate GetIsInitHandler ()
		{
			if (cb_isInit == null)
				cb_isInit = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInit);
			return cb_isInit;
		}

		/// <summary>
		/// Entry point for Java calling into a managed implementation. native__this stays owned by
		/// the JNI caller (DoNotTransfer), so it must not be released here.
		/// </summary>
		static bool n_IsInit (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed object registered for the Java handle, so the property read below
			// runs managed code rather than calling back into Java.
			global::Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInit;
		}
#pragma warning restore 0169

		IntPtr id_isInit;
		public bool IsInit {
			get {
				// Method IDs are cached per instance because class_ref differs per instance.
				// IntPtr.Zero means the lookup has not happened yet.
				if (id_isInit == IntPtr.Zero)
					id_isInit = JNIEnv.GetMethodID (class_ref, "isInit", "()Z");
				// The "()Z" signature means no arguments and a boolean result. The call dispatches
				// virtually on Handle, so the Java object's own isInit runs.
				return JNIEnv.CallBooleanMethod  (Handle, id_isInit);
			}
		}

		/// <summary>
		/// Same lazy static delegate cache as cb_isInit, here for the Java getter of the opt-out
		/// flag.
		/// </summary>
		static Delegate cb_getOptOut;
#pragma warning disable 0169
		static Delegate GetGetOptOutHandler ()
		{
			if (cb_getOptOut == null)
				cb_getOptOut = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetOptOut);
			return cb_getOptOut;
		}

		/// <summary>
		/// Forwards a Java getOptOut call to the managed OptOut getter and returns its value to
		/// Java unchanged.
		/// </summary>
		static bool n_GetOptOut (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OptOut;
		}
#pragma warning restore 0169

		static Delegate cb_setOptOut_Z;
#pragma warning disable 0169
		static Delegate GetSetOptOut_ZHandler ()
		{
			if (cb_setOptOut_Z == null)
				cb_setOptOut_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetOptOut_Z);
			return cb_setOptOut_Z;
		}

		/// <summary>
		/// The boolean arrives as a plain value, so there is no argument handle to resolve or
		/// release, only the target object.
		/// </summary>
		static void n_SetOptOut_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OptOut = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter need separate IDs because they are distinct Java methods with
		/// different signatures, "()Z" and "(Z)V".
		/// </summary>
		IntPtr id_getOptOut;
		IntPtr id_setOptOut_Z;
		public bool OptOut {
			get {
				if (id_getOptOut == IntPtr.Zero)
					id_getOptOut = JNIEnv.GetMethodID (class_ref, "getOptOut", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_getOptOut);
			}
			// Binds the setter to the Java method setOptOut, which takes one boolean and returns
			// nothing.
			[Register ("setOptOut", "(Z)V", "")]
			set {
				if (id_setOptOut_Z == IntPtr.Zero)
					id_setOptOut_Z = JNIEnv.GetMethodID (class_ref, "setOptOut", "(Z)V");
				try {
					// One slot for the single boolean argument. A boolean creates no Java
					// reference, so there is nothing to release afterwards.
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setOptOut_Z, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// The field name spells out the Java parameter type, which keeps it distinct from any
		/// other addEvent overload.
		/// </summary>
		static Delegate cb_addEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_;
#pragma warning disable 0169
		static Delegate GetAddEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_Handler ()
		{
			if (cb_addEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_ == null)
				cb_addEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_AddEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_);
			return cb_addEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_;
		}

		static bool n_AddEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The event handle is resolved without the jnienv argument and with DoNotTransfer, so
			// Java keeps ownership of the event object.
			global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent p0 = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed result goes back to Java as the boolean return value of addEvent.
			bool __ret = __this.AddEvent (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_addEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_;
		public bool AddEvent (global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent p0)
		{
			if (id_addEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_ == IntPtr.Zero)
				id_addEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_ = JNIEnv.GetMethodID (class_ref, "addEvent", "(Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent;)Z");
			// The event travels as a JValue wrapping its Java handle. The "(L...;)Z" signature
			// must match the Java method exactly, or GetMethodID fails.
			return JNIEnv.CallBooleanMethod (Handle, id_addEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_, new JValue (p0));
		}

		/// <summary>
		/// Delegate cache for addStickyParams, whose Java signature takes two strings and returns
		/// void.
		/// </summary>
		static Delegate cb_addStickyParams_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAddStickyParams_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addStickyParams_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addStickyParams_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddStickyParams_Ljava_lang_String_Ljava_lang_String_);
			return cb_addStickyParams_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_AddStickyParams_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Each Java string handle becomes a managed string. DoNotTransfer leaves both Java
			// references with the caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.AddStickyParams (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the ID used by AddStickyParams further down. Zero means it has not been looked up
		/// yet.
		/// </summary>
		IntPtr id_addStickyParams_Ljava_lang_String_Ljava_lang_String_;

		/// <summary>
		/// The delegate shape is jnienv, this, map, string and boolean in, boolean out, matching
		/// the Java signature "(Ljava/util/Map;Ljava/lang/String;Z)Z".
		/// </summary>
		static Delegate cb_init_Ljava_util_Map_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetInit_Ljava_util_Map_Ljava_lang_String_ZHandler ()
		{
			if (cb_init_Ljava_util_Map_Ljava_lang_String_Z == null)
				cb_init_Ljava_util_Map_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool, bool>) n_Init_Ljava_util_Map_Ljava_lang_String_Z);
			return cb_init_Ljava_util_Map_Ljava_lang_String_Z;
		}

		static bool n_Init_Ljava_util_Map_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java map is exposed as a dictionary view over the same Java object. The handle
			// is not owned here, so the caller's reference stays valid.
			global::System.Collections.Generic.IDictionary<global::Com.Evtevel.Sdk.Analytics.Provider.AnalyticsProviderType, global::System.Collections.Generic.IList<string>> p0 = global::Android.Runtime.JavaDictionary<global::Com.Evtevel.Sdk.Analytics.Provider.AnalyticsProviderType, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// Arguments are passed in Java order, map, string, flag, and the managed result
			// becomes Java's return value.
			bool __ret = __this.Init (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance and used by Init further down. It resolves against this instance's
		/// class_ref.
		/// </summary>
		IntPtr id_init_Ljava_util_Map_Ljava_lang_String_Z;

		static Delegate cb_onStart;
#pragma warning disable 0169
		static Delegate GetOnStartHandler ()
		{
			if (cb_onStart == null)
				cb_onStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnStart);
			return cb_onStart;
		}

		static void n_OnStart (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// No arguments or result, so the callback only resolves the target and forwards the
			// call.
			__this.OnStart ();
		}
#pragma warning restore 0169

		IntPtr id_onStart;
		public void OnStart ()
		{
			if (id_onStart == IntPtr.Zero)
				id_onStart = JNIEnv.GetMethodID (class_ref, "onStart", "()V");
			// A no-argument void call, so no JValue buffer is built and nothing has to be freed.
			JNIEnv.CallVoidMethod (Handle, id_onStart);
		}

		static Delegate cb_onStop;
#pragma warning disable 0169
		static Delegate GetOnStopHandler ()
		{
			if (cb_onStop == null)
				cb_onStop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnStop);
			return cb_onStop;
		}

		static void n_OnStop (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnStop ();
		}
#pragma warning restore 0169

		IntPtr id_onStop;
		public void OnStop ()
		{
			if (id_onStop == IntPtr.Zero)
				id_onStop = JNIEnv.GetMethodID (class_ref, "onStop", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onStop);
		}

		static Delegate cb_openSession;
#pragma warning disable 0169
		static Delegate GetOpenSessionHandler ()
		{
			if (cb_openSession == null)
				cb_openSession = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OpenSession);
			return cb_openSession;
		}

		static void n_OpenSession (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OpenSession ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for openSession. It follows the same zero-means-unresolved rule as the other
		/// ID fields.
		/// </summary>
		IntPtr id_openSession;
		public void OpenSession ()
		{
			if (id_openSession == IntPtr.Zero)
				id_openSession = JNIEnv.GetMethodID (class_ref, "openSession", "()V");
			JNIEnv.CallVoidMethod (Handle, id_openSession);
		}

		static Delegate cb_setAppParams_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSetAppParams_Ljava_util_Map_Handler ()
		{
			if (cb_setAppParams_Ljava_util_Map_ == null)
				cb_setAppParams_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppParams_Ljava_util_Map_);
			return cb_setAppParams_Ljava_util_Map_;
		}

		static void n_SetAppParams_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java map is viewed as a string-to-string dictionary without taking ownership of
			// its handle.
			global::System.Collections.Generic.IDictionary<string, string> p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAppParams (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Used by SetAppParams further down, resolved lazily against class_ref.
		/// </summary>
		IntPtr id_setAppParams_Ljava_util_Map_;

		static Delegate cb_setSessionTimeoutInSec_I;
#pragma warning disable 0169
		static Delegate GetSetSessionTimeoutInSec_IHandler ()
		{
			if (cb_setSessionTimeoutInSec_I == null)
				cb_setSessionTimeoutInSec_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSessionTimeoutInSec_I);
			return cb_setSessionTimeoutInSec_I;
		}

		static void n_SetSessionTimeoutInSec_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int argument is passed to the managed implementation as received, with no
			// conversion or range check.
			__this.SetSessionTimeoutInSec (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Used by SetSessionTimeoutInSec further down, looked up on first call.
		/// </summary>
		IntPtr id_setSessionTimeoutInSec_I;

		static Delegate cb_upload;
#pragma warning disable 0169
		static Delegate GetUploadHandler ()
		{
			if (cb_upload == null)
				cb_upload = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Upload);
			return cb_upload;
		}

		static void n_Upload (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Upload ();
		}
#pragma warning restore 0169

		IntPtr id_upload;
		public void Upload ()
		{
			if (id_upload == IntPtr.Zero)
				id_upload = JNIEnv.GetMethodID (class_ref, "upload", "()V");
			// Like OnStart, a no-argument void call that needs no argument cleanup.
			JNIEnv.CallVoidMethod (Handle, id_upload);
		}

		/// <summary>
		/// Validate runs before the base constructor takes the handle. A handle that does not
		/// implement the interface throws InvalidCastException and is never wrapped.
		/// </summary>
		public IAnalyticsProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class is looked up from the live instance, not the interface. Method IDs then
			// resolve against the concrete Java class that will run them.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// A local reference dies with the current JNI frame. The global reference keeps
			// class_ref valid for this object's lifetime, until Dispose releases it.
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is no longer needed once promoted. Deleting it keeps the JNI
			// local reference table from growing on every wrap.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Returns the managed object for a Java handle. transfer tells the runtime whether
		/// ownership of the handle passes to it.
		/// </summary>
		public static global::Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProvider GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProvider> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Example message: "Unable to convert instance of type 'java.lang.String' to type
			// 'com.evtevel.sdk.analytics.provider.IAnalyticsProvider'."
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.evtevel.sdk.analytics.provider.IAnalyticsProvider"));
			// Returning the handle unchanged lets Validate run inside the base constructor call,
			// before any wrapping happens.
			return handle;
		}

		/// <summary>
		/// The global class reference is released before base disposal. It is zeroed so a second
		/// Dispose does not delete it twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			// Base disposal handles the object's own reference. The class reference is separate,
			// so it is freed first.
			base.Dispose (disposing);
		}

		/// <summary>
		/// Method IDs in this invoker come from class_ref, so the threshold class reported to the
		/// runtime is the same per-instance class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			// Reports the invoker type itself, paired with the per-instance class from
			// ThresholdClass.
			get { return typeof (IAnalyticsProviderInvoker); }
		}


		/// <summary>
		/// Binds this method to the Java addStickyParams that takes two strings and returns void.
		/// </summary>
		[Register ("addStickyParams", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void AddStickyParams (string p0, string p1)
		{
			if (id_addStickyParams_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_addStickyParams_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addStickyParams", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Each NewString creates a local reference that must be deleted, and the finally block
			// below does that even if the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// The argument buffer lives on the stack and vanishes when the method returns,
				// which is why the method is unsafe.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallVoidMethod  (Handle, id_addStickyParams_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				// Both string references are deleted once the call ends. Local references left
				// behind would fill the JNI local reference table in long loops.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		[Register ("init", "(Ljava/util/Map;Ljava/lang/String;Z)Z", "")]
		public unsafe bool Init (global::System.Collections.Generic.IDictionary<global::Com.Evtevel.Sdk.Analytics.Provider.AnalyticsProviderType, global::System.Collections.Generic.IList<string>> p0, string p1, bool p2)
		{
			if (id_init_Ljava_util_Map_Ljava_lang_String_Z == IntPtr.Zero)
				id_init_Ljava_util_Map_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "init", "(Ljava/util/Map;Ljava/lang/String;Z)Z");
			// Builds a Java map from the dictionary and returns it as a local reference, which is
			// deleted in the finally block.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<global::Com.Evtevel.Sdk.Analytics.Provider.AnalyticsProviderType, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// The slot order must match the signature, map then string then boolean. A swapped
				// order would hand Java the wrong argument types.
				__args [2] = new JValue (p2);
				// The Java result is computed first. The finally block then frees both local
				// references before the value reaches the caller.
				return JNIEnv.CallBooleanMethod  (Handle, id_init_Ljava_util_Map_Ljava_lang_String_Z, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		[Register ("setAppParams", "(Ljava/util/Map;)V", "")]
		public unsafe void SetAppParams (global::System.Collections.Generic.IDictionary<string, string> p0)
		{
			if (id_setAppParams_Ljava_util_Map_ == IntPtr.Zero)
				id_setAppParams_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setAppParams", "(Ljava/util/Map;)V");
			// The dictionary becomes a Java map local reference for the duration of this call
			// only.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod  (Handle, id_setAppParams_Ljava_util_Map_, __args);
			} finally {
				// Deleting the map reference here leaves the managed dictionary untouched; only
				// the Java-side reference is released.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Binds this method to the Java setSessionTimeoutInSec, which takes one int.
		/// </summary>
		[Register ("setSessionTimeoutInSec", "(I)V", "")]
		public unsafe void SetSessionTimeoutInSec (int p0)
		{
			if (id_setSessionTimeoutInSec_I == IntPtr.Zero)
				id_setSessionTimeoutInSec_I = JNIEnv.GetMethodID (class_ref, "setSessionTimeoutInSec", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// An int is stored directly in the JValue and creates no Java reference, so no
				// cleanup is needed after the call.
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_setSessionTimeoutInSec_I, __args);
			} finally {
			}
		}
	}
}
