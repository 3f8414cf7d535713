/*
 * Wraps a Java com/ooyala/android/FetchPlaybackInfoCallback so managed code can invoke its
 * callback with a boolean, and lets Java calls to callback reach a managed implementation. The
 * constructor validates the handle and keeps a global reference to the object's runtime class
 * until Dispose. The method ID is resolved lazily and cached.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android {
	[global::Android.Runtime.Register ("com/ooyala/android/FetchPlaybackInfoCallback", DoNotGenerateAcw=true)]
	internal class IFetchPlaybackInfoCallbackInvoker : Java.Lang.Object, IFetchPlaybackInfoCallback {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/ooyala/android/FetchPlaybackInfoCallback");
		IntPtr class_ref;

		public static IFetchPlaybackInfoCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IFetchPlaybackInfoCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.ooyala.android.FetchPlaybackInfoCallback"));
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
		/// A handle that fails Validate throws InvalidCastException before the base constructor
		/// runs.
		/// </summary>
		public IFetchPlaybackInfoCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override System.Type ThresholdType {
			get { return typeof (IFetchPlaybackInfoCallbackInvoker); }
		}

		static Delegate cb_callback_Z;
		static Delegate GetCallback_ZHandler ()
		{
			// Built once and reused across all instances.
			if (cb_callback_Z == null)
				cb_callback_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Callback_Z);
			return cb_callback_Z;
		}

		/// <summary>
		/// The boolean arrives as a plain value, so only the target object needs wrapping.
		/// </summary>
		static void n_Callback_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			Com.Ooyala.Android.IFetchPlaybackInfoCallback __this = Java.Lang.Object.GetObject<Com.Ooyala.Android.IFetchPlaybackInfoCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Callback (p0);
		}

		IntPtr id_callback_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android']/interface[@name='FetchPlaybackInfoCallback']/method[@name='callback' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("callback", "(Z)V", "GetCallback_ZHandler")]
		public unsafe void Callback (bool p0)
		{
			// Looked up from class_ref on the first call only.
			if (id_callback_Z == IntPtr.Zero)
				id_callback_Z = JNIEnv.GetMethodID (class_ref, "callback", "(Z)V");
			// The (Z)V descriptor matches the boolean carried by this JValue; no references are
			// created, so nothing needs freeing.
			JNIEnv.CallVoidMethod  (Handle, id_callback_Z, new JValue (p0));
		}

	}
}
