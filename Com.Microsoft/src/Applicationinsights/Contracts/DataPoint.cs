/*
 * Binds the Java class com/microsoft/applicationinsights/contracts/DataPoint as an opaque managed
 * peer with no members of its own.
 */
using System;
using Android.Runtime;

namespace Com.Microsoft.Applicationinsights.Contracts {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='DataPoint']"
	[global::Android.Runtime.Register ("com/microsoft/applicationinsights/contracts/DataPoint", DoNotGenerateAcw=true)]
	public class DataPoint : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		/// <summary>
		/// The class handle is looked up on the first read and then cached in java_class_handle for
		/// every later read.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/microsoft/applicationinsights/contracts/DataPoint", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DataPoint); }
		}

		protected DataPoint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
