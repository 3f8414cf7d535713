/*
 * Lets managed code drive a Java AbstractDefaultOoyalaPlayerControls object it only holds a handle
 * to. The handle-and-ownership constructor binds the existing Java instance, and each override
 * forwards to the same-named Java method through JNI, looking up the method ID on first use and
 * caching it in a static field.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android.UI {
	[global::Android.Runtime.RegisterAttribute ("com/ooyala/android/ui/AbstractDefaultOoyalaPlayerControls", DoNotGenerateAcw = true)]
	internal class AbstractDefaultOoyalaPlayerControlsInvoker : global::Com.Ooyala.Android.UI.AbstractDefaultOoyalaPlayerControls {

		public AbstractDefaultOoyalaPlayerControlsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AbstractDefaultOoyalaPlayerControlsInvoker); }
		}

		static IntPtr id_setupControls;
		[global::Android.Runtime.RegisterAttribute ("setupControls", "()V", "GetSetupControlsHandler")]
		protected override void SetupControls ()
		{
			// A zero ID means the lookup has not run yet, so later calls skip GetMethodID.
			if (id_setupControls == IntPtr.Zero)
				id_setupControls = JNIEnv.GetMethodID (class_ref, "setupControls", "()V");
			try {
				// CallVoidMethod dispatches virtually, so the concrete Java subclass's
				// setupControls runs.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setupControls);
			} finally {
			}
		}

		static IntPtr id_updateButtonStates;
		[global::Android.Runtime.RegisterAttribute ("updateButtonStates", "()V", "GetUpdateButtonStatesHandler")]
		protected override void UpdateButtonStates ()
		{
			// Same lazy lookup as setupControls, with a separate static cache for
			// updateButtonStates.
			if (id_updateButtonStates == IntPtr.Zero)
				id_updateButtonStates = JNIEnv.GetMethodID (class_ref, "updateButtonStates", "()V");
			try {
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_updateButtonStates);
			} finally {
			}
		}

		static IntPtr id_setFullscreenButtonShowing_Z;

		static IntPtr id_update_Ljava_util_Observable_Ljava_lang_Object_;
	}
}
