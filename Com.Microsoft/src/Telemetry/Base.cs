/*
 * Binds the Java class com/microsoft/telemetry/Base as an opaque managed peer with only the class
 * lookup and the wrapping constructor.
 */
using System;
using Android.Runtime;

namespace Com.Microsoft.Telemetry {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.telemetry']/class[@name='Base']"
	[global::Android.Runtime.Register ("com/microsoft/telemetry/Base", DoNotGenerateAcw=true)]
	public class Base : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/microsoft/telemetry/Base", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			// The binding compares an object's runtime type with this value to choose between
			// virtual and non-virtual Java calls.
			get { return typeof (Base); }
		}

		protected Base (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
