/*
 * Exposes the logging tag string of the Java Constants class as a C# constant, which callers read
 * without any Java call; the other members only let the runtime wrap a Java Constants object.
 */
using System;
using Android.Runtime;

namespace Com.Evtevel.Sdk.Analytics.Common
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='Constants']"
	[Register ("com/evtevel/sdk/analytics/common/Constants", DoNotGenerateAcw=true)]
	public sealed class Constants : Java.Lang.Object
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='Constants']/field[@name='TAG']"
		[Register ("TAG")]
		public const string Tag = (string) "evtevel-analytics";

		/// <summary>
		/// Looked up once by JNIEnv.FindClass and kept here for later class_ref reads.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/analytics/common/Constants", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Constants); }
		}

		internal Constants (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
