/*
 * Wraps a Java class that is built from one string, which it passes to the Java constructor. The
 * string becomes a JNI local reference only for the length of that call. A managed subclass is
 * created through its own Java counterpart, and this exact type through a cached constructor ID.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.ooyala.android']/class[@name='PlayerDomain']"
	[global::Android.Runtime.Register ("com/ooyala/android/PlayerDomain", DoNotGenerateAcw=true)]
	public class PlayerDomain : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ooyala/android/PlayerDomain", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PlayerDomain); }
		}

		protected PlayerDomain (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_String_;
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe PlayerDomain (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the runtime is wrapping an existing Java instance, so
			// no second Java object may be created.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// A managed subclass needs its own Java class instantiated, so creation goes by
				// managed type and signature rather than by this class's constructor ID.
				if (GetType () != typeof (PlayerDomain)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;)V", __args);
					return;
				}

				// The constructor ID is looked up on first use and kept in the static field for
				// every later construction.
				if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_, __args);
			} finally {
				// Runs on every path, the early subclass return included, so the Java string's
				// local reference never outlives the constructor call.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
