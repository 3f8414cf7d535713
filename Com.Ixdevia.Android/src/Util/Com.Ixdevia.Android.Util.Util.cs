/*
 * Wraps the Java Util class for managed code. The class reference is resolved once and cached, and
 * the public constructor creates the Java object in two JNI steps. Static slots hold JNI method
 * IDs for the Java methods.
 */
using System;
using Android.Runtime;

namespace Com.Ixdevia.Android.Util {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='Util']"
	[global::Android.Runtime.Register ("com/ixdevia/android/util/Util", DoNotGenerateAcw=true)]
	public class Util : global::Java.Lang.Object {
		/// <summary>
		/// Cached class reference, filled by FindClass on the first use of class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ixdevia/android/util/Util", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (Util); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer sets who owns the JNI reference.
		/// </summary>
		protected Util (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='Util']/constructor[@name='Util' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Util () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Creation is skipped when a Java object is already attached to this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Subclasses are created from their own Java type, because id_ctor belongs to Util
				// itself.
				if (GetType () != typeof (Util)) {
					SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Each slot name encodes one Java overload:
		/// id_DoToast_Landroid_app_Activity_Ljava_lang_String_I matches DoToast(Activity, String,
		/// int). It is kept apart from the (Activity, int) and (Activity, String) overloads, which
		/// each need their own ID.
		/// </summary>
		static IntPtr id_CheckInternetConnection_Landroid_content_Context_;
		static IntPtr id_DoLongToast_Landroid_app_Activity_I;
		static IntPtr id_DoLongToast_Landroid_app_Activity_Ljava_lang_String_;
		static IntPtr id_DoToast_Landroid_app_Activity_I;
		static IntPtr id_DoToast_Landroid_app_Activity_Ljava_lang_String_;
		static IntPtr id_DoToast_Landroid_app_Activity_Ljava_lang_String_I;
		static IntPtr id_HandleError_Landroid_content_Context_Ljava_lang_Throwable_Ljava_lang_String_;
		static IntPtr id_HandleError_Landroid_content_Context_Ljava_lang_Throwable_Ljava_lang_String_Z;
		static IntPtr id_HandleError_Ljava_lang_String_;
		static IntPtr id_HandleError_Ljava_lang_Throwable_Ljava_lang_String_;
		static IntPtr id_HandleErrorAndThrow_Ljava_lang_Throwable_Ljava_lang_String_;
		static IntPtr id_ShowToast_Landroid_app_Activity_Ljava_lang_String_I;
	}
}
