/*
 * Exposes a Java object that implements the sender configuration interface to C# code, with its
 * endpoint URL and its connect and read timeouts as properties backed by JNI calls. Calls go two
 * ways. The instance properties call into Java through method IDs that are looked up lazily
 * against the object's class reference. The static n_ methods take calls coming from Java and
 * forward them to the managed ISenderConfig found for the incoming handle, and each Get...Handler
 * method creates and caches the delegate for one of them. The constructor checks the handle and
 * keeps a global class reference, and Dispose releases it, so the properties need a live,
 * undisposed instance.
 */
using System;



using System.Text;

using Android.Runtime;



namespace Com.Microsoft.Applicationinsights.Library.Config {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.microsoft.applicationinsights.library.config']/interface[@name='ISenderConfig']"

	[Register ("com/microsoft/applicationinsights/library/config/ISenderConfig", DoNotGenerateAcw=true)]

	internal class ISenderConfigInvoker :

		Java.Lang.Object, ISenderConfig {

		/// <summary>
		/// Resolved once, when the type is initialized, and shared by all instances; only Validate
		/// uses it, to check the Java type of an incoming handle.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/microsoft/applicationinsights/library/config/ISenderConfig");
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, which can be an
		/// implementing class rather than the interface itself; every GetMethodID call in this
		/// class resolves against it.
		/// </summary>
		IntPtr class_ref;

		public static ISenderConfig GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<ISenderConfig> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle of the wrong Java type throws
		/// InvalidCastException before the base class takes the handle.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.microsoft.applicationinsights.library.config.ISenderConfig"));
			return handle;
		}

		/// <summary>
		/// Clearing class_ref after deleting it means a second Dispose skips DeleteGlobalRef
		/// instead of freeing the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISenderConfigInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid in the current JNI
			// frame, so it is promoted to a global reference and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ISenderConfigInvoker); }
		}

		static Delegate cb_getEndpointUrl;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is built on first request and kept in the static field, so later requests
		/// reuse the same instance.
		/// </summary>
		static Delegate GetGetEndpointUrlHandler ()
		{
			if (cb_getEndpointUrl == null)
				cb_getEndpointUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEndpointUrl);
			return cb_getEndpointUrl;
		}

		/// <summary>
		/// DoNotTransfer leaves ownership of native__this with the Java caller; the returned string
		/// is a new reference created by NewString.
		/// </summary>
		static IntPtr n_GetEndpointUrl (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Microsoft.Applicationinsights.Library.Config.ISenderConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.EndpointUrl);
		}
#pragma warning restore 0169

		static Delegate cb_setEndpointUrl_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetEndpointUrl_Ljava_lang_String_Handler ()
		{
			if (cb_setEndpointUrl_Ljava_lang_String_ == null)
				cb_setEndpointUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEndpointUrl_Ljava_lang_String_);
			return cb_setEndpointUrl_Ljava_lang_String_;
		}

		static void n_SetEndpointUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Microsoft.Applicationinsights.Library.Config.ISenderConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference belongs to the Java caller, so it is read without taking
			// ownership or deleting it.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.EndpointUrl = p0;
		}
#pragma warning restore 0169

		IntPtr id_getEndpointUrl;
		IntPtr id_setEndpointUrl_Ljava_lang_String_;
		public unsafe string EndpointUrl {
			get {
				// A zero ID means the method has not been looked up yet; after the first get, the
				// cached ID is reused for this instance.
				if (id_getEndpointUrl == IntPtr.Zero)
					id_getEndpointUrl = JNIEnv.GetMethodID (class_ref, "getEndpointUrl", "()Ljava/lang/String;");
				// TransferLocalRef gives GetString ownership of the local reference that
				// CallObjectMethod returns, so the reference is released once it has been
				// converted.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getEndpointUrl), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setEndpointUrl", "(Ljava/lang/String;)V", "")]
			set {
				if (id_setEndpointUrl_Ljava_lang_String_ == IntPtr.Zero)
					id_setEndpointUrl_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setEndpointUrl", "(Ljava/lang/String;)V");
				// NewString creates a local reference that this setter owns, and the finally block
				// deletes it even when the Java call throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (native_value);
					JNIEnv.CallVoidMethod  (Handle, id_setEndpointUrl_Ljava_lang_String_, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getSenderConnectTimeout;
#pragma warning disable 0169
		static Delegate GetGetSenderConnectTimeoutHandler ()
		{
			if (cb_getSenderConnectTimeout == null)
				cb_getSenderConnectTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSenderConnectTimeout);
			return cb_getSenderConnectTimeout;
		}

		static int n_GetSenderConnectTimeout (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Microsoft.Applicationinsights.Library.Config.ISenderConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SenderConnectTimeout;
		}
#pragma warning restore 0169

		static Delegate cb_setSenderConnectTimeout_I;
#pragma warning disable 0169
		static Delegate GetSetSenderConnectTimeout_IHandler ()
		{
			if (cb_setSenderConnectTimeout_I == null)
				cb_setSenderConnectTimeout_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSenderConnectTimeout_I);
			return cb_setSenderConnectTimeout_I;
		}

		static void n_SetSenderConnectTimeout_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Microsoft.Applicationinsights.Library.Config.ISenderConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SenderConnectTimeout = p0;
		}
#pragma warning restore 0169

		IntPtr id_getSenderConnectTimeout;
		IntPtr id_setSenderConnectTimeout_I;
		public unsafe int SenderConnectTimeout {
			get {
				if (id_getSenderConnectTimeout == IntPtr.Zero)
					id_getSenderConnectTimeout = JNIEnv.GetMethodID (class_ref, "getSenderConnectTimeout", "()I");
				// The Java int is returned as-is, with no conversion of units.
				return JNIEnv.CallIntMethod  (Handle, id_getSenderConnectTimeout);
			}
			[Register ("setSenderConnectTimeout", "(I)V", "")]
			set {
				if (id_setSenderConnectTimeout_I == IntPtr.Zero)
					id_setSenderConnectTimeout_I = JNIEnv.GetMethodID (class_ref, "setSenderConnectTimeout", "(I)V");
				// The value is passed as a primitive JValue, so no JNI reference is created and
				// the finally block has nothing to release.
				try {
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setSenderConnectTimeout_I, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getSenderReadTimeout;
#pragma warning disable 0169
		static Delegate GetGetSenderReadTimeoutHandler ()
		{
			if (cb_getSenderReadTimeout == null)
				cb_getSenderReadTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSenderReadTimeout);
			return cb_getSenderReadTimeout;
		}

		static int n_GetSenderReadTimeout (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Microsoft.Applicationinsights.Library.Config.ISenderConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SenderReadTimeout;
		}
#pragma warning restore 0169

		static Delegate cb_setSenderReadTimeout_I;
#pragma warning disable 0169
		static Delegate GetSetSenderReadTimeout_IHandler ()
		{
			if (cb_setSenderReadTimeout_I == null)
				cb_setSenderReadTimeout_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSenderReadTimeout_I);
			return cb_setSenderReadTimeout_I;
		}

		static void n_SetSenderReadTimeout_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Microsoft.Applicationinsights.Library.Config.ISenderConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SenderReadTimeout = p0;
		}
#pragma warning restore 0169

		IntPtr id_getSenderReadTimeout;
		IntPtr id_setSenderReadTimeout_I;
		/// <summary>
		/// Same lazy-ID pattern as SenderConnectTimeout, but it calls the Java read-timeout getter
		/// and setter with their own cached IDs.
		/// </summary>
		public unsafe int SenderReadTimeout {
			get {
				if (id_getSenderReadTimeout == IntPtr.Zero)
					id_getSenderReadTimeout = JNIEnv.GetMethodID (class_ref, "getSenderReadTimeout", "()I");
				return JNIEnv.CallIntMethod  (Handle, id_getSenderReadTimeout);
			}
			[Register ("setSenderReadTimeout", "(I)V", "")]
			set {
				if (id_setSenderReadTimeout_I == IntPtr.Zero)
					id_setSenderReadTimeout_I = JNIEnv.GetMethodID (class_ref, "setSenderReadTimeout", "(I)V");
				try {
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setSenderReadTimeout_I, __args);
				} finally {
				}
			}
		}

	}
}
