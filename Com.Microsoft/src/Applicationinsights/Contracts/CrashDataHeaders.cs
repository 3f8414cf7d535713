/*
 * Binds the Java class com/microsoft/applicationinsights/contracts/CrashDataHeaders as an opaque
 * peer; it adds nothing beyond the class lookup, the threshold overrides and the wrapping
 * constructor.
 */
using System;
using Android.Runtime;

namespace Com.Microsoft.Applicationinsights.Contracts {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='CrashDataHeaders']"
	[global::Android.Runtime.Register ("com/microsoft/applicationinsights/contracts/CrashDataHeaders", DoNotGenerateAcw=true)]
	public class CrashDataHeaders : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/microsoft/applicationinsights/contracts/CrashDataHeaders", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CrashDataHeaders); }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java instance, and transfer decides whether
		/// this object takes over the given reference.
		/// </summary>
		protected CrashDataHeaders (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
