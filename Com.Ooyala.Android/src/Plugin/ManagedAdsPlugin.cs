/*
 * Exposes the Java ManagedAdsPlugin class to C# as an abstract managed type, plus an internal
 * concrete invoker that forwards each abstract member to the Java object. Both types share one JNI
 * class reference, which class_ref looks up on first use and then reuses. Each invoker member
 * resolves its Java method ID once and keeps it in a static field. It then makes a virtual JNI
 * call on the wrapped Handle, so whichever Java override the object carries is the one that runs.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android.Plugin
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ooyala.android.plugin']/class[@name='ManagedAdsPlugin']"
	[global::Android.Runtime.Register ("com/ooyala/android/plugin/ManagedAdsPlugin", DoNotGenerateAcw=true)]
	public abstract class ManagedAdsPlugin : global::Java.Lang.Object {

		/// <summary>
		/// Zero until the first read of class_ref. JNIEnv.FindClass then fills it through the ref
		/// argument, and later reads return the stored handle without another lookup.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ooyala/android/plugin/ManagedAdsPlugin", ref java_class_handle);
			}
		}

		/// <summary>
		/// Pairs this managed type with its Java class. The invoker overrides only ThresholdType,
		/// so both types report the same class reference here.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ManagedAdsPlugin); }
		}

		/// <summary>
		/// Wraps a Java instance that already exists. The transfer value tells the base whether to
		/// take over the given JNI reference or leave it with the caller.
		/// </summary>
		protected ManagedAdsPlugin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.plugin']/class[@name='ManagedAdsPlugin']/method[@name='getPlayerInterface' and count(parameter)=0]"
		public abstract unsafe global::Com.Ooyala.Android.Player.IPlayerInterface PlayerInterface {
			[Register ("getPlayerInterface", "()Lcom/ooyala/android/player/PlayerInterface;", "")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.plugin']/class[@name='ManagedAdsPlugin']/method[@name='destroy' and count(parameter)=0]"
		[Register ("destroy", "()V", "")]
		public abstract void Destroy ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.plugin']/class[@name='ManagedAdsPlugin']/method[@name='reset' and count(parameter)=0]"
		[Register ("reset", "()V", "")]
		public abstract void Reset ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.plugin']/class[@name='ManagedAdsPlugin']/method[@name='resume' and count(parameter)=0]"
		[Register ("resume", "()V", "")]
		public abstract void Resume ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.plugin']/class[@name='ManagedAdsPlugin']/method[@name='suspend' and count(parameter)=0]"
		[Register ("suspend", "()V", "")]
		public abstract void Suspend ();

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.ooyala.android.plugin']/class[@name='ManagedAdsPlugin']"
	[global::Android.Runtime.Register ("com/ooyala/android/plugin/ManagedAdsPlugin", DoNotGenerateAcw=true)]
	internal class ManagedAdsPluginInvoker : global::Com.Ooyala.Android.Plugin.ManagedAdsPlugin {

		/// <summary>
		/// The runtime uses this type to wrap a Java ManagedAdsPlugin object when it needs a
		/// concrete managed type for it, giving the abstract members JNI-backed bodies.
		/// </summary>
		public ManagedAdsPluginInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		protected override global::System.Type ThresholdType {
			get { return typeof (ManagedAdsPluginInvoker); }
		}

		/// <summary>
		/// Static, so it is shared by every invoker instance, like the other id_ fields below.
		/// </summary>
		static IntPtr id_playAd_Lcom_ooyala_android_item_AdSpot_;


		static IntPtr id_getPlayerInterface;
		public unsafe override global::Com.Ooyala.Android.Player.IPlayerInterface PlayerInterface {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.plugin']/class[@name='ManagedAdsPlugin']/method[@name='getPlayerInterface' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPlayerInterface", "()Lcom/ooyala/android/player/PlayerInterface;", "GetGetPlayerInterfaceHandler")]
			get {
				// Zero means the ID has not been resolved yet. The first call looks it up against
				// class_ref, and every later call on any instance reuses it.
				if (id_getPlayerInterface == IntPtr.Zero)
					id_getPlayerInterface = JNIEnv.GetMethodID (class_ref, "getPlayerInterface", "()Lcom/ooyala/android/player/PlayerInterface;");
				try {
					// The Java call returns a local reference. TransferLocalRef lets GetObject
					// take ownership of it while producing the IPlayerInterface wrapper, so it is
					// not left behind in the JNI frame.
					return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Player.IPlayerInterface> (JNIEnv.CallObjectMethod  (Handle, id_getPlayerInterface), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_destroy;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.plugin']/class[@name='ManagedAdsPlugin']/method[@name='destroy' and count(parameter)=0]"
		[global::Android.Runtime.Register ("destroy", "()V", "GetDestroyHandler")]
		public unsafe override void Destroy ()
		{
			if (id_destroy == IntPtr.Zero)
				id_destroy = JNIEnv.GetMethodID (class_ref, "destroy", "()V");
			try {
				// CallVoidMethod dispatches virtually, so a Java subclass's override of destroy is
				// the code that runs.
				JNIEnv.CallVoidMethod  (Handle, id_destroy);
			} finally {
			}
		}

		static IntPtr id_reset;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.plugin']/class[@name='ManagedAdsPlugin']/method[@name='reset' and count(parameter)=0]"
		[global::Android.Runtime.Register ("reset", "()V", "GetResetHandler")]
		public unsafe override void Reset ()
		{
			if (id_reset == IntPtr.Zero)
				id_reset = JNIEnv.GetMethodID (class_ref, "reset", "()V");
			try {
				// Same lazy ID lookup and virtual call as Destroy, here for the Java reset method
				// with no arguments.
				JNIEnv.CallVoidMethod  (Handle, id_reset);
			} finally {
			}
		}

		static IntPtr id_resume;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.plugin']/class[@name='ManagedAdsPlugin']/method[@name='resume' and count(parameter)=0]"
		[global::Android.Runtime.Register ("resume", "()V", "GetResumeHandler")]
		public unsafe override void Resume ()
		{
			if (id_resume == IntPtr.Zero)
				id_resume = JNIEnv.GetMethodID (class_ref, "resume", "()V");
			try {
				// Forwards to the Java resume()V method. The overload taking a player state has
				// only its ID field declared and is not called here.
				JNIEnv.CallVoidMethod  (Handle, id_resume);
			} finally {
			}
		}

		static IntPtr id_resume_ILcom_ooyala_android_OoyalaPlayer_State_;

		static IntPtr id_suspend;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.plugin']/class[@name='ManagedAdsPlugin']/method[@name='suspend' and count(parameter)=0]"
		[global::Android.Runtime.Register ("suspend", "()V", "GetSuspendHandler")]
		public unsafe override void Suspend ()
		{
			if (id_suspend == IntPtr.Zero)
				id_suspend = JNIEnv.GetMethodID (class_ref, "suspend", "()V");
			try {
				// Forwards to Java suspend()V on the wrapped object in the same way as the other
				// invoker methods.
				JNIEnv.CallVoidMethod  (Handle, id_suspend);
			} finally {
			}
		}
	}
}
