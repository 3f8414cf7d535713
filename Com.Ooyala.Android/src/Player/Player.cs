/*
 * Wraps the Java player class as a managed subclass of Java.Util.Observable. It adds no calls of
 * its own: only the cached class lookup and the constructor that wraps an existing Java instance.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android.Player {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.ooyala.android.player']/class[@name='Player']"
	[global::Android.Runtime.Register ("com/ooyala/android/player/Player", DoNotGenerateAcw=true)]
	public class Player : global::Java.Util.Observable {

		/// <summary>
		/// Starts at zero; the first read of class_ref has FindClass store the class reference
		/// here, and later reads reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ooyala/android/player/Player", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Player); }
		}

		protected Player (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
