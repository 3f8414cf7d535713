/*
 * Binds the Java class com/microsoft/applicationinsights/contracts/ExceptionDetails as an opaque
 * managed peer; it provides only class resolution and wrapping.
 */
using System;
using Android.Runtime;

namespace Com.Microsoft.Applicationinsights.Contracts {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='ExceptionDetails']"
	[global::Android.Runtime.Register ("com/microsoft/applicationinsights/contracts/ExceptionDetails", DoNotGenerateAcw=true)]
	public class ExceptionDetails : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/microsoft/applicationinsights/contracts/ExceptionDetails", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ExceptionDetails); }
		}

		/// <summary>
		/// The protected constructor lets the runtime, or a subclass, wrap a Java reference it
		/// already holds, and transfer states who owns that reference.
		/// </summary>
		protected ExceptionDetails (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
