/*
 * Wraps a Java com/ooyala/android/ContentTreeNextCallback so managed code can invoke its callback
 * with a PaginatedItemResponse and an OoyalaException, and lets Java calls to callback reach a
 * managed implementation. The constructor validates the handle against the interface class and
 * keeps a global reference to the object's runtime class until Dispose. Outgoing calls resolve the
 * method ID once per instance. Incoming calls go through a static delegate, built once per type,
 * that wraps each argument before dispatching.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android {
	[global::Android.Runtime.Register ("com/ooyala/android/ContentTreeNextCallback", DoNotGenerateAcw=true)]
	internal class IContentTreeNextCallbackInvoker : Java.Lang.Object, IContentTreeNextCallback {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/ooyala/android/ContentTreeNextCallback");
		IntPtr class_ref;

		public static IContentTreeNextCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IContentTreeNextCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.ooyala.android.ContentTreeNextCallback"));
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
		/// Validate runs before the base constructor, so a handle that does not match throws
		/// InvalidCastException instead of being wrapped.
		/// </summary>
		public IContentTreeNextCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// Kept as a global reference because the local one from GetObjectClass is freed on the
			// next line.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override System.Type ThresholdType {
			get { return typeof (IContentTreeNextCallbackInvoker); }
		}

		static Delegate cb_callback_Lcom_ooyala_android_PaginatedItemResponse_Lcom_ooyala_android_OoyalaException_;
		static Delegate GetCallback_Lcom_ooyala_android_PaginatedItemResponse_Lcom_ooyala_android_OoyalaException_Handler ()
		{
			// Created once and shared by all instances; the Register attribute on Callback names
			// this method as the source of the handler.
			if (cb_callback_Lcom_ooyala_android_PaginatedItemResponse_Lcom_ooyala_android_OoyalaException_ == null)
				cb_callback_Lcom_ooyala_android_PaginatedItemResponse_Lcom_ooyala_android_OoyalaException_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Callback_Lcom_ooyala_android_PaginatedItemResponse_Lcom_ooyala_android_OoyalaException_);
			return cb_callback_Lcom_ooyala_android_PaginatedItemResponse_Lcom_ooyala_android_OoyalaException_;
		}

		/// <summary>
		/// Receives raw JNI handles: the environment, the Java object being called, and the two
		/// arguments in signature order.
		/// </summary>
		static void n_Callback_Lcom_ooyala_android_PaginatedItemResponse_Lcom_ooyala_android_OoyalaException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			Com.Ooyala.Android.IContentTreeNextCallback __this = Java.Lang.Object.GetObject<Com.Ooyala.Android.IContentTreeNextCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both arguments are wrapped with DoNotTransfer, so the Java caller keeps ownership of
			// the references passed in.
			Com.Ooyala.Android.PaginatedItemResponse p0 = Java.Lang.Object.GetObject<Com.Ooyala.Android.PaginatedItemResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			Com.Ooyala.Android.OoyalaException p1 = Java.Lang.Object.GetObject<Com.Ooyala.Android.OoyalaException> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Callback (p0, p1);
		}

		IntPtr id_callback_Lcom_ooyala_android_PaginatedItemResponse_Lcom_ooyala_android_OoyalaException_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android']/interface[@name='ContentTreeNextCallback']/method[@name='callback' and count(parameter)=2 and parameter[1][@type='com.ooyala.android.PaginatedItemResponse'] and parameter[2][@type='com.ooyala.android.OoyalaException']]"
		[global::Android.Runtime.Register ("callback", "(Lcom/ooyala/android/PaginatedItemResponse;Lcom/ooyala/android/OoyalaException;)V", "GetCallback_Lcom_ooyala_android_PaginatedItemResponse_Lcom_ooyala_android_OoyalaException_Handler")]
		public unsafe void Callback (Com.Ooyala.Android.PaginatedItemResponse p0, Com.Ooyala.Android.OoyalaException p1)
		{
			// Resolved on first use from the same name and descriptor that the Register attribute
			// carries, then reused.
			if (id_callback_Lcom_ooyala_android_PaginatedItemResponse_Lcom_ooyala_android_OoyalaException_ == IntPtr.Zero)
				id_callback_Lcom_ooyala_android_PaginatedItemResponse_Lcom_ooyala_android_OoyalaException_ = JNIEnv.GetMethodID (class_ref, "callback", "(Lcom/ooyala/android/PaginatedItemResponse;Lcom/ooyala/android/OoyalaException;)V");
			// The two wrapper objects go in as JValues holding their existing handles, so no local
			// references are created here and none need deleting.
			JNIEnv.CallVoidMethod  (Handle, id_callback_Lcom_ooyala_android_PaginatedItemResponse_Lcom_ooyala_android_OoyalaException_, new JValue (p0), new JValue (p1));
		}

	}
}
