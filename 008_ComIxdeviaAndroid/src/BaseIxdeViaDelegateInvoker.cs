using System;
using Android.Runtime;

namespace Com.Ixdevia.Android {
	[global::Android.Runtime.RegisterAttribute ("com/ixdevia/android/BaseIxdeViaDelegate", DoNotGenerateAcw=true)]
	internal class BaseIxdeViaDelegateInvoker : Com.Ixdevia.Android.BaseIxdeViaDelegate {
		/// <summary>
		/// Method IDs are resolved against class_ref on first use and then kept in these static
		/// fields.
		/// </summary>
		static IntPtr id_getAPIKey;
		static IntPtr id_getZoneID;
		static IntPtr id_tickError_Ljava_lang_String_Ljava_lang_String_Lcom_ixdevia_android_IxdeViaException_;
		static IntPtr id_tickFailed_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_tickSucceeded_Ljava_lang_String_Ljava_lang_String_;

		public BaseIxdeViaDelegateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		protected override Type ThresholdType {
			get { return typeof (BaseIxdeViaDelegateInvoker); }
		}


		public override string APIKey {
			[global::Android.Runtime.RegisterAttribute ("getAPIKey", "()Ljava/lang/String;", "GetGetAPIKeyHandler")]
			get {
				if (id_getAPIKey == IntPtr.Zero)
					id_getAPIKey = JNIEnv.GetMethodID (class_ref, "getAPIKey", "()Ljava/lang/String;");
				try {
					// TransferLocalRef releases the local reference returned by the call once it
					// has been turned into a string.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAPIKey), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public override string ZoneID {
			[global::Android.Runtime.RegisterAttribute ("getZoneID", "()Ljava/lang/String;", "GetGetZoneIDHandler")]
			get {
				if (id_getZoneID == IntPtr.Zero)
					id_getZoneID = JNIEnv.GetMethodID (class_ref, "getZoneID", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getZoneID), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
