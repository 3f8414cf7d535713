/*
 * Wraps the Java stream player class, a subclass of the Java player class, with nothing beyond its
 * own class lookup and a wrapping constructor.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android.Player {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.ooyala.android.player']/class[@name='StreamPlayer']"
	[global::Android.Runtime.Register ("com/ooyala/android/player/StreamPlayer", DoNotGenerateAcw=true)]
	public class StreamPlayer : global::Com.Ooyala.Android.Player.Player {

		/// <summary>
		/// Declared new so that this class caches its own class reference instead of sharing
		/// Player's field. ThresholdClass therefore reports the stream player class, not its
		/// parent.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ooyala/android/player/StreamPlayer", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (StreamPlayer); }
		}

		protected StreamPlayer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
