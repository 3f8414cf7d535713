/*
 * Gives a concrete managed type for Java AdMoviePlayer objects that have no managed subclass. It
 * implements the abstract Ad and ProcessClickThrough by calling the Java methods on the wrapped
 * object, and it inherits every other member.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android.Player
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ooyala.android.player']/class[@name='AdMoviePlayer']"
	[global::Android.Runtime.Register ("com/ooyala/android/player/AdMoviePlayer", DoNotGenerateAcw=true)]
	internal class AdMoviePlayerInvoker : global::Com.Ooyala.Android.Player.AdMoviePlayer {

		public AdMoviePlayerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returning the invoker's own type makes GetType() equal ThresholdType, so inherited
		/// members such as Init take the plain virtual-call branch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AdMoviePlayerInvoker); }
		}

		/// <summary>
		/// Cached getAd ID, looked up on the inherited class_ref.
		/// </summary>
		static IntPtr id_getAd;
		public override unsafe global::Com.Ooyala.Android.Item.AdSpot Ad {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.player']/class[@name='AdMoviePlayer']/method[@name='getAd' and count(parameter)=0]"
			[Register ("getAd", "()Lcom/ooyala/android/item/AdSpot;", "GetGetAdHandler")]
			get {
				if (id_getAd == IntPtr.Zero)
					id_getAd = JNIEnv.GetMethodID (class_ref, "getAd", "()Lcom/ooyala/android/item/AdSpot;");
				try {
					// A plain virtual call is enough because no managed subclass sits between this
					// wrapper and the Java object; GetObject takes ownership of the local
					// reference.
					return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Item.AdSpot> (JNIEnv.CallObjectMethod (Handle, id_getAd), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_processClickThrough;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.player']/class[@name='AdMoviePlayer']/method[@name='processClickThrough' and count(parameter)=0]"
		[Register ("processClickThrough", "()V", "GetProcessClickThroughHandler")]
		public override unsafe void ProcessClickThrough ()
		{
			// Same cached lookup for processClickThrough, which is called virtually with no
			// arguments.
			if (id_processClickThrough == IntPtr.Zero)
				id_processClickThrough = JNIEnv.GetMethodID (class_ref, "processClickThrough", "()V");
			try {
				JNIEnv.CallVoidMethod (Handle, id_processClickThrough);
			} finally {
			}
		}

	}
}
