/*
 * Binds the Java class com/ooyala/android/configuration/VisualOnConfiguration as an opaque managed
 * peer with no members of its own.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android.Configuration {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.ooyala.android.configuration']/class[@name='VisualOnConfiguration']"
	[global::Android.Runtime.Register ("com/ooyala/android/configuration/VisualOnConfiguration", DoNotGenerateAcw=true)]
	public class VisualOnConfiguration : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ooyala/android/configuration/VisualOnConfiguration", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VisualOnConfiguration); }
		}

		/// <summary>
		/// Wraps a Java reference that already exists, so no Java object is created here, and
		/// transfer sets whether the reference is taken over.
		/// </summary>
		protected VisualOnConfiguration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
