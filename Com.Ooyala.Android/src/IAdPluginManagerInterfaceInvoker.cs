/*
 * Lets managed code call a Java object that implements
 * com/ooyala/android/AdPluginManagerInterface, and lets Java call a managed implementation of the
 * same interface. The constructor checks the handle against the interface class, then keeps a
 * global reference to the object's own class, which serves both as ThresholdClass and as the class
 * for method ID lookups; Dispose releases it. Managed-to-Java members cache their method IDs
 * lazily in instance fields. Java-to-managed calls go through the static handler getters named in
 * the interface attributes, which build cached delegates around the n_ methods.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android {
	[global::Android.Runtime.Register ("com/ooyala/android/AdPluginManagerInterface", DoNotGenerateAcw=true)]
	internal partial class IAdPluginManagerInterfaceInvoker : Java.Lang.Object, IAdPluginManagerInterface {

		/// <summary>
		/// Resolved once when the type is initialized and used only by Validate for the instance-of
		/// check.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/ooyala/android/AdPluginManagerInterface");
		/// <summary>
		/// Global reference to the wrapped object's concrete Java class. It is kept per instance
		/// because different implementing classes can be wrapped, which is also why the method ID
		/// fields below are instance fields rather than static.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed object for a Java handle through the runtime's object lookup;
		/// transfer says whether the caller's reference is handed over.
		/// </summary>
		public static IAdPluginManagerInterface GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IAdPluginManagerInterface> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base call, so a handle of the wrong Java type throws
		/// InvalidCastException before the base class takes it; the message names the object's
		/// actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.ooyala.android.AdPluginManagerInterface"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference and zeroes the field so a second Dispose does not
		/// delete it twice, then lets the base release the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAdPluginManagerInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only for the current JNI
			// frame, so it is promoted to a global reference for the wrapper's lifetime and the
			// local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Returns the instance's own class rather than the interface class, matching the class
		/// used for method ID lookups.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override System.Type ThresholdType {
			get { return typeof (IAdPluginManagerInterfaceInvoker); }
		}

		/// <summary>
		/// The delegate is created once and stays referenced from this static field after it has
		/// been handed to the runtime for registration.
		/// </summary>
		static Delegate cb_getCuePointsInMilliSeconds;
		static Delegate GetGetCuePointsInMilliSecondsHandler ()
		{
			if (cb_getCuePointsInMilliSeconds == null)
				cb_getCuePointsInMilliSeconds = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCuePointsInMilliSeconds);
			return cb_getCuePointsInMilliSeconds;
		}

		/// <summary>
		/// Entry point for Java calling getCuePointsInMilliSeconds on a managed implementation. It
		/// finds the managed object for native__this without taking ownership of the caller's
		/// reference, reads the property and returns the collection as a new local Java Set
		/// reference.
		/// </summary>
		static IntPtr n_GetCuePointsInMilliSeconds (IntPtr jnienv, IntPtr native__this)
		{
			Com.Ooyala.Android.IAdPluginManagerInterface __this = Java.Lang.Object.GetObject<Com.Ooyala.Android.IAdPluginManagerInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaSet<Java.Lang.Integer>.ToLocalJniHandle (__this.CuePointsInMilliSeconds);
		}

		IntPtr id_getCuePointsInMilliSeconds;
		public System.Collections.Generic.ICollection<Java.Lang.Integer> CuePointsInMilliSeconds {
			get {
				// Looked up once per wrapper against the object's class; the returned Set's local
				// reference is handed to the JavaSet wrapper, which takes ownership of it.
				if (id_getCuePointsInMilliSeconds == IntPtr.Zero)
					id_getCuePointsInMilliSeconds = JNIEnv.GetMethodID (class_ref, "getCuePointsInMilliSeconds", "()Ljava/util/Set;");
				return global::Android.Runtime.JavaSet<Java.Lang.Integer>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getCuePointsInMilliSeconds), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_deregisterPlugin_Lcom_ooyala_android_plugin_AdPluginInterface_;
		static Delegate GetDeregisterPlugin_Lcom_ooyala_android_plugin_AdPluginInterface_Handler ()
		{
			if (cb_deregisterPlugin_Lcom_ooyala_android_plugin_AdPluginInterface_ == null)
				cb_deregisterPlugin_Lcom_ooyala_android_plugin_AdPluginInterface_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_DeregisterPlugin_Lcom_ooyala_android_plugin_AdPluginInterface_);
			return cb_deregisterPlugin_Lcom_ooyala_android_plugin_AdPluginInterface_;
		}

		/// <summary>
		/// Java-to-managed path for deregisterPlugin: the target and the plugin argument are both
		/// looked up without taking ownership, and the managed result goes back to Java as its
		/// boolean.
		/// </summary>
		static bool n_DeregisterPlugin_Lcom_ooyala_android_plugin_AdPluginInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Ooyala.Android.IAdPluginManagerInterface __this = Java.Lang.Object.GetObject<Com.Ooyala.Android.IAdPluginManagerInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Ooyala.Android.Plugin.IAdPluginInterface p0 = Java.Lang.Object.GetObject<Com.Ooyala.Android.Plugin.IAdPluginInterface> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.DeregisterPlugin (p0);
			return __ret;
		}

		/// <summary>
		/// Method ID cache for DeregisterPlugin below, zero until the first call; the other ID
		/// fields work the same way.
		/// </summary>
		IntPtr id_deregisterPlugin_Lcom_ooyala_android_plugin_AdPluginInterface_;

		static Delegate cb_exitAdMode_Lcom_ooyala_android_plugin_AdPluginInterface_;
		static Delegate GetExitAdMode_Lcom_ooyala_android_plugin_AdPluginInterface_Handler ()
		{
			if (cb_exitAdMode_Lcom_ooyala_android_plugin_AdPluginInterface_ == null)
				cb_exitAdMode_Lcom_ooyala_android_plugin_AdPluginInterface_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ExitAdMode_Lcom_ooyala_android_plugin_AdPluginInterface_);
			return cb_exitAdMode_Lcom_ooyala_android_plugin_AdPluginInterface_;
		}

		/// <summary>
		/// Same shape as the deregister handler, forwarding to ExitAdMode.
		/// </summary>
		static bool n_ExitAdMode_Lcom_ooyala_android_plugin_AdPluginInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Ooyala.Android.IAdPluginManagerInterface __this = Java.Lang.Object.GetObject<Com.Ooyala.Android.IAdPluginManagerInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Ooyala.Android.Plugin.IAdPluginInterface p0 = Java.Lang.Object.GetObject<Com.Ooyala.Android.Plugin.IAdPluginInterface> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ExitAdMode (p0);
			return __ret;
		}

		IntPtr id_exitAdMode_Lcom_ooyala_android_plugin_AdPluginInterface_;

		static Delegate cb_registerPlugin_Lcom_ooyala_android_plugin_AdPluginInterface_;
		static Delegate GetRegisterPlugin_Lcom_ooyala_android_plugin_AdPluginInterface_Handler ()
		{
			if (cb_registerPlugin_Lcom_ooyala_android_plugin_AdPluginInterface_ == null)
				cb_registerPlugin_Lcom_ooyala_android_plugin_AdPluginInterface_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RegisterPlugin_Lcom_ooyala_android_plugin_AdPluginInterface_);
			return cb_registerPlugin_Lcom_ooyala_android_plugin_AdPluginInterface_;
		}

		/// <summary>
		/// Same shape as the deregister handler, forwarding to RegisterPlugin.
		/// </summary>
		static bool n_RegisterPlugin_Lcom_ooyala_android_plugin_AdPluginInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Ooyala.Android.IAdPluginManagerInterface __this = Java.Lang.Object.GetObject<Com.Ooyala.Android.IAdPluginManagerInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Ooyala.Android.Plugin.IAdPluginInterface p0 = Java.Lang.Object.GetObject<Com.Ooyala.Android.Plugin.IAdPluginInterface> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RegisterPlugin (p0);
			return __ret;
		}

		IntPtr id_registerPlugin_Lcom_ooyala_android_plugin_AdPluginInterface_;

		static Delegate cb_requestAdMode_Lcom_ooyala_android_plugin_AdPluginInterface_;
		static Delegate GetRequestAdMode_Lcom_ooyala_android_plugin_AdPluginInterface_Handler ()
		{
			if (cb_requestAdMode_Lcom_ooyala_android_plugin_AdPluginInterface_ == null)
				cb_requestAdMode_Lcom_ooyala_android_plugin_AdPluginInterface_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RequestAdMode_Lcom_ooyala_android_plugin_AdPluginInterface_);
			return cb_requestAdMode_Lcom_ooyala_android_plugin_AdPluginInterface_;
		}

		/// <summary>
		/// Same shape as the deregister handler, forwarding to RequestAdMode.
		/// </summary>
		static bool n_RequestAdMode_Lcom_ooyala_android_plugin_AdPluginInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Ooyala.Android.IAdPluginManagerInterface __this = Java.Lang.Object.GetObject<Com.Ooyala.Android.IAdPluginManagerInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Ooyala.Android.Plugin.IAdPluginInterface p0 = Java.Lang.Object.GetObject<Com.Ooyala.Android.Plugin.IAdPluginInterface> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RequestAdMode (p0);
			return __ret;
		}

		IntPtr id_requestAdMode_Lcom_ooyala_android_plugin_AdPluginInterface_;


		[Register ("deregisterPlugin", "(Lcom/ooyala/android/plugin/AdPluginInterface;)Z", "")]
		public unsafe bool DeregisterPlugin (global::Com.Ooyala.Android.Plugin.IAdPluginInterface p0)
		{
			if (id_deregisterPlugin_Lcom_ooyala_android_plugin_AdPluginInterface_ == IntPtr.Zero)
				id_deregisterPlugin_Lcom_ooyala_android_plugin_AdPluginInterface_ = JNIEnv.GetMethodID (class_ref, "deregisterPlugin", "(Lcom/ooyala/android/plugin/AdPluginInterface;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Calls the Java method through the virtual CallBooleanMethod on the wrapped
				// object, with the plugin as the single JValue argument, and returns the Java
				// boolean unchanged.
				return JNIEnv.CallBooleanMethod  (Handle, id_deregisterPlugin_Lcom_ooyala_android_plugin_AdPluginInterface_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Same pattern as DeregisterPlugin, for the Java exitAdMode method.
		/// </summary>
		[Register ("exitAdMode", "(Lcom/ooyala/android/plugin/AdPluginInterface;)Z", "")]
		public unsafe bool ExitAdMode (global::Com.Ooyala.Android.Plugin.IAdPluginInterface p0)
		{
			if (id_exitAdMode_Lcom_ooyala_android_plugin_AdPluginInterface_ == IntPtr.Zero)
				id_exitAdMode_Lcom_ooyala_android_plugin_AdPluginInterface_ = JNIEnv.GetMethodID (class_ref, "exitAdMode", "(Lcom/ooyala/android/plugin/AdPluginInterface;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return JNIEnv.CallBooleanMethod  (Handle, id_exitAdMode_Lcom_ooyala_android_plugin_AdPluginInterface_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Same pattern as DeregisterPlugin, for the Java registerPlugin method.
		/// </summary>
		[Register ("registerPlugin", "(Lcom/ooyala/android/plugin/AdPluginInterface;)Z", "")]
		public unsafe bool RegisterPlugin (global::Com.Ooyala.Android.Plugin.IAdPluginInterface p0)
		{
			if (id_registerPlugin_Lcom_ooyala_android_plugin_AdPluginInterface_ == IntPtr.Zero)
				id_registerPlugin_Lcom_ooyala_android_plugin_AdPluginInterface_ = JNIEnv.GetMethodID (class_ref, "registerPlugin", "(Lcom/ooyala/android/plugin/AdPluginInterface;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return JNIEnv.CallBooleanMethod  (Handle, id_registerPlugin_Lcom_ooyala_android_plugin_AdPluginInterface_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Same pattern as DeregisterPlugin, for the Java requestAdMode method.
		/// </summary>
		[Register ("requestAdMode", "(Lcom/ooyala/android/plugin/AdPluginInterface;)Z", "")]
		public unsafe bool RequestAdMode (global::Com.Ooyala.Android.Plugin.IAdPluginInterface p0)
		{
			if (id_requestAdMode_Lcom_ooyala_android_plugin_AdPluginInterface_ == IntPtr.Zero)
				id_requestAdMode_Lcom_ooyala_android_plugin_AdPluginInterface_ = JNIEnv.GetMethodID (class_ref, "requestAdMode", "(Lcom/ooyala/android/plugin/AdPluginInterface;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return JNIEnv.CallBooleanMethod  (Handle, id_requestAdMode_Lcom_ooyala_android_plugin_AdPluginInterface_, __args);
			} finally {
			}
		}
	}

}
