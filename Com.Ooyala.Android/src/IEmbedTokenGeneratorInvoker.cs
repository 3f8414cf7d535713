/*
 * Wraps a Java com/ooyala/android/EmbedTokenGenerator so managed code can call
 * getTokenForEmbedCodes with a list of strings and a callback object, and lets Java calls to that
 * method reach a managed implementation. The constructor validates the handle and keeps a global
 * reference to the object's runtime class until Dispose. A java.util.List of strings becomes an
 * IList<string> on the way in and a local Java list on the way out. The callback travels as the
 * handle it already has.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android {
	[global::Android.Runtime.Register ("com/ooyala/android/EmbedTokenGenerator", DoNotGenerateAcw=true)]
	internal class IEmbedTokenGeneratorInvoker : Java.Lang.Object, IEmbedTokenGenerator {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/ooyala/android/EmbedTokenGenerator");
		IntPtr class_ref;

		public static IEmbedTokenGenerator GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IEmbedTokenGenerator> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.ooyala.android.EmbedTokenGenerator"));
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
		/// Validate throws InvalidCastException before wrapping a handle of any other Java type.
		/// </summary>
		public IEmbedTokenGeneratorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override System.Type ThresholdType {
			get { return typeof (IEmbedTokenGeneratorInvoker); }
		}

		static Delegate cb_getTokenForEmbedCodes_Ljava_util_List_Lcom_ooyala_android_EmbedTokenGeneratorCallback_;
		static Delegate GetGetTokenForEmbedCodes_Ljava_util_List_Lcom_ooyala_android_EmbedTokenGeneratorCallback_Handler ()
		{
			// Created on the first request, then shared by every instance.
			if (cb_getTokenForEmbedCodes_Ljava_util_List_Lcom_ooyala_android_EmbedTokenGeneratorCallback_ == null)
				cb_getTokenForEmbedCodes_Ljava_util_List_Lcom_ooyala_android_EmbedTokenGeneratorCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetTokenForEmbedCodes_Ljava_util_List_Lcom_ooyala_android_EmbedTokenGeneratorCallback_);
			return cb_getTokenForEmbedCodes_Ljava_util_List_Lcom_ooyala_android_EmbedTokenGeneratorCallback_;
		}

		static void n_GetTokenForEmbedCodes_Ljava_util_List_Lcom_ooyala_android_EmbedTokenGeneratorCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			Com.Ooyala.Android.IEmbedTokenGenerator __this = Java.Lang.Object.GetObject<Com.Ooyala.Android.IEmbedTokenGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming java.util.List handle as an IList<string>; DoNotTransfer leaves
			// ownership with the Java caller.
			System.Collections.Generic.IList<string> p0 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			// The callback argument comes through as a managed IEmbedTokenGeneratorCallback, also
			// without taking ownership.
			Com.Ooyala.Android.IEmbedTokenGeneratorCallback p1 = Java.Lang.Object.GetObject<Com.Ooyala.Android.IEmbedTokenGeneratorCallback> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.GetTokenForEmbedCodes (p0, p1);
		}

		IntPtr id_getTokenForEmbedCodes_Ljava_util_List_Lcom_ooyala_android_EmbedTokenGeneratorCallback_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android']/interface[@name='EmbedTokenGenerator']/method[@name='getTokenForEmbedCodes' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;'] and parameter[2][@type='com.ooyala.android.EmbedTokenGeneratorCallback']]"
		[global::Android.Runtime.Register ("getTokenForEmbedCodes", "(Ljava/util/List;Lcom/ooyala/android/EmbedTokenGeneratorCallback;)V", "GetGetTokenForEmbedCodes_Ljava_util_List_Lcom_ooyala_android_EmbedTokenGeneratorCallback_Handler")]
		public unsafe void GetTokenForEmbedCodes (System.Collections.Generic.IList<string> p0, Com.Ooyala.Android.IEmbedTokenGeneratorCallback p1)
		{
			// Resolved against class_ref on the first call and cached in this instance.
			if (id_getTokenForEmbedCodes_Ljava_util_List_Lcom_ooyala_android_EmbedTokenGeneratorCallback_ == IntPtr.Zero)
				id_getTokenForEmbedCodes_Ljava_util_List_Lcom_ooyala_android_EmbedTokenGeneratorCallback_ = JNIEnv.GetMethodID (class_ref, "getTokenForEmbedCodes", "(Ljava/util/List;Lcom/ooyala/android/EmbedTokenGeneratorCallback;)V");
			// Produces a local reference to a Java list built from p0, since the JNI signature
			// expects a java.util.List.
			IntPtr native_p0 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p0);
			// p1 needs no conversion; its JValue carries the handle it already has.
			JNIEnv.CallVoidMethod  (Handle, id_getTokenForEmbedCodes_Ljava_util_List_Lcom_ooyala_android_EmbedTokenGeneratorCallback_, new JValue (native_p0), new JValue (p1));
			// Only the list reference was created here, so only it is deleted; p1's handle belongs
			// to its wrapper.
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
