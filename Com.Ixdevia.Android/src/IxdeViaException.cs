/*
 * Lets a Java exception of the registered class surface in managed code as its own
 * Java.Lang.Exception subtype, so it can be caught by type. It only wraps existing Java objects
 * and declares no members beyond the class lookup and threshold overrides.
 */
using System;
using Android.Runtime;

namespace Com.Ixdevia.Android {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.ixdevia.android']/class[@name='IxdeViaException']"
	[global::Android.Runtime.Register ("com/ixdevia/android/IxdeViaException", DoNotGenerateAcw=true)]
	public class IxdeViaException : global::Java.Lang.Exception {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ixdevia/android/IxdeViaException", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IxdeViaException); }
		}

		protected IxdeViaException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
