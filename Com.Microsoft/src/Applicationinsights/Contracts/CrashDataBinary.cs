/*
 * Binds the Java class com/microsoft/applicationinsights/contracts/CrashDataBinary as an opaque
 * managed peer; it has no members beyond the class lookup and the wrapping constructor.
 */
using System;
using Android.Runtime;

namespace Com.Microsoft.Applicationinsights.Contracts {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='CrashDataBinary']"
	[global::Android.Runtime.Register ("com/microsoft/applicationinsights/contracts/CrashDataBinary", DoNotGenerateAcw=true)]
	public class CrashDataBinary : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		/// <summary>
		/// FindClass resolves the Java class on the first read and keeps it in java_class_handle,
		/// so later reads reuse that handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/microsoft/applicationinsights/contracts/CrashDataBinary", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CrashDataBinary); }
		}

		protected CrashDataBinary (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
