/*
 * Wraps a Java com/ooyala/android/EmbedTokenGeneratorCallback so managed code can pass it a string
 * through setEmbedToken, and lets Java calls to setEmbedToken reach a managed implementation. The
 * constructor validates the handle and holds a global reference to the object's runtime class
 * until Dispose. The method ID is looked up lazily and cached. Strings are converted between
 * managed and Java form in each direction.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android {
	[global::Android.Runtime.Register ("com/ooyala/android/EmbedTokenGeneratorCallback", DoNotGenerateAcw=true)]
	internal class IEmbedTokenGeneratorCallbackInvoker : Java.Lang.Object, IEmbedTokenGeneratorCallback {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/ooyala/android/EmbedTokenGeneratorCallback");
		IntPtr class_ref;

		public static IEmbedTokenGeneratorCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IEmbedTokenGeneratorCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.ooyala.android.EmbedTokenGeneratorCallback"));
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
		/// Validate throws InvalidCastException for a handle that is not an
		/// EmbedTokenGeneratorCallback, before the base constructor takes it.
		/// </summary>
		public IEmbedTokenGeneratorCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override System.Type ThresholdType {
			get { return typeof (IEmbedTokenGeneratorCallbackInvoker); }
		}

		static Delegate cb_setEmbedToken_Ljava_lang_String_;
		static Delegate GetSetEmbedToken_Ljava_lang_String_Handler ()
		{
			// Built once per type and reused.
			if (cb_setEmbedToken_Ljava_lang_String_ == null)
				cb_setEmbedToken_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEmbedToken_Ljava_lang_String_);
			return cb_setEmbedToken_Ljava_lang_String_;
		}

		static void n_SetEmbedToken_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Ooyala.Android.IEmbedTokenGeneratorCallback __this = Java.Lang.Object.GetObject<Com.Ooyala.Android.IEmbedTokenGeneratorCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the incoming Java string into a managed string; DoNotTransfer leaves the
			// reference with the Java caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetEmbedToken (p0);
		}

		IntPtr id_setEmbedToken_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android']/interface[@name='EmbedTokenGeneratorCallback']/method[@name='setEmbedToken' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setEmbedToken", "(Ljava/lang/String;)V", "GetSetEmbedToken_Ljava_lang_String_Handler")]
		public unsafe void SetEmbedToken (string p0)
		{
			// Resolved from class_ref on the first call only.
			if (id_setEmbedToken_Ljava_lang_String_ == IntPtr.Zero)
				id_setEmbedToken_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setEmbedToken", "(Ljava/lang/String;)V");
			// NewString creates a local reference to a new Java string holding p0.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setEmbedToken_Ljava_lang_String_, new JValue (native_p0));
			// Freed right after the call so repeated calls don't pile up local references in the
			// current JNI frame.
			JNIEnv.DeleteLocalRef  (native_p0);
		}

	}
}
