/*
 * Lets managed code call processClickThrough on a Java object implementing
 * com/ooyala/android/AdsLearnMoreInterface, and lets Java calls to that method reach a managed
 * implementation. The constructor checks the handle against the interface class, which is looked
 * up once per type. It then holds the object's runtime class as a global reference, which Dispose
 * releases. The method ID is resolved lazily against that class and cached per instance.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android {
	[global::Android.Runtime.Register ("com/ooyala/android/AdsLearnMoreInterface", DoNotGenerateAcw=true)]
	internal class IAdsLearnMoreInterfaceInvoker : Java.Lang.Object, IAdsLearnMoreInterface {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/ooyala/android/AdsLearnMoreInterface");
		IntPtr class_ref;

		public static IAdsLearnMoreInterface GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IAdsLearnMoreInterface> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.ooyala.android.AdsLearnMoreInterface"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs inside the base call, so a handle of the wrong Java type throws
		/// InvalidCastException before any wrapper state exists.
		/// </summary>
		public IAdsLearnMoreInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// A local reference from GetObjectClass dies with the current JNI frame, so a global
			// reference is kept for later calls and the local one is freed at once.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override System.Type ThresholdType {
			get { return typeof (IAdsLearnMoreInterfaceInvoker); }
		}

		static Delegate cb_processClickThrough;
		static Delegate GetProcessClickThroughHandler ()
		{
			// Built on the first request and reused for every later registration.
			if (cb_processClickThrough == null)
				cb_processClickThrough = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ProcessClickThrough);
			return cb_processClickThrough;
		}

		static void n_ProcessClickThrough (IntPtr jnienv, IntPtr native__this)
		{
			Com.Ooyala.Android.IAdsLearnMoreInterface __this = Java.Lang.Object.GetObject<Com.Ooyala.Android.IAdsLearnMoreInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ProcessClickThrough ();
		}

		IntPtr id_processClickThrough;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android']/interface[@name='AdsLearnMoreInterface']/method[@name='processClickThrough' and count(parameter)=0]"
		[global::Android.Runtime.Register ("processClickThrough", "()V", "GetProcessClickThroughHandler")]
		public unsafe void ProcessClickThrough ()
		{
			// Resolved on the first call only, against class_ref, which Dispose sets to zero.
			if (id_processClickThrough == IntPtr.Zero)
				id_processClickThrough = JNIEnv.GetMethodID (class_ref, "processClickThrough", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_processClickThrough);
		}

	}
}
