/*
 * Gives managed code a Java zone object for an ID through the static Java factory withID. With no
 * public constructor, WithID is the shown way to obtain a Zone.
 */
using System;
using Android.Runtime;

namespace Com.Ixdevia.Android.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.ixdevia.android.model']/class[@name='Zone']"
	[global::Android.Runtime.Register ("com/ixdevia/android/model/Zone", DoNotGenerateAcw=true)]
	public class Zone : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ixdevia/android/model/Zone", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Zone); }
		}

		protected Zone (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Static method ID for withID, resolved with GetStaticMethodID because the Java method is
		/// static.
		/// </summary>
		static IntPtr id_withID_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.model']/class[@name='Zone']/method[@name='withID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("withID", "(Ljava/lang/String;)Lcom/ixdevia/android/model/Zone;", "")]
		public static unsafe global::Com.Ixdevia.Android.Model.Zone WithID (string p0)
		{
			if (id_withID_Ljava_lang_String_ == IntPtr.Zero)
				id_withID_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "withID", "(Ljava/lang/String;)Lcom/ixdevia/android/model/Zone;");
			// Creates a Java string local reference for the argument; the finally block deletes it
			// whether or not the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The one-slot JValue array lives on the stack only for this call. GetObject wraps
				// the returned Zone reference and takes it over through TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Com.Ixdevia.Android.Model.Zone> (JNIEnv.CallStaticObjectMethod  (class_ref, id_withID_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
