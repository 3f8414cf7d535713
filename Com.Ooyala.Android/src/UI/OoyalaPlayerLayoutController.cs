/*
 * Wraps the concrete Java layout controller. Java can call back into managed code through one
 * bridge: a lazily built delegate routes doFullscreenChange from Java to the managed virtual
 * DoFullscreenChange, so overrides in managed subclasses take effect. One public constructor
 * builds a new Java controller from a layout, a string and a PlayerDomain. The string is converted
 * to a JNI local reference and freed after the call.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android.UI {
	[global::Android.Runtime.RegisterAttribute ("com/ooyala/android/ui/OoyalaPlayerLayoutController", DoNotGenerateAcw=true)]
	public partial class OoyalaPlayerLayoutController : global::Com.Ooyala.Android.UI.AbstractOoyalaPlayerLayoutController {
		/// <summary>
		/// Hidden with new so this class keeps its own class reference. ThresholdClass and the
		/// constructor then resolve against this class, not the abstract base.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ooyala/android/ui/OoyalaPlayerLayoutController", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (OoyalaPlayerLayoutController); }
		}

		protected OoyalaPlayerLayoutController (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

	/// <summary>
	/// Each field caches a JNI constructor ID for the signature spelled in its name; zero means not
	/// yet looked up. The constructor below fills only the layout, string and PlayerDomain one.
	/// </summary>
	static IntPtr id_ctor_Lcom_ooyala_android_OoyalaPlayerLayout_Ljava_lang_String_Lcom_ooyala_android_PlayerDomain_Lcom_ooyala_android_ui_AbstractOoyalaPlayerLayoutController_DefaultControlStyle_;
	static IntPtr id_ctor_Lcom_ooyala_android_OoyalaPlayerLayout_Ljava_lang_String_Lcom_ooyala_android_PlayerDomain_Lcom_ooyala_android_ui_AbstractOoyalaPlayerLayoutController_DefaultControlStyle_Lcom_ooyala_android_EmbedTokenGenerator_;
	static IntPtr id_ctor_Lcom_ooyala_android_OoyalaPlayerLayout_Ljava_lang_String_Lcom_ooyala_android_PlayerDomain_Lcom_ooyala_android_ui_AbstractOoyalaPlayerLayoutController_DefaultControlStyle_Lcom_ooyala_android_EmbedTokenGenerator_Lcom_ooyala_android_configuration_Options_;
	static IntPtr id_ctor_Lcom_ooyala_android_OoyalaPlayerLayout_Lcom_ooyala_android_OoyalaPlayer_Lcom_ooyala_android_ui_AbstractOoyalaPlayerLayoutController_DefaultControlStyle_;
	static IntPtr id_ctor_Lcom_ooyala_android_OoyalaPlayerLayout_Ljava_lang_String_Lcom_ooyala_android_PlayerDomain_;
	static IntPtr id_ctor_Lcom_ooyala_android_OoyalaPlayerLayout_Ljava_lang_String_Lcom_ooyala_android_PlayerDomain_Lcom_ooyala_android_configuration_Options_;
	static IntPtr id_ctor_Lcom_ooyala_android_OoyalaPlayerLayout_Ljava_lang_String_Lcom_ooyala_android_PlayerDomain_Lcom_ooyala_android_EmbedTokenGenerator_;
	static IntPtr id_ctor_Lcom_ooyala_android_OoyalaPlayerLayout_Lcom_ooyala_android_OoyalaPlayer_;
#pragma warning restore 649

		/// <summary>
		/// Holds the Java-to-managed delegate for doFullscreenChange once created. Later handler
		/// requests return the same instance instead of wrapping n_DoFullscreenChange_Z again.
		/// </summary>
		static Delegate cb_doFullscreenChange_Z;
#pragma warning disable 0169
		static Delegate GetDoFullscreenChange_ZHandler ()
		{
			if (cb_doFullscreenChange_Z == null)
				cb_doFullscreenChange_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_DoFullscreenChange_Z);
			return cb_doFullscreenChange_Z;
		}

		/// <summary>
		/// native__this is a reference Java still owns, so DoNotTransfer keeps the wrapper from
		/// deleting it. Calling the virtual method lets a managed override handle the event.
		/// </summary>
		static void n_DoFullscreenChange_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Ooyala.Android.UI.OoyalaPlayerLayoutController __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.UI.OoyalaPlayerLayoutController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DoFullscreenChange (p0);
		}
#pragma warning restore 0169

		static IntPtr id_doFullscreenChange_Z;


		[global::Android.Runtime.RegisterAttribute (".ctor", "(Lcom/ooyala/android/OoyalaPlayerLayout;Ljava/lang/String;Lcom/ooyala/android/PlayerDomain;)V", "")]
		public unsafe OoyalaPlayerLayoutController (global::Com.Ooyala.Android.OoyalaPlayerLayout p0, string p1, global::Com.Ooyala.Android.PlayerDomain p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the runtime has already attached a handle while wrapping an
			// existing Java object.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [3];
				// The layout and the PlayerDomain go in as their existing Java handles. Only the
				// string needs a fresh local reference, which the finally block deletes.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				// A managed subclass must instantiate its own Java class, so it is created by
				// managed type and signature; this exact type uses the cached constructor ID
				// below.
				if (GetType () != typeof (OoyalaPlayerLayoutController)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Lcom/ooyala/android/OoyalaPlayerLayout;Ljava/lang/String;Lcom/ooyala/android/PlayerDomain;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/ooyala/android/OoyalaPlayerLayout;Ljava/lang/String;Lcom/ooyala/android/PlayerDomain;)V", __args);
					return;
				}

				if (id_ctor_Lcom_ooyala_android_OoyalaPlayerLayout_Ljava_lang_String_Lcom_ooyala_android_PlayerDomain_ == IntPtr.Zero)
					id_ctor_Lcom_ooyala_android_OoyalaPlayerLayout_Ljava_lang_String_Lcom_ooyala_android_PlayerDomain_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/ooyala/android/OoyalaPlayerLayout;Ljava/lang/String;Lcom/ooyala/android/PlayerDomain;)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_ooyala_android_OoyalaPlayerLayout_Ljava_lang_String_Lcom_ooyala_android_PlayerDomain_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_ooyala_android_OoyalaPlayerLayout_Ljava_lang_String_Lcom_ooyala_android_PlayerDomain_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
	}
}
