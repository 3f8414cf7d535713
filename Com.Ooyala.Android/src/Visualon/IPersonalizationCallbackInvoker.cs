/*
 * Wraps a Java object that implements the personalization callback interface, so managed code can
 * call it, and routes calls from Java into a managed implementation. The constructor checks the
 * handle's type and then keeps a global reference to the object's own class. AfterPersonalization
 * looks up its method ID against that class on first use, and Dispose frees the reference.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android.Visualon {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ooyala.android.visualon']/interface[@name='PersonalizationCallback']"
	[global::Android.Runtime.RegisterAttribute ("com/ooyala/android/visualon/PersonalizationCallback", DoNotGenerateAcw=true)]
	internal class IPersonalizationCallbackInvoker : Java.Lang.Object, global::Com.Ooyala.Android.Visualon.IPersonalizationCallback {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/ooyala/android/visualon/PersonalizationCallback");
		IntPtr class_ref;

		public static Com.Ooyala.Android.Visualon.IPersonalizationCallback GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<Com.Ooyala.Android.Visualon.IPersonalizationCallback> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor because it is passed as the base argument, so a handle
		/// of the wrong Java type throws InvalidCastException before any wrapper exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.ooyala.android.visualon.PersonalizationCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing class_ref after the delete stops a second Dispose from deleting the same
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPersonalizationCallbackInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// A local reference is valid only within the current native call, so it is promoted to
			// a global one and the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IPersonalizationCallbackInvoker); }
		}


		static Delegate cb_afterPersonalization_Ljava_lang_Exception_;
#pragma warning disable 0169
		static Delegate GetAfterPersonalization_Ljava_lang_Exception_Handler ()
		{
			if (cb_afterPersonalization_Ljava_lang_Exception_ == null)
				cb_afterPersonalization_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AfterPersonalization_Ljava_lang_Exception_);
			return cb_afterPersonalization_Ljava_lang_Exception_;
		}

		/// <summary>
		/// Entry point for calls from Java; DoNotTransfer is used because the caller, not this
		/// method, owns the incoming references.
		/// </summary>
		static void n_AfterPersonalization_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Ooyala.Android.Visualon.IPersonalizationCallback __this = global::Java.Lang.Object.GetObject<Com.Ooyala.Android.Visualon.IPersonalizationCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			Java.Lang.Exception p0 = global::Java.Lang.Object.GetObject<Java.Lang.Exception> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.AfterPersonalization (p0);
		}
#pragma warning restore 0169

		IntPtr id_afterPersonalization_Ljava_lang_Exception_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.visualon']/interface[@name='PersonalizationCallback']/method[@name='afterPersonalization' and count(parameter)=1 and parameter[1][@type='java.lang.Exception']]"
		public unsafe void AfterPersonalization (Java.Lang.Exception p0)
		{
			// The ID is cached per instance, because class_ref is the runtime class of this
			// particular object.
			if (id_afterPersonalization_Ljava_lang_Exception_ == IntPtr.Zero)
				id_afterPersonalization_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "afterPersonalization", "(Ljava/lang/Exception;)V");
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			JNIEnv.CallVoidMethod  (Handle, id_afterPersonalization_Ljava_lang_Exception_, new JValue (native_p0));
			// Frees the local reference made for the argument, so repeated calls do not fill the
			// local reference table.
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}

}
