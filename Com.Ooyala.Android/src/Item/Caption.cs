/*
 * Managed proxy for the Java class com.ooyala.android.item.Caption. It exposes no Java methods and
 * provides the class lookup, cached in java_class_handle, and the protected handle constructor the
 * runtime calls when a Caption comes back from Java.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android.Item {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.ooyala.android.item']/class[@name='Caption']"
	[global::Android.Runtime.Register ("com/ooyala/android/item/Caption", DoNotGenerateAcw=true)]
	public class Caption : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ooyala/android/item/Caption", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Caption); }
		}

		protected Caption (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
