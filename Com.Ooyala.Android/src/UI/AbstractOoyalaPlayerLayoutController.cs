/*
 * Wraps an abstract Java layout controller, reading its player and forwarding fullscreen changes.
 * Each call caches its JNI method ID in a static field on first use. It then chooses a virtual
 * call when the object is exactly this type. Otherwise it makes a nonvirtual call bound to
 * ThresholdClass, so a managed override that calls base reaches the Java implementation and does
 * not recurse into itself.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android.UI {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.ooyala.android.ui']/class[@name='AbstractOoyalaPlayerLayoutController']"
	[global::Android.Runtime.Register ("com/ooyala/android/ui/AbstractOoyalaPlayerLayoutController", DoNotGenerateAcw=true)]
	public abstract class AbstractOoyalaPlayerLayoutController : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ooyala/android/ui/AbstractOoyalaPlayerLayoutController", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AbstractOoyalaPlayerLayoutController); }
		}

		protected AbstractOoyalaPlayerLayoutController (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getPlayer;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.ui']/class[@name='AbstractOoyalaPlayerLayoutController']/method[@name='getPlayer' and count(parameter)=0]"
		public virtual unsafe global::Com.Ooyala.Android.OoyalaPlayer Player {
			[Register ("getPlayer", "()Lcom/ooyala/android/OoyalaPlayer;", "")]
			get {
				if (id_getPlayer == IntPtr.Zero)
					id_getPlayer = JNIEnv.GetMethodID (class_ref, "getPlayer", "()Lcom/ooyala/android/OoyalaPlayer;");
				try {
					// For a managed subclass the nonvirtual branch looks the method ID up again on
					// every call instead of using the cached one.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaPlayer> (JNIEnv.CallObjectMethod  (Handle, id_getPlayer), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaPlayer> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPlayer", "()Lcom/ooyala/android/OoyalaPlayer;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_doFullscreenChange_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.ui']/class[@name='AbstractOoyalaPlayerLayoutController']/method[@name='doFullscreenChange' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("doFullscreenChange", "(Z)V", "")]
		protected virtual unsafe void DoFullscreenChange (bool p0)
		{
			if (id_doFullscreenChange_Z == IntPtr.Zero)
				id_doFullscreenChange_Z = JNIEnv.GetMethodID (class_ref, "doFullscreenChange", "(Z)V");
			try {
				// The bool is packed into a single JValue on the stack, matching the one parameter
				// of the (Z)V signature.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_doFullscreenChange_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "doFullscreenChange", "(Z)V"), __args);
			} finally {
			}
		}

	}
}
