/*
 * Exposes a Java analytics service object to .NET through JNI. Each static property or method
 * looks up its Java method ID on first use, caches it in a static field, and then calls the Java
 * method on the class reference resolved through java_class_handle. Instance members call through
 * Handle, so they need a wrapper bound to a live Java object, such as the one returned by
 * Instance. Two Java listener callbacks are turned into .NET events. Adding a handler creates or
 * reuses an implementor object and registers it with the Java service through SetOnADIDListener or
 * SetUncaughtExceptionListener. Removing the last handler passes null to the same setter.
 */
using System;
using System.Text;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

namespace Com.Evtevel.Sdk.Analytics.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.analytics.service']/class[@name='AnalyticsService']"
	[global::Android.Runtime.Register ("com/evtevel/sdk/analytics/service/AnalyticsService", DoNotGenerateAcw=true)]
	public sealed partial class AnalyticsService : global::Com.Evtevel.Sdk.Core.Service.BaseService {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.service']/class[@name='AnalyticsService']/field[@name='EVTEVEL_PROVIDER_PRODUCTION_URL']"
		[Register ("EVTEVEL_PROVIDER_PRODUCTION_URL")]
		public const string EvtevelProviderProductionUrl = "clienteventhub-prod-eastus-example-ns,event-collector,SAS_SIGNATURE_PLACEHOLDER&se=1508163018&skn=ClientSender";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.service']/class[@name='AnalyticsService']/field[@name='EVTEVEL_PROVIDER_QA_URL']"
		[Register ("EVTEVEL_PROVIDER_QA_URL")]
		public const string EvtevelProviderQaUrl = "clienteventhub-qa-example,event-collector,SAS_SIGNATURE_PLACEHOLDER&se=1508166475&skn=ClientSender";
		/// <summary>
		/// Cache slot that JNIEnv.FindClass fills inside class_ref. It is declared new so that this
		/// type resolves its own Java class instead of sharing the base class's slot.
		/// </summary>
		internal static new IntPtr java_class_handle;

		/// <summary>
		/// The Java class is resolved on the first access and the cached reference is returned
		/// afterwards. Every method ID lookup and every static call in this class goes through it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/analytics/service/AnalyticsService", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this wrapper stands for; ThresholdType
		/// below gives the matching .NET type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AnalyticsService); }
		}

		/// <summary>
		/// Wraps a Java reference that already exists, and transfer tells the base how to treat
		/// that handle. The constructor is internal, so instances come from the binding layer, for
		/// example through GetObject in Instance.
		/// </summary>
		internal AnalyticsService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method IDs are looked up lazily and then reused for later calls. IntPtr.Zero means the
		/// lookup has not happened yet.
		/// </summary>
		static IntPtr id_getAppOpenEvent;
		static IntPtr id_getInstance;
		static IntPtr id_isInitiated;
		static IntPtr id_isOptOut;
		static IntPtr id_setOptOut_Z;
		static IntPtr id_addStickyParams_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_initProviders_Ljava_util_Map_;
		static IntPtr id_integrate_Landroid_content_Context_Ljava_lang_String_Z;
		static IntPtr id_onEvent_Lcom_evtevel_sdk_core_messages_StartMessage_;
		static IntPtr id_onEvent_Lcom_evtevel_sdk_core_messages_StopMessage_;
		static IntPtr id_onEventBackgroundThread_Lcom_evtevel_sdk_analytics_messages_OptOutMessage_;
		static IntPtr id_onEventBackgroundThread_Lcom_evtevel_sdk_core_messages_AccountInfoServiceInitMessage_;
		static IntPtr id_postInit;
		static IntPtr id_restoreInstanceState;
		static IntPtr id_saveInstanceState;
		static IntPtr id_sendEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_;
		static IntPtr id_sendOpenSession;
		static IntPtr id_setOnADIDListener_Lcom_evtevel_sdk_analytics_service_AnalyticsService_ADIDListener_;
		static IntPtr id_setSessionTimeoutInterval_I;
		static IntPtr id_setUncaughtExceptionListener_Lcom_evtevel_sdk_analytics_service_AnalyticsService_UncaughtExceptionListener_;
		static IntPtr id_start_Landroid_app_Activity_;
		static IntPtr id_stop;
		static IntPtr id_upload;
		/// <summary>
		/// These hold the listener implementors weakly for EventHelper. Later add or remove calls
		/// can then find and reuse the same implementor, and this wrapper alone does not keep it
		/// alive.
		/// </summary>
		WeakReference weak_implementor_SetOnADIDListener;
		WeakReference weak_implementor_SetUncaughtExceptionListener;

		public static global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent AppOpenEvent {
			[Register ("getAppOpenEvent", "()Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent;", "GetGetAppOpenEventHandler")]
			get {
				if (id_getAppOpenEvent == IntPtr.Zero)
					id_getAppOpenEvent = JNIEnv.GetStaticMethodID (class_ref, "getAppOpenEvent", "()Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent;");
				try {
					// TransferLocalRef hands the local reference returned by the static call over
					// to the new wrapper, so no separate DeleteLocalRef is needed here.
					return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getAppOpenEvent), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Calls the Java static getInstance and wraps the object it returns. This gives callers a
		/// wrapper with a Handle, which the instance members PostInit, SaveInstanceState,
		/// SetOnADIDListener and both events need.
		/// </summary>
		public static global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService Instance {
			[Register ("getInstance", "()Lcom/evtevel/sdk/analytics/service/AnalyticsService;", "GetGetInstanceHandler")]
			get {
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/evtevel/sdk/analytics/service/AnalyticsService;");
				try {
					return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Read-only on this side. Each read makes a fresh Java call, so the value can change
		/// between reads.
		/// </summary>
		public static bool IsInitiated {
			[Register ("isInitiated", "()Z", "GetIsInitiatedHandler")]
			get {
				if (id_isInitiated == IntPtr.Zero)
					id_isInitiated = JNIEnv.GetStaticMethodID (class_ref, "isInitiated", "()Z");
				try {
					return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isInitiated);
				} finally {
				}
			}
		}

		/// <summary>
		/// This getter only reads the opt-out flag from Java; nothing in this wrapper sets it.
		/// </summary>
		public static bool OptOut {
			[Register ("isOptOut", "()Z", "GetIsOptOutHandler")]
			get {
				if (id_isOptOut == IntPtr.Zero)
					id_isOptOut = JNIEnv.GetStaticMethodID (class_ref, "isOptOut", "()Z");
				try {
					return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isOptOut);
				} finally {
				}
			}
		}

		[Register ("postInit", "()V", "")]
		public override void PostInit ()
		{
			if (id_postInit == IntPtr.Zero)
				id_postInit = JNIEnv.GetMethodID (class_ref, "postInit", "()V");
			try {
				// CallVoidMethod dispatches virtually, so Java resolves postInit on the runtime
				// class of the object behind Handle.
				JNIEnv.CallVoidMethod (Handle, id_postInit);
			} finally {
			}
		}

		[Register ("restoreInstanceState", "()V", "")]
		protected override void RestoreInstanceState ()
		{
			if (id_restoreInstanceState == IntPtr.Zero)
				id_restoreInstanceState = JNIEnv.GetMethodID (class_ref, "restoreInstanceState", "()V");
			try {
				// Instance call, like PostInit: it needs a wrapper bound to a Java object.
				JNIEnv.CallVoidMethod (Handle, id_restoreInstanceState);
			} finally {
			}
		}

		[Register ("saveInstanceState", "()V", "")]
		public override void SaveInstanceState ()
		{
			if (id_saveInstanceState == IntPtr.Zero)
				id_saveInstanceState = JNIEnv.GetMethodID (class_ref, "saveInstanceState", "()V");
			try {
				JNIEnv.CallVoidMethod (Handle, id_saveInstanceState);
			} finally {
			}
		}

		[Register ("sendOpenSession", "()V", "")]
		public static void SendOpenSession ()
		{
			if (id_sendOpenSession == IntPtr.Zero)
				id_sendOpenSession = JNIEnv.GetStaticMethodID (class_ref, "sendOpenSession", "()V");
			try {
				// Static call with no arguments. Any result or error handling stays on the Java
				// side.
				JNIEnv.CallStaticVoidMethod (class_ref, id_sendOpenSession);
			} finally {
			}
		}

		[Register ("stop", "()V", "")]
		public static void Stop ()
		{
			if (id_stop == IntPtr.Zero)
				id_stop = JNIEnv.GetStaticMethodID (class_ref, "stop", "()V");
			try {
				// Forwards to the Java static stop and needs no instance.
				JNIEnv.CallStaticVoidMethod (class_ref, id_stop);
			} finally {
			}
		}

		[Register ("upload", "()V", "")]
		public static void Upload ()
		{
			if (id_upload == IntPtr.Zero)
				id_upload = JNIEnv.GetStaticMethodID (class_ref, "upload", "()V");
			try {
				// Forwards to the Java static upload and needs no instance.
				JNIEnv.CallStaticVoidMethod (class_ref, id_upload);
			} finally {
			}
		}

		public event EventHandler<global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.ADIDEventArgs> ADID {
			add {
				// When the weak reference holds no live implementor, EventHelper creates one with
				// __CreateIADIDListenerImplementor, registers it through SetOnADIDListener and
				// stores it. In every case it then adds the handler to the implementor's Handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.IADIDListener, global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.IADIDListenerImplementor>(
						ref weak_implementor_SetOnADIDListener,
						__CreateIADIDListenerImplementor,
						SetOnADIDListener,
						__h => __h.Handler += value);
			}
			remove {
				// Removes the handler from the implementor. When __IsEmpty reports no handlers
				// left, it calls SetOnADIDListener(null) so that Java stops calling back.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.IADIDListener, global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.IADIDListenerImplementor>(
						ref weak_implementor_SetOnADIDListener,
						global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.IADIDListenerImplementor.__IsEmpty,
						__v => SetOnADIDListener (null),
						__h => __h.Handler -= value);
			}
		}

		private global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.IADIDListenerImplementor __CreateIADIDListenerImplementor ()
		{
			// Passes this as sender, so event handlers receive the service wrapper as the sender.
			return new global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.IADIDListenerImplementor (this);
		}

		[global::Android.Runtime.RegisterAttribute ("com/evtevel/sdk/analytics/service/AnalyticsService$ADIDListener", DoNotGenerateAcw=true)]
		internal partial class IADIDListenerInvoker : global::Java.Lang.Object, global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.IADIDListener {

			/// <summary>
			/// Resolved once, when the type is initialized, and used only by Validate to check
			/// incoming handles.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/evtevel/sdk/analytics/service/AnalyticsService$ADIDListener");

			/// <summary>
			/// Global reference to the object's actual runtime class, so method lookups resolve
			/// against the concrete listener implementation.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Validate runs before the base constructor, so a handle of the wrong type throws
			/// before it is wrapped. The class comes back as a local reference, which is only valid
			/// in the current native frame. It is therefore promoted to a global reference and the
			/// local one is freed.
			/// </summary>
			public IADIDListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			public static global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.IADIDListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.IADIDListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// The exception message names the handle's actual Java class and the expected
				// listener type, which points straight at the mismatched object.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.evtevel.sdk.analytics.service.AnalyticsService.ADIDListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The global reference is deleted once and then zeroed, so a repeated Dispose does
				// not delete it a second time.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IADIDListenerInvoker); }
			}

			static Delegate cb_onADIDReceived_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// This is the connector named in IADIDListener's Register attribute. It builds the
			/// native callback delegate once and caches it in cb_onADIDReceived_Ljava_lang_String_.
			/// </summary>
			static Delegate GetOnADIDReceived_Ljava_lang_String_Handler ()
			{
				if (cb_onADIDReceived_Ljava_lang_String_ == null)
					cb_onADIDReceived_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnADIDReceived_Ljava_lang_String_);
				return cb_onADIDReceived_Ljava_lang_String_;
			}

			/// <summary>
			/// Runs when Java calls onADIDReceived on a listener implemented in .NET. It finds the
			/// managed object behind native__this and converts the Java string with DoNotTransfer,
			/// because JNI still owns those local references. It then dispatches to the managed
			/// OnADIDReceived.
			/// </summary>
			static void n_OnADIDReceived_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.IADIDListener __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.IADIDListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnADIDReceived (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Kept per instance rather than static, because it is looked up against this
			/// instance's own class_ref.
			/// </summary>
			IntPtr id_onADIDReceived_Ljava_lang_String_;


			[Register ("onADIDReceived", "(Ljava/lang/String;)V", "")]
			public unsafe void OnADIDReceived (string p0)
			{
				if (id_onADIDReceived_Ljava_lang_String_ == IntPtr.Zero)
					id_onADIDReceived_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onADIDReceived", "(Ljava/lang/String;)V");
				// A new Java string is created for p0 and passed in a one-element JValue array on
				// the stack. The finally block deletes that local reference even when the Java
				// call throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					JNIEnv.CallVoidMethod  (Handle, id_onADIDReceived_Ljava_lang_String_, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Carries the string received from the Java onADIDReceived callback to .NET handlers as
		/// P0.
		/// </summary>
		public class ADIDEventArgs : global::System.EventArgs {

			public ADIDEventArgs (string p0)
			{
				this.p0 = p0;
			}

			string p0;
			public string P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Java peer for the ADID event. The constructor creates the Java object in two steps,
		/// StartCreateInstance and then FinishCreateInstance, before it stores the sender. Java
		/// calls onADIDReceived on this object, and that call raises Handler.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/evtevel/sdk/analytics/service/AnalyticsService_ADIDListenerImplementor")]
		internal sealed class IADIDListenerImplementor : global::Java.Lang.Object, global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.IADIDListener {
			object sender;

			public IADIDListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/evtevel/sdk/analytics/service/AnalyticsService_ADIDListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Multicast delegate that the ADID event's add and remove accessors change.
			/// </summary>
			public EventHandler<global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.ADIDEventArgs> Handler;
			public void OnADIDReceived (string p0)
			{
				// Copying to a local first means that a handler removed between the null check and
				// the call cannot cause a null invocation.
				var __h = Handler;
				if (__h != null)
					__h (sender, new global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.ADIDEventArgs (p0));
			}

			/// <summary>
			/// Reports true once every handler has been removed. The event's remove path then
			/// detaches the listener from Java.
			/// </summary>
			internal static bool __IsEmpty (IADIDListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		/// <summary>
		/// Maps the Java ADIDListener interface to IADIDListenerInvoker, which is used whenever a
		/// Java-implemented listener is handed to .NET.
		/// </summary>
		[global::Android.Runtime.Register ("com/evtevel/sdk/analytics/service/AnalyticsService$ADIDListener", "", "Com.Evtevel.Sdk.Analytics.Service.AnalyticsService/IADIDListenerInvoker")]
		public interface IADIDListener : IJavaObject {
			[global::Android.Runtime.Register ("onADIDReceived", "(Ljava/lang/String;)V", "GetOnADIDReceived_Ljava_lang_String_Handler:Com.Evtevel.Sdk.Analytics.Service.AnalyticsService/IADIDListenerInvoker, SDK.Analytics.Droid")]
			void OnADIDReceived (string p0);
		}

		/// <summary>
		/// Follows the same add and remove cycle as the ADID event. Here the implementor is stored
		/// in weak_implementor_SetUncaughtExceptionListener and registered through
		/// SetUncaughtExceptionListener.
		/// </summary>
		public event EventHandler<global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.UncaughtExceptionEventArgs> UncaughtException {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.IUncaughtExceptionListener, global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.IUncaughtExceptionListenerImplementor>(
						ref weak_implementor_SetUncaughtExceptionListener,
						__CreateIUncaughtExceptionListenerImplementor,
						SetUncaughtExceptionListener,
						__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.IUncaughtExceptionListener, global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.IUncaughtExceptionListenerImplementor>(
						ref weak_implementor_SetUncaughtExceptionListener,
						global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.IUncaughtExceptionListenerImplementor.__IsEmpty,
						__v => SetUncaughtExceptionListener (null),
						__h => __h.Handler -= value);
			}
		}

		private global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.IUncaughtExceptionListenerImplementor __CreateIUncaughtExceptionListenerImplementor ()
		{
			// Passes this as the sender that UncaughtException handlers receive.
			return new global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.IUncaughtExceptionListenerImplementor (this);
		}

		[global::Android.Runtime.RegisterAttribute ("com/evtevel/sdk/analytics/service/AnalyticsService$UncaughtExceptionListener", DoNotGenerateAcw=true)]
		internal partial class IUncaughtExceptionListenerInvoker : global::Java.Lang.Object, global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.IUncaughtExceptionListener {

			static IntPtr java_class_ref = JNIEnv.FindClass ("com/evtevel/sdk/analytics/service/AnalyticsService$UncaughtExceptionListener");

			IntPtr class_ref;

			/// <summary>
			/// As with the ADID invoker, the handle is validated first, and the object's class is
			/// then held as a global reference while the local one is freed.
			/// </summary>
			public IUncaughtExceptionListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			public static global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.IUncaughtExceptionListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.IUncaughtExceptionListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.evtevel.sdk.analytics.service.AnalyticsService.UncaughtExceptionListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The global class reference is released only if it is set, and then zeroed before
				// base disposal.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IUncaughtExceptionListenerInvoker); }
			}

			static Delegate cb_onUncaughtException_Ljava_lang_Throwable_;
#pragma warning disable 0169
			static Delegate GetOnUncaughtException_Ljava_lang_Throwable_Handler ()
			{
				if (cb_onUncaughtException_Ljava_lang_Throwable_ == null)
					cb_onUncaughtException_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnUncaughtException_Ljava_lang_Throwable_);
				return cb_onUncaughtException_Ljava_lang_Throwable_;
			}

			/// <summary>
			/// The Throwable is wrapped with DoNotTransfer, so the callback does not take over the
			/// JNI-owned local reference.
			/// </summary>
			static void n_OnUncaughtException_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.IUncaughtExceptionListener __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.IUncaughtExceptionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Throwable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnUncaughtException (p0);
			}
#pragma warning restore 0169

			IntPtr id_onUncaughtException_Ljava_lang_Throwable_;


			[Register ("onUncaughtException", "(Ljava/lang/Throwable;)V", "")]
			public unsafe void OnUncaughtException (global::Java.Lang.Throwable p0)
			{
				if (id_onUncaughtException_Ljava_lang_Throwable_ == IntPtr.Zero)
					id_onUncaughtException_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "onUncaughtException", "(Ljava/lang/Throwable;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// p0 already has a Java handle, so it goes straight into the JValue. No local
					// reference is created here, so none has to be deleted.
					__args [0] = new JValue (p0);
					JNIEnv.CallVoidMethod  (Handle, id_onUncaughtException_Ljava_lang_Throwable_, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// P0 carries the Java Throwable as the callback delivered it; it is not turned into a .NET
		/// exception.
		/// </summary>
		public class UncaughtExceptionEventArgs : global::System.EventArgs {

			public UncaughtExceptionEventArgs (global::Java.Lang.Throwable p0)
			{
				this.p0 = p0;
			}

			global::Java.Lang.Throwable p0;
			public global::Java.Lang.Throwable P0 {
				get { return p0; }
			}
		}

		[global::Android.Runtime.Register ("mono/com/evtevel/sdk/analytics/service/AnalyticsService_UncaughtExceptionListenerImplementor")]
		internal sealed class IUncaughtExceptionListenerImplementor : global::Java.Lang.Object, global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.IUncaughtExceptionListener {
			object sender;

			public IUncaughtExceptionListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/evtevel/sdk/analytics/service/AnalyticsService_UncaughtExceptionListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Handlers added through the UncaughtException event; the same local-copy pattern
			/// below guards against a null invocation.
			/// </summary>
			public EventHandler<global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.UncaughtExceptionEventArgs> Handler;
			public void OnUncaughtException (global::Java.Lang.Throwable p0)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.UncaughtExceptionEventArgs (p0));
			}

			/// <summary>
			/// True once every handler has been removed. The remove accessor then calls
			/// SetUncaughtExceptionListener(null).
			/// </summary>
			internal static bool __IsEmpty (IUncaughtExceptionListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		[global::Android.Runtime.Register ("com/evtevel/sdk/analytics/service/AnalyticsService$UncaughtExceptionListener", "", "Com.Evtevel.Sdk.Analytics.Service.AnalyticsService/IUncaughtExceptionListenerInvoker")]
		public interface IUncaughtExceptionListener : IJavaObject {
			[global::Android.Runtime.Register ("onUncaughtException", "(Ljava/lang/Throwable;)V", "GetOnUncaughtException_Ljava_lang_Throwable_Handler:Com.Evtevel.Sdk.Analytics.Service.AnalyticsService/IUncaughtExceptionListenerInvoker, SDK.Analytics.Droid")]
			void OnUncaughtException (global::Java.Lang.Throwable p0);
		}


		/// <summary>
		/// Passes p0's Java handle to Java's setOnADIDListener. The ADID event's remove accessor
		/// calls this with null to detach the listener.
		/// </summary>
		[Register ("setOnADIDListener", "(Lcom/evtevel/sdk/analytics/service/AnalyticsService$ADIDListener;)V", "")]
		public unsafe void SetOnADIDListener (global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.IADIDListener p0)
		{
			if (id_setOnADIDListener_Lcom_evtevel_sdk_analytics_service_AnalyticsService_ADIDListener_ == IntPtr.Zero)
				id_setOnADIDListener_Lcom_evtevel_sdk_analytics_service_AnalyticsService_ADIDListener_ = JNIEnv.GetMethodID (class_ref, "setOnADIDListener", "(Lcom/evtevel/sdk/analytics/service/AnalyticsService$ADIDListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_setOnADIDListener_Lcom_evtevel_sdk_analytics_service_AnalyticsService_ADIDListener_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Registers p0 with Java. The UncaughtException remove accessor passes null here once no
		/// handlers remain.
		/// </summary>
		[Register ("setUncaughtExceptionListener", "(Lcom/evtevel/sdk/analytics/service/AnalyticsService$UncaughtExceptionListener;)V", "")]
		public unsafe void SetUncaughtExceptionListener (global::Com.Evtevel.Sdk.Analytics.Service.AnalyticsService.IUncaughtExceptionListener p0)
		{
			if (id_setUncaughtExceptionListener_Lcom_evtevel_sdk_analytics_service_AnalyticsService_UncaughtExceptionListener_ == IntPtr.Zero)
				id_setUncaughtExceptionListener_Lcom_evtevel_sdk_analytics_service_AnalyticsService_UncaughtExceptionListener_ = JNIEnv.GetMethodID (class_ref, "setUncaughtExceptionListener", "(Lcom/evtevel/sdk/analytics/service/AnalyticsService$UncaughtExceptionListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_setUncaughtExceptionListener_Lcom_evtevel_sdk_analytics_service_AnalyticsService_UncaughtExceptionListener_, __args);
			} finally {
			}
		}
	}
}
