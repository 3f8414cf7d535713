/*
 * Binds the Java class com/microsoft/applicationinsights/library/config/ApplicationInsightsConfig
 * as an opaque managed peer; it exposes no configuration members, only the class lookup and the
 * wrapping constructor.
 */
using System;
using Android.Runtime;

namespace Com.Microsoft.Applicationinsights.Library.Config {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.applicationinsights.library.config']/class[@name='ApplicationInsightsConfig']"
	[global::Android.Runtime.Register ("com/microsoft/applicationinsights/library/config/ApplicationInsightsConfig", DoNotGenerateAcw=true)]
	public class ApplicationInsightsConfig : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		/// <summary>
		/// Resolved through FindClass on the first read and cached in java_class_handle, so the
		/// ThresholdClass override below reuses it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/microsoft/applicationinsights/library/config/ApplicationInsightsConfig", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ApplicationInsightsConfig); }
		}

		protected ApplicationInsightsConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
