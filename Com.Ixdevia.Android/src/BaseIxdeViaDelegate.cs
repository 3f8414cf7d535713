/*
 * Abstract C# peer of the Java class com/ixdevia/android/BaseIxdeViaDelegate, implementing
 * IIxdeViaDelegate, with calls flowing in both directions. When managed code calls a virtual
 * member, the call goes to the Java method through a cached JNI method ID. When Java calls a
 * registered method, the runtime invokes a static n_ function. That function finds the managed
 * peer for the Java object, converts the JNI arguments, calls the matching member (possibly a
 * subclass override) and converts the result back for Java. The delegates behind those functions
 * are built by the Get...Handler methods named in each Register attribute. The abstract members
 * have no Java body to fall back on, so every concrete subclass must supply them.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Ixdevia.Android {
	[global::Android.Runtime.Register ("com/ixdevia/android/BaseIxdeViaDelegate", DoNotGenerateAcw=true)]
	public abstract class BaseIxdeViaDelegate : Java.Lang.Object, IIxdeViaDelegate {
		/// <summary>
		/// Zero until the first read of class_ref, which stores the global class handle here for
		/// all later lookups.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ixdevia/android/BaseIxdeViaDelegate", ref java_class_handle);
			}
		}

		/// <summary>
		/// The virtual members compare GetType() with ThresholdType. For an exact
		/// BaseIxdeViaDelegate they call the Java method virtually; for a managed subclass they
		/// call it nonvirtually on this class so the Java base body runs.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BaseIxdeViaDelegate); }
		}

		static IntPtr id_ctor;
		/// <summary>
		/// Used when the runtime wraps an existing Java object; no new Java instance is made here.
		/// </summary>
		protected BaseIxdeViaDelegate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public BaseIxdeViaDelegate () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached. Otherwise a subclass gets
			// a Java instance of its own registered Java type, so Java calls can reach its
			// overrides, and an exact BaseIxdeViaDelegate uses the cached "<init>" ID on
			// class_ref.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (BaseIxdeViaDelegate)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/interface[@name='IIxdeViaDelegate']/method[@name='getAPIKey' and count(parameter)=0]"
		public abstract string APIKey {
			// Abstract, so there is no Java call path from managed code. Java reaches the subclass
			// override through GetGetAPIKeyHandler, the handler named in the third Register
			// argument.
			[global::Android.Runtime.Register ("getAPIKey", "()Ljava/lang/String;", "GetGetAPIKeyHandler")]
			get;
		}

		/// <summary>
		/// Built once on the first request and then returned on every call, so all registrations
		/// share one delegate instance.
		/// </summary>
		static Delegate cb_getAPIKey;
		static Delegate GetGetAPIKeyHandler ()
		{
			if (cb_getAPIKey == null)
				cb_getAPIKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAPIKey);
			return cb_getAPIKey;
		}

		/// <summary>
		/// The Java this reference belongs to the current JNI call, so DoNotTransfer leaves it
		/// untouched. The managed string is turned into a new Java string, which becomes the return
		/// value Java sees.
		/// </summary>
		static IntPtr n_GetAPIKey (IntPtr jnienv, IntPtr native__this)
		{
			BaseIxdeViaDelegate __this = global::Java.Lang.Object.GetObject<Com.Ixdevia.Android.BaseIxdeViaDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.APIKey);
		}

		static IntPtr id_getAPIURL;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/interface[@name='IIxdeViaDelegate']/method[@name='getAPIURL' and count(parameter)=0]"
		public virtual string APIURL {
			[global::Android.Runtime.Register ("getAPIURL", "()Ljava/lang/String;", "GetGetAPIURLHandler")]
			get {
				// Method IDs are looked up on first use and cached; zero means not yet looked up.
				if (id_getAPIURL == IntPtr.Zero)
					id_getAPIURL = JNIEnv.GetMethodID (class_ref, "getAPIURL", "()Ljava/lang/String;");
				try {

					// The nonvirtual branch matters when a subclass overrides APIURL and calls
					// base.APIURL. A virtual Java call would dispatch back into n_GetAPIURL and
					// the override, over and over. This branch looks up its method ID on every
					// call instead of using id_getAPIURL.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAPIURL), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAPIURL", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getAPIURL;
		/// <summary>
		/// Same lazy, once-only delegate creation as GetGetAPIKeyHandler, here wrapping
		/// n_GetAPIURL.
		/// </summary>
		static Delegate GetGetAPIURLHandler ()
		{
			if (cb_getAPIURL == null)
				cb_getAPIURL = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAPIURL);
			return cb_getAPIURL;
		}

		/// <summary>
		/// Reached from Java; calls the managed APIURL, so a subclass override wins over the Java
		/// body.
		/// </summary>
		static IntPtr n_GetAPIURL (IntPtr jnienv, IntPtr native__this)
		{
			BaseIxdeViaDelegate __this = global::Java.Lang.Object.GetObject<Com.Ixdevia.Android.BaseIxdeViaDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.APIURL);
		}

		static IntPtr id_getMeterURL;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/interface[@name='IIxdeViaDelegate']/method[@name='getMeterURL' and count(parameter)=0]"
		public virtual string MeterURL {
			[global::Android.Runtime.Register ("getMeterURL", "()Ljava/lang/String;", "GetGetMeterURLHandler")]
			get {
				if (id_getMeterURL == IntPtr.Zero)
					id_getMeterURL = JNIEnv.GetMethodID (class_ref, "getMeterURL", "()Ljava/lang/String;");
				try {

					// Same exact-type versus subclass dispatch as APIURL, for getMeterURL.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMeterURL), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMeterURL", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getMeterURL;
		static Delegate GetGetMeterURLHandler ()
		{
			if (cb_getMeterURL == null)
				cb_getMeterURL = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMeterURL);
			return cb_getMeterURL;
		}

		static IntPtr n_GetMeterURL (IntPtr jnienv, IntPtr native__this)
		{
			BaseIxdeViaDelegate __this = global::Java.Lang.Object.GetObject<Com.Ixdevia.Android.BaseIxdeViaDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.MeterURL);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/interface[@name='IIxdeViaDelegate']/method[@name='getZoneID' and count(parameter)=0]"
		public abstract string ZoneID {
			// Abstract like APIKey; Java calls arrive through n_GetZoneID, which returns the
			// override's string to Java.
			[global::Android.Runtime.Register ("getZoneID", "()Ljava/lang/String;", "GetGetZoneIDHandler")]
			get;
		}

		static Delegate cb_getZoneID;
		static Delegate GetGetZoneIDHandler ()
		{
			if (cb_getZoneID == null)
				cb_getZoneID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetZoneID);
			return cb_getZoneID;
		}

		static IntPtr n_GetZoneID (IntPtr jnienv, IntPtr native__this)
		{
			BaseIxdeViaDelegate __this = global::Java.Lang.Object.GetObject<Com.Ixdevia.Android.BaseIxdeViaDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ZoneID);
		}

		static IntPtr id_didPresentLightbox;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/interface[@name='IIxdeViaDelegate']/method[@name='didPresentLightbox' and count(parameter)=0]"
		[global::Android.Runtime.Register ("didPresentLightbox", "()V", "GetDidPresentLightboxHandler")]
		public virtual void DidPresentLightbox ()
		{
			// Void Java call; the same exact-type versus subclass split keeps base calls from
			// looping back through n_DidPresentLightbox.
			if (id_didPresentLightbox == IntPtr.Zero)
				id_didPresentLightbox = JNIEnv.GetMethodID (class_ref, "didPresentLightbox", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_didPresentLightbox);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "didPresentLightbox", "()V"));
			} finally {
			}
		}

		static Delegate cb_didPresentLightbox;
		static Delegate GetDidPresentLightboxHandler ()
		{
			if (cb_didPresentLightbox == null)
				cb_didPresentLightbox = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DidPresentLightbox);
			return cb_didPresentLightbox;
		}

		static void n_DidPresentLightbox (IntPtr jnienv, IntPtr native__this)
		{
			BaseIxdeViaDelegate __this = global::Java.Lang.Object.GetObject<Com.Ixdevia.Android.BaseIxdeViaDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DidPresentLightbox ();
		}

		static IntPtr id_ppActivityPackageName;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/interface[@name='IIxdeViaDelegate']/method[@name='ppActivityPackageName' and count(parameter)=0]"
		[global::Android.Runtime.Register ("ppActivityPackageName", "()Ljava/lang/String;", "GetPpActivityPackageNameHandler")]
		public virtual string PpActivityPackageName ()
		{
			// Returns the Java method's string, converted with TransferLocalRef so the local
			// reference is released after copying.
			if (id_ppActivityPackageName == IntPtr.Zero)
				id_ppActivityPackageName = JNIEnv.GetMethodID (class_ref, "ppActivityPackageName", "()Ljava/lang/String;");
			try {

				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_ppActivityPackageName), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ppActivityPackageName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_ppActivityPackageName;
		static Delegate GetPpActivityPackageNameHandler ()
		{
			if (cb_ppActivityPackageName == null)
				cb_ppActivityPackageName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_PpActivityPackageName);
			return cb_ppActivityPackageName;
		}

		static IntPtr n_PpActivityPackageName (IntPtr jnienv, IntPtr native__this)
		{
			BaseIxdeViaDelegate __this = global::Java.Lang.Object.GetObject<Com.Ixdevia.Android.BaseIxdeViaDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.PpActivityPackageName ());
		}

		static IntPtr id_shouldPresentLightbox;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/interface[@name='IIxdeViaDelegate']/method[@name='shouldPresentLightbox' and count(parameter)=0]"
		[global::Android.Runtime.Register ("shouldPresentLightbox", "()Z", "GetShouldPresentLightboxHandler")]
		public virtual bool ShouldPresentLightbox ()
		{
			if (id_shouldPresentLightbox == IntPtr.Zero)
				id_shouldPresentLightbox = JNIEnv.GetMethodID (class_ref, "shouldPresentLightbox", "()Z");
			try {

				// The boolean comes back directly from CallBooleanMethod, so there is no local
				// reference to release.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_shouldPresentLightbox);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "shouldPresentLightbox", "()Z"));
			} finally {
			}
		}

		static Delegate cb_shouldPresentLightbox;
		static Delegate GetShouldPresentLightboxHandler ()
		{
			if (cb_shouldPresentLightbox == null)
				cb_shouldPresentLightbox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ShouldPresentLightbox);
			return cb_shouldPresentLightbox;
		}

		/// <summary>
		/// Returns the managed override's result unchanged to Java.
		/// </summary>
		static bool n_ShouldPresentLightbox (IntPtr jnienv, IntPtr native__this)
		{
			BaseIxdeViaDelegate __this = global::Java.Lang.Object.GetObject<Com.Ixdevia.Android.BaseIxdeViaDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShouldPresentLightbox ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/interface[@name='IIxdeViaDelegate']/method[@name='tickError' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.ixdevia.android.IxdeViaException']]"
		[global::Android.Runtime.Register ("tickError", "(Ljava/lang/String;Ljava/lang/String;Lcom/ixdevia/android/IxdeViaException;)V", "GetTickError_Ljava_lang_String_Ljava_lang_String_Lcom_ixdevia_android_IxdeViaException_Handler")]
		public abstract void TickError (string p0, string p1, IxdeViaException p2);

		/// <summary>
		/// Cached delegate for the three-argument tickError bridge; the long name encodes the JNI
		/// signature.
		/// </summary>
		static Delegate cb_tickError_Ljava_lang_String_Ljava_lang_String_Lcom_ixdevia_android_IxdeViaException_;
		static Delegate GetTickError_Ljava_lang_String_Ljava_lang_String_Lcom_ixdevia_android_IxdeViaException_Handler ()
		{
			if (cb_tickError_Ljava_lang_String_Ljava_lang_String_Lcom_ixdevia_android_IxdeViaException_ == null)
				cb_tickError_Ljava_lang_String_Ljava_lang_String_Lcom_ixdevia_android_IxdeViaException_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_TickError_Ljava_lang_String_Ljava_lang_String_Lcom_ixdevia_android_IxdeViaException_);
			return cb_tickError_Ljava_lang_String_Ljava_lang_String_Lcom_ixdevia_android_IxdeViaException_;
		}

		/// <summary>
		/// Each argument is converted with DoNotTransfer because the references belong to the Java
		/// caller's frame. The two Java strings become managed strings and the exception object
		/// becomes its managed IxdeViaException peer. Then the abstract TickError runs on the
		/// subclass.
		/// </summary>
		static void n_TickError_Ljava_lang_String_Ljava_lang_String_Lcom_ixdevia_android_IxdeViaException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			BaseIxdeViaDelegate __this = global::Java.Lang.Object.GetObject<Com.Ixdevia.Android.BaseIxdeViaDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			Com.Ixdevia.Android.IxdeViaException p2 = global::Java.Lang.Object.GetObject<Com.Ixdevia.Android.IxdeViaException> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.TickError (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/interface[@name='IIxdeViaDelegate']/method[@name='tickFailed' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("tickFailed", "(Ljava/lang/String;Ljava/lang/String;)V", "GetTickFailed_Ljava_lang_String_Ljava_lang_String_Handler")]
		public abstract void TickFailed (string p0, string p1);

		static Delegate cb_tickFailed_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetTickFailed_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_tickFailed_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_tickFailed_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_TickFailed_Ljava_lang_String_Ljava_lang_String_);
			return cb_tickFailed_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Same conversion as the tickError bridge, with two string arguments and no exception
		/// object.
		/// </summary>
		static void n_TickFailed_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			BaseIxdeViaDelegate __this = global::Java.Lang.Object.GetObject<Com.Ixdevia.Android.BaseIxdeViaDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.TickFailed (p0, p1);
		}

		static IntPtr id_tickPreCheck_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/interface[@name='IIxdeViaDelegate']/method[@name='tickPreCheck' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("tickPreCheck", "(Ljava/lang/String;)Z", "GetTickPreCheck_Ljava_lang_String_Handler")]
		public virtual bool TickPreCheck (string p0)
		{
			// Cached on first use from class_ref; ThresholdClass returns the same class_ref, so
			// both branches below can share this ID.
			if (id_tickPreCheck_Ljava_lang_String_ == IntPtr.Zero)
				id_tickPreCheck_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "tickPreCheck", "(Ljava/lang/String;)Z");
			// p0 is copied into a new Java string whose local reference is deleted in finally,
			// even if the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				bool __ret;
				// Unlike the other virtual members, the subclass branch here reuses the cached ID
				// rather than looking it up again.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod  (Handle, id_tickPreCheck_Ljava_lang_String_, new JValue (native_p0));
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, id_tickPreCheck_Ljava_lang_String_, new JValue (native_p0));
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_tickPreCheck_Ljava_lang_String_;
		static Delegate GetTickPreCheck_Ljava_lang_String_Handler ()
		{
			if (cb_tickPreCheck_Ljava_lang_String_ == null)
				cb_tickPreCheck_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_TickPreCheck_Ljava_lang_String_);
			return cb_tickPreCheck_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string argument and returns the managed boolean as is.
		/// </summary>
		static bool n_TickPreCheck_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			BaseIxdeViaDelegate __this = global::Java.Lang.Object.GetObject<Com.Ixdevia.Android.BaseIxdeViaDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.TickPreCheck (p0);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/interface[@name='IIxdeViaDelegate']/method[@name='tickSucceeded' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("tickSucceeded", "(Ljava/lang/String;Ljava/lang/String;)V", "GetTickSucceeded_Ljava_lang_String_Ljava_lang_String_Handler")]
		public abstract void TickSucceeded (string p0, string p1);

		static Delegate cb_tickSucceeded_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetTickSucceeded_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_tickSucceeded_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_tickSucceeded_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_TickSucceeded_Ljava_lang_String_Ljava_lang_String_);
			return cb_tickSucceeded_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards both converted strings to the abstract TickSucceeded, so the subclass decides
		/// what happens on success.
		/// </summary>
		static void n_TickSucceeded_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			BaseIxdeViaDelegate __this = global::Java.Lang.Object.GetObject<Com.Ixdevia.Android.BaseIxdeViaDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.TickSucceeded (p0, p1);
		}

		static IntPtr id_willPresentLightbox;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/interface[@name='IIxdeViaDelegate']/method[@name='willPresentLightbox' and count(parameter)=0]"
		[global::Android.Runtime.Register ("willPresentLightbox", "()V", "GetWillPresentLightboxHandler")]
		public virtual void WillPresentLightbox ()
		{
			if (id_willPresentLightbox == IntPtr.Zero)
				id_willPresentLightbox = JNIEnv.GetMethodID (class_ref, "willPresentLightbox", "()V");
			try {

				// Same dispatch split as DidPresentLightbox, for willPresentLightbox.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_willPresentLightbox);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "willPresentLightbox", "()V"));
			} finally {
			}
		}

		static Delegate cb_willPresentLightbox;
		static Delegate GetWillPresentLightboxHandler ()
		{
			if (cb_willPresentLightbox == null)
				cb_willPresentLightbox = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_WillPresentLightbox);
			return cb_willPresentLightbox;
		}

		/// <summary>
		/// Runs the managed WillPresentLightbox when Java calls willPresentLightbox on this object.
		/// </summary>
		static void n_WillPresentLightbox (IntPtr jnienv, IntPtr native__this)
		{
			BaseIxdeViaDelegate __this = global::Java.Lang.Object.GetObject<Com.Ixdevia.Android.BaseIxdeViaDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.WillPresentLightbox ();
		}

	}
}
