/*
 * Binds the Java class com.ooyala.android.item.Stream without exposing any of its methods.
 * class_ref resolves the class once into java_class_handle, and the protected handle constructor
 * lets the runtime wrap Stream references received from Java.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android.Item {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.ooyala.android.item']/class[@name='Stream']"
	[global::Android.Runtime.Register ("com/ooyala/android/item/Stream", DoNotGenerateAcw=true)]
	public class Stream : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ooyala/android/item/Stream", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Stream); }
		}

		protected Stream (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
