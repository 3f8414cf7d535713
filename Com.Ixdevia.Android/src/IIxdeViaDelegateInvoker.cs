/*
 * Wraps any Java object implementing com/ixdevia/android/IxdeViaDelegate so managed code can use
 * it as IIxdeViaDelegate, and supplies the reverse path for Java calling into managed
 * implementations. Outbound, each forwarding member looks up its Java method ID lazily against the
 * object's own runtime class, held as a global reference created in the constructor and released
 * in Dispose, then invokes it on Handle. Inbound, each GetXHandler builds and caches a delegate
 * around a static n_X method, which finds the managed peer for the incoming handle, converts JNI
 * arguments to managed values and calls the interface member. The constructor validates the handle
 * before the base class takes it.
 */
using System;
using Android.Runtime;

namespace Com.Ixdevia.Android {
	/// <summary>
	/// DoNotGenerateAcw: no Java wrapper class is emitted, because this type stands in for an
	/// existing Java interface.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/ixdevia/android/IxdeViaDelegate", DoNotGenerateAcw=true)]
	internal class IIxdeViaDelegateInvoker : Java.Lang.Object, IIxdeViaDelegate {
		/// <summary>
		/// Resolved once when the type is first used; only Validate reads it, to check instances
		/// against the interface, and it is never released.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/ixdevia/android/IxdeViaDelegate");
		/// <summary>
		/// Global reference to the wrapped object's runtime class, which may be any implementer of
		/// the interface; method IDs are looked up on it, and it is zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed object for a JNI handle, reusing an existing peer or creating one as
		/// Java.Lang.Object.GetObject decides; transfer says whether the caller's reference is
		/// handed over.
		/// </summary>
		public static IIxdeViaDelegate GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IIxdeViaDelegate> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base(...) argument, so a handle of the wrong Java type throws
		/// InvalidCastException, naming its actual class, before any peer is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.ixdevia.android.IxdeViaDelegate"));
			return handle;
		}

		/// <summary>
		/// Deletes the class global reference at most once: zeroing it makes a second Dispose skip
		/// the delete. It is released before base.Dispose tears down the peer.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

	/// <summary>
	/// Returns the per-instance runtime class captured in the constructor, not the interface class
	/// held in java_class_ref.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return this.class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return typeof (IIxdeViaDelegateInvoker); }
	}

	public IIxdeViaDelegateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// GetObjectClass returns a local reference valid only in the current JNI frame; it is
		// promoted to a global reference for the object's lifetime and the local one is freed at
		// once.
		IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
		this.class_ref = JNIEnv.NewGlobalRef (local_ref);
		JNIEnv.DeleteLocalRef (local_ref);
	}

		/// <summary>
		/// Handler delegates are static, built on first request and then shared by all instances;
		/// JNINativeWrapper.CreateDelegate wraps n_GetAPIKey for native registration.
		/// </summary>
		static Delegate cb_getAPIKey;
#pragma warning disable 0169
		static Delegate GetGetAPIKeyHandler ()
		{
			if (cb_getAPIKey == null)
				cb_getAPIKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAPIKey);
			return cb_getAPIKey;
		}

		/// <summary>
		/// Called from Java with the JNI environment and the Java this; DoNotTransfer leaves that
		/// reference with the caller. The managed string goes back to Java as a new Java string
		/// reference.
		/// </summary>
		static IntPtr n_GetAPIKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ixdevia.Android.IIxdeViaDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ixdevia.Android.IIxdeViaDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.APIKey);
		}
#pragma warning restore 0169

	/// <summary>
	/// Per-instance method ID, because it is resolved against this instance's own class_ref rather
	/// than a shared class.
	/// </summary>
	IntPtr id_getAPIKey;
		public string APIKey {
			get {
				if (id_getAPIKey == IntPtr.Zero)
					id_getAPIKey = JNIEnv.GetMethodID (class_ref, "getAPIKey", "()Ljava/lang/String;");
				// TransferLocalRef lets GetString free the returned local reference after copying
				// it.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAPIKey), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getAPIURL;
#pragma warning disable 0169
		static Delegate GetGetAPIURLHandler ()
		{
			if (cb_getAPIURL == null)
				cb_getAPIURL = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAPIURL);
			return cb_getAPIURL;
		}

		/// <summary>
		/// Same shape as n_GetAPIKey, reading APIURL from the managed implementation.
		/// </summary>
		static IntPtr n_GetAPIURL (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ixdevia.Android.IIxdeViaDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ixdevia.Android.IIxdeViaDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.APIURL);
		}
#pragma warning restore 0169

	IntPtr id_getAPIURL;
		public string APIURL {
			get {
				if (id_getAPIURL == IntPtr.Zero)
					id_getAPIURL = JNIEnv.GetMethodID (class_ref, "getAPIURL", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAPIURL), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getMeterURL;
#pragma warning disable 0169
		static Delegate GetGetMeterURLHandler ()
		{
			if (cb_getMeterURL == null)
				cb_getMeterURL = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMeterURL);
			return cb_getMeterURL;
		}

		static IntPtr n_GetMeterURL (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ixdevia.Android.IIxdeViaDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ixdevia.Android.IIxdeViaDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.MeterURL);
		}
#pragma warning restore 0169

	IntPtr id_getMeterURL;
		public string MeterURL {
			get {
				if (id_getMeterURL == IntPtr.Zero)
					id_getMeterURL = JNIEnv.GetMethodID (class_ref, "getMeterURL", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getMeterURL), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getZoneID;
#pragma warning disable 0169
		static Delegate GetGetZoneIDHandler ()
		{
			if (cb_getZoneID == null)
				cb_getZoneID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetZoneID);
			return cb_getZoneID;
		}

		static IntPtr n_GetZoneID (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ixdevia.Android.IIxdeViaDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ixdevia.Android.IIxdeViaDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ZoneID);
		}
#pragma warning restore 0169

	IntPtr id_getZoneID;
		public string ZoneID {
			get {
				if (id_getZoneID == IntPtr.Zero)
					id_getZoneID = JNIEnv.GetMethodID (class_ref, "getZoneID", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getZoneID), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Action&lt;IntPtr, IntPtr&gt; matches the void, no-argument Java signature: only the
		/// environment and the this pointer arrive.
		/// </summary>
		static Delegate cb_didPresentLightbox;
#pragma warning disable 0169
		static Delegate GetDidPresentLightboxHandler ()
		{
			if (cb_didPresentLightbox == null)
				cb_didPresentLightbox = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DidPresentLightbox);
			return cb_didPresentLightbox;
		}

		static void n_DidPresentLightbox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ixdevia.Android.IIxdeViaDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ixdevia.Android.IIxdeViaDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed implementation returns nothing, so nothing is passed back to Java.
			__this.DidPresentLightbox ();
		}
#pragma warning restore 0169

	IntPtr id_didPresentLightbox;
		public void DidPresentLightbox ()
		{
			if (id_didPresentLightbox == IntPtr.Zero)
				id_didPresentLightbox = JNIEnv.GetMethodID (class_ref, "didPresentLightbox", "()V");
			// No arguments, so the overload without a JValue array is used.
			JNIEnv.CallVoidMethod (Handle, id_didPresentLightbox);
		}

		static Delegate cb_ppActivityPackageName;
#pragma warning disable 0169
		static Delegate GetPpActivityPackageNameHandler ()
		{
			if (cb_ppActivityPackageName == null)
				cb_ppActivityPackageName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_PpActivityPackageName);
			return cb_ppActivityPackageName;
		}

		static IntPtr n_PpActivityPackageName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ixdevia.Android.IIxdeViaDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ixdevia.Android.IIxdeViaDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// PpActivityPackageName is a method on the managed interface, not a property; its
			// result becomes a new Java string returned to the caller.
			return JNIEnv.NewString (__this.PpActivityPackageName ());
		}
#pragma warning restore 0169

	IntPtr id_ppActivityPackageName;
		public string PpActivityPackageName ()
		{
			if (id_ppActivityPackageName == IntPtr.Zero)
				id_ppActivityPackageName = JNIEnv.GetMethodID (class_ref, "ppActivityPackageName", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_ppActivityPackageName), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_shouldPresentLightbox;
#pragma warning disable 0169
		static Delegate GetShouldPresentLightboxHandler ()
		{
			if (cb_shouldPresentLightbox == null)
				cb_shouldPresentLightbox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ShouldPresentLightbox);
			return cb_shouldPresentLightbox;
		}

		static bool n_ShouldPresentLightbox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ixdevia.Android.IIxdeViaDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ixdevia.Android.IIxdeViaDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShouldPresentLightbox ();
		}
#pragma warning restore 0169

	IntPtr id_shouldPresentLightbox;
		public bool ShouldPresentLightbox ()
		{
			if (id_shouldPresentLightbox == IntPtr.Zero)
				id_shouldPresentLightbox = JNIEnv.GetMethodID (class_ref, "shouldPresentLightbox", "()Z");
			// CallBooleanMethod turns the Java boolean result straight into a managed bool, so no
			// reference needs cleanup.
			return JNIEnv.CallBooleanMethod  (Handle, id_shouldPresentLightbox);
		}

		static Delegate cb_tickError_Ljava_lang_String_Ljava_lang_String_Lcom_ixdevia_android_IxdeViaException_;
#pragma warning disable 0169
		static Delegate GetTickError_Ljava_lang_String_Ljava_lang_String_Lcom_ixdevia_android_IxdeViaException_Handler ()
		{
			// Five IntPtr parameters: the JNI environment, this, and one handle per Java argument
			// of tickError.
			if (cb_tickError_Ljava_lang_String_Ljava_lang_String_Lcom_ixdevia_android_IxdeViaException_ == null)
				cb_tickError_Ljava_lang_String_Ljava_lang_String_Lcom_ixdevia_android_IxdeViaException_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_TickError_Ljava_lang_String_Ljava_lang_String_Lcom_ixdevia_android_IxdeViaException_);
			return cb_tickError_Ljava_lang_String_Ljava_lang_String_Lcom_ixdevia_android_IxdeViaException_;
		}

		/// <summary>
		/// p0 and p1 become managed strings, and p2 is wrapped as the managed IxdeViaException
		/// peer. None of the three references is released here because the Java caller owns them.
		/// </summary>
		static void n_TickError_Ljava_lang_String_Ljava_lang_String_Lcom_ixdevia_android_IxdeViaException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Ixdevia.Android.IIxdeViaDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ixdevia.Android.IIxdeViaDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Ixdevia.Android.IxdeViaException p2 = global::Java.Lang.Object.GetObject<global::Com.Ixdevia.Android.IxdeViaException> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.TickError (p0, p1, p2);
		}
#pragma warning restore 0169

	/// <summary>
	/// Declared here but set and used by TickError near the end of the class; the other tick ID
	/// fields below follow the same pattern.
	/// </summary>
	IntPtr id_tickError_Ljava_lang_String_Ljava_lang_String_Lcom_ixdevia_android_IxdeViaException_;

		static Delegate cb_tickFailed_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetTickFailed_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_tickFailed_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_tickFailed_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_TickFailed_Ljava_lang_String_Ljava_lang_String_);
			return cb_tickFailed_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_TickFailed_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Ixdevia.Android.IIxdeViaDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ixdevia.Android.IIxdeViaDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.TickFailed (p0, p1);
		}
#pragma warning restore 0169

	IntPtr id_tickFailed_Ljava_lang_String_Ljava_lang_String_;

		static Delegate cb_tickPreCheck_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetTickPreCheck_Ljava_lang_String_Handler ()
		{
			if (cb_tickPreCheck_Ljava_lang_String_ == null)
				cb_tickPreCheck_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_TickPreCheck_Ljava_lang_String_);
			return cb_tickPreCheck_Ljava_lang_String_;
		}

		/// <summary>
		/// The managed TickPreCheck result is handed back to Java as the method's boolean return.
		/// </summary>
		static bool n_TickPreCheck_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Ixdevia.Android.IIxdeViaDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ixdevia.Android.IIxdeViaDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer: the string reference stays owned by the Java caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.TickPreCheck (p0);
			return __ret;
		}
#pragma warning restore 0169

	IntPtr id_tickPreCheck_Ljava_lang_String_;

		static Delegate cb_tickSucceeded_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetTickSucceeded_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_tickSucceeded_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_tickSucceeded_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_TickSucceeded_Ljava_lang_String_Ljava_lang_String_);
			return cb_tickSucceeded_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_TickSucceeded_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Ixdevia.Android.IIxdeViaDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ixdevia.Android.IIxdeViaDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.TickSucceeded (p0, p1);
		}
#pragma warning restore 0169

	IntPtr id_tickSucceeded_Ljava_lang_String_Ljava_lang_String_;

		static Delegate cb_willPresentLightbox;
#pragma warning disable 0169
		static Delegate GetWillPresentLightboxHandler ()
		{
			if (cb_willPresentLightbox == null)
				cb_willPresentLightbox = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_WillPresentLightbox);
			return cb_willPresentLightbox;
		}

		static void n_WillPresentLightbox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ixdevia.Android.IIxdeViaDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Ixdevia.Android.IIxdeViaDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.WillPresentLightbox ();
		}
#pragma warning restore 0169

	IntPtr id_willPresentLightbox;
		public void WillPresentLightbox ()
		{
			if (id_willPresentLightbox == IntPtr.Zero)
				id_willPresentLightbox = JNIEnv.GetMethodID (class_ref, "willPresentLightbox", "()V");
			JNIEnv.CallVoidMethod (Handle, id_willPresentLightbox);
		}


		[Register ("tickError", "(Ljava/lang/String;Ljava/lang/String;Lcom/ixdevia/android/IxdeViaException;)V", "")]
		public unsafe void TickError (string p0, string p1, global::Com.Ixdevia.Android.IxdeViaException p2)
		{
			if (id_tickError_Ljava_lang_String_Ljava_lang_String_Lcom_ixdevia_android_IxdeViaException_ == IntPtr.Zero)
				id_tickError_Ljava_lang_String_Ljava_lang_String_Lcom_ixdevia_android_IxdeViaException_ = JNIEnv.GetMethodID (class_ref, "tickError", "(Ljava/lang/String;Ljava/lang/String;Lcom/ixdevia/android/IxdeViaException;)V");
			// Each managed string gets a new Java local reference; the finally block frees both
			// even if the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Three JValue slots, ordered as in the tickError signature.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// p2 goes in as its existing Java handle, so it needs no local reference and no
				// cleanup.
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod  (Handle, id_tickError_Ljava_lang_String_Ljava_lang_String_Lcom_ixdevia_android_IxdeViaException_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		[Register ("tickFailed", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void TickFailed (string p0, string p1)
		{
			if (id_tickFailed_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_tickFailed_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "tickFailed", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Argument order must match the (String, String) parameters of the signature.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallVoidMethod  (Handle, id_tickFailed_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		[Register ("tickPreCheck", "(Ljava/lang/String;)Z", "")]
		public unsafe bool TickPreCheck (string p0)
		{
			if (id_tickPreCheck_Ljava_lang_String_ == IntPtr.Zero)
				id_tickPreCheck_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "tickPreCheck", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Returning inside try still runs the finally: the boolean is computed first, then
				// the string's local reference is deleted before the method returns.
				return JNIEnv.CallBooleanMethod  (Handle, id_tickPreCheck_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("tickSucceeded", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void TickSucceeded (string p0, string p1)
		{
			if (id_tickSucceeded_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_tickSucceeded_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "tickSucceeded", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Same reference handling as TickFailed: two local strings created, both freed in the
			// finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallVoidMethod  (Handle, id_tickSucceeded_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
	}
}
