/*
 * Wraps a sealed Java subclass of BaseService, whose instance managed code obtains through the
 * static Instance property. Each member resolves its Java method ID lazily against the
 * DummyService class, caches it in a static field, and calls it on the wrapped object. The
 * Register attributes here name no connector, so these members only call into Java and are not
 * routed back from Java. The lifecycle overrides satisfy BaseService's abstract members by
 * forwarding to Java.
 */
using System;
using Android.Runtime;

namespace Com.Evtevel.Sdk.Core.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='DummyService']"
	[global::Android.Runtime.Register ("com/evtevel/sdk/core/service/DummyService", DoNotGenerateAcw=true)]
	public sealed partial class DummyService : global::Com.Evtevel.Sdk.Core.Service.BaseService {


		/// <summary>
		/// Kept separate from BaseService's cache, so method IDs below are looked up against the
		/// DummyService class itself.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/core/service/DummyService", ref java_class_handle);
			}
		}

		internal DummyService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Returns the DummyService class, so calls inherited from BaseService resolve and dispatch
		/// against it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DummyService); }
		}

		static IntPtr id_getInstance;
		public static unsafe global::Com.Evtevel.Sdk.Core.Service.DummyService Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='DummyService']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Lcom/evtevel/sdk/core/service/DummyService;", "GetGetInstanceHandler")]
			get {
				// Uses a static method ID because getInstance is called on the class, not on an
				// object.
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/evtevel/sdk/core/service/DummyService;");
				try {
					// TransferLocalRef lets the returned wrapper take ownership of the local
					// reference Java handed back.
					return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Service.DummyService> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_onEvent_Lcom_evtevel_sdk_core_messages_AccountInfoServiceInitMessage_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='DummyService']/method[@name='onEvent' and count(parameter)=1 and parameter[1][@type='com.evtevel.sdk.core.messages.AccountInfoServiceInitMessage']]"
		[Register ("onEvent", "(Lcom/evtevel/sdk/core/messages/AccountInfoServiceInitMessage;)V", "")]
		public unsafe void OnEvent (global::Com.Evtevel.Sdk.Core.Messages.AccountInfoServiceInitMessage message)
		{
			if (id_onEvent_Lcom_evtevel_sdk_core_messages_AccountInfoServiceInitMessage_ == IntPtr.Zero)
				id_onEvent_Lcom_evtevel_sdk_core_messages_AccountInfoServiceInitMessage_ = JNIEnv.GetMethodID (class_ref, "onEvent", "(Lcom/evtevel/sdk/core/messages/AccountInfoServiceInitMessage;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The message's JNI reference is passed as the only argument to Java's onEvent.
				__args [0] = new JValue (message);
				JNIEnv.CallVoidMethod (Handle, id_onEvent_Lcom_evtevel_sdk_core_messages_AccountInfoServiceInitMessage_, __args);
			} finally {
				// Keeps the message wrapper reachable until the Java call returns, so its handle
				// cannot be released by a collection during the call.
				GC.KeepAlive (message);
			}
		}

		static IntPtr id_postInit;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='DummyService']/method[@name='postInit' and count(parameter)=0]"
		[Register ("postInit", "()V", "")]
		public override unsafe void PostInit ()
		{
			if (id_postInit == IntPtr.Zero)
				id_postInit = JNIEnv.GetMethodID (class_ref, "postInit", "()V");
			try {
				// With the class sealed there is no managed subclass to guard against, so the call
				// is always a plain virtual Java call.
				JNIEnv.CallVoidMethod (Handle, id_postInit);
			} finally {
			}
		}

		static IntPtr id_restoreInstanceState;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='DummyService']/method[@name='restoreInstanceState' and count(parameter)=0]"
		[Register ("restoreInstanceState", "()V", "")]
		protected override unsafe void RestoreInstanceState ()
		{
			if (id_restoreInstanceState == IntPtr.Zero)
				id_restoreInstanceState = JNIEnv.GetMethodID (class_ref, "restoreInstanceState", "()V");
			try {
				// Forwards to Java's restoreInstanceState on the wrapped object using the
				// DummyService method ID.
				JNIEnv.CallVoidMethod (Handle, id_restoreInstanceState);
			} finally {
			}
		}

		static IntPtr id_saveInstanceState;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='DummyService']/method[@name='saveInstanceState' and count(parameter)=0]"
		[Register ("saveInstanceState", "()V", "")]
		public override unsafe void SaveInstanceState ()
		{
			if (id_saveInstanceState == IntPtr.Zero)
				id_saveInstanceState = JNIEnv.GetMethodID (class_ref, "saveInstanceState", "()V");
			try {
				// Forwards to Java's saveInstanceState on the wrapped object, resolving and
				// caching the ID on first use.
				JNIEnv.CallVoidMethod (Handle, id_saveInstanceState);
			} finally {
			}
		}

		static IntPtr id_sendLogMessage;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='DummyService']/method[@name='sendLogMessage' and count(parameter)=0]"
		[Register ("sendLogMessage", "()V", "")]
		public unsafe void SendLogMessage ()
		{
			if (id_sendLogMessage == IntPtr.Zero)
				id_sendLogMessage = JNIEnv.GetMethodID (class_ref, "sendLogMessage", "()V");
			try {
				// Calls Java's sendLogMessage on this instance; it takes no arguments and returns
				// nothing to managed code.
				JNIEnv.CallVoidMethod (Handle, id_sendLogMessage);
			} finally {
			}
		}

	}
}
