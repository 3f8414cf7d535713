/*
 * Wraps the Java class com/synoren/android/MMRequest for .NET; instances are made only around an
 * existing Java reference, as the sole constructor is protected.
 */
using System;
using Android.Runtime;

namespace SynoRen.Android {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.synoren.android']/class[@name='MMRequest']"
	[global::Android.Runtime.Register ("com/synoren/android/MMRequest", DoNotGenerateAcw=true)]
	public class MMRequest : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The ref field caches the class handle, so the lookup runs only once.
				return JNIEnv.FindClass ("com/synoren/android/MMRequest", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MMRequest); }
		}

		protected MMRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
