/*
 * Declares two hooks by their Java names, setting up controls and refreshing button states, which
 * a managed subclass must implement. The class lookup and Threshold members follow the same
 * caching pattern as the other wrappers. No constructor builds a new Java object here; instances
 * only come from wrapping an existing Java reference.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android.UI {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.ooyala.android.ui']/class[@name='AbstractDefaultOoyalaPlayerControls']"
	[global::Android.Runtime.Register ("com/ooyala/android/ui/AbstractDefaultOoyalaPlayerControls", DoNotGenerateAcw=true)]
	public abstract class AbstractDefaultOoyalaPlayerControls : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ooyala/android/ui/AbstractDefaultOoyalaPlayerControls", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AbstractDefaultOoyalaPlayerControls); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// wrapper takes ownership of the reference.
		/// </summary>
		protected AbstractDefaultOoyalaPlayerControls (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.ui']/class[@name='AbstractDefaultOoyalaPlayerControls']/method[@name='setupControls' and count(parameter)=0]"
		[Register ("setupControls", "()V", "")]
		protected abstract void SetupControls ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.ui']/class[@name='AbstractDefaultOoyalaPlayerControls']/method[@name='updateButtonStates' and count(parameter)=0]"
		[Register ("updateButtonStates", "()V", "")]
		protected abstract void UpdateButtonStates ();

	}
}
