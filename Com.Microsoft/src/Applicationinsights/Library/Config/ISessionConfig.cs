/*
 * Exposes a Java object that implements the session configuration interface to C# code, with a
 * single long property for the session interval in milliseconds, using JNI calls in both
 * directions. The SessionIntervalMs property calls Java through method IDs cached per instance.
 * The static n_ methods forward calls from Java to the managed ISessionConfig for the handle,
 * through delegates that the Get...Handler methods cache.
 */
using System;




using Android.Runtime;



namespace Com.Microsoft.Applicationinsights.Library.Config {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.microsoft.applicationinsights.library.config']/interface[@name='ISessionConfig']"

	[Register ("com/microsoft/applicationinsights/library/config/ISessionConfig", DoNotGenerateAcw=true)]

	internal class ISessionConfigInvoker :

		Java.Lang.Object, ISessionConfig {

		/// <summary>
		/// Shared across instances and used only by Validate, so a handle is checked against the
		/// interface type before it is wrapped.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/microsoft/applicationinsights/library/config/ISessionConfig");
		IntPtr class_ref;

		public static ISessionConfig GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<ISessionConfig> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.microsoft.applicationinsights.library.config.ISessionConfig"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs before the base constructor, so a wrong type throws before ownership
		/// moves; the class reference is then kept as a global reference and released in Dispose.
		/// </summary>
		public ISessionConfigInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ISessionConfigInvoker); }
		}

		static Delegate cb_getSessionIntervalMs;
#pragma warning disable 0169
		static Delegate GetGetSessionIntervalMsHandler ()
		{
			if (cb_getSessionIntervalMs == null)
				cb_getSessionIntervalMs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSessionIntervalMs);
			return cb_getSessionIntervalMs;
		}

		/// <summary>
		/// The managed object is looked up without taking ownership of the Java handle, and the
		/// long value is returned to Java unchanged.
		/// </summary>
		static long n_GetSessionIntervalMs (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Microsoft.Applicationinsights.Library.Config.ISessionConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SessionIntervalMs;
		}
#pragma warning restore 0169

		static Delegate cb_setSessionIntervalMs_J;
#pragma warning disable 0169
		static Delegate GetSetSessionIntervalMs_JHandler ()
		{
			if (cb_setSessionIntervalMs_J == null)
				cb_setSessionIntervalMs_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetSessionIntervalMs_J);
			return cb_setSessionIntervalMs_J;
		}

		static void n_SetSessionIntervalMs_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Microsoft.Applicationinsights.Library.Config.ISessionConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SessionIntervalMs = p0;
		}
#pragma warning restore 0169

		IntPtr id_getSessionIntervalMs;
		IntPtr id_setSessionIntervalMs_J;
		public unsafe long SessionIntervalMs {
			get {
				if (id_getSessionIntervalMs == IntPtr.Zero)
					id_getSessionIntervalMs = JNIEnv.GetMethodID (class_ref, "getSessionIntervalMs", "()J");
				// The ()J signature means a Java long, so CallLongMethod returns the full 64-bit
				// value without narrowing.
				return JNIEnv.CallLongMethod  (Handle, id_getSessionIntervalMs);
			}
			[Register ("setSessionIntervalMs", "(J)V", "")]
			set {
				if (id_setSessionIntervalMs_J == IntPtr.Zero)
					id_setSessionIntervalMs_J = JNIEnv.GetMethodID (class_ref, "setSessionIntervalMs", "(J)V");
				// A long is passed as a primitive JValue, so no local reference needs deleting and
				// the finally block is empty.
				try {
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setSessionIntervalMs_J, __args);
				} finally {
				}
			}
		}

	}
}
