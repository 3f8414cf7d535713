/*
 * Lets managed code call a Java object of class com/ixdevia/android/BaseIxdeViaDelegate through
 * the managed BaseIxdeViaDelegate type, forwarding the APIKey and ZoneID getters and the three
 * tick methods over JNI. Each forwarding member resolves its Java method ID on first use against
 * the inherited class_ref, caches it in a static field, then invokes it on Handle. String
 * arguments become Java local references before the call and are released in a finally block,
 * while returned Java strings are copied by GetString, which also frees their local reference.
 */
using System;
using Android.Runtime;

namespace Com.Ixdevia.Android {
	/// <summary>
	/// DoNotGenerateAcw keeps the build from emitting a Java wrapper class, because this type maps
	/// onto the existing Java class named here.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/ixdevia/android/BaseIxdeViaDelegate", DoNotGenerateAcw=true)]
	internal class BaseIxdeViaDelegateInvoker : Com.Ixdevia.Android.BaseIxdeViaDelegate {
		/// <summary>
		/// Method IDs are static, so each lookup happens once and every instance reuses it;
		/// IntPtr.Zero means not yet resolved.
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
			// The connector name GetGetAPIKeyHandler matches the handler getter defined in
			// IIxdeViaDelegateInvoker.
			[global::Android.Runtime.RegisterAttribute ("getAPIKey", "()Ljava/lang/String;", "GetGetAPIKeyHandler")]
			get {
				if (id_getAPIKey == IntPtr.Zero)
					id_getAPIKey = JNIEnv.GetMethodID (class_ref, "getAPIKey", "()Ljava/lang/String;");
				try {
					// TransferLocalRef lets GetString free the local reference returned by
					// CallObjectMethod after copying the text, so repeated reads do not pile up
					// references.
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

		[global::Android.Runtime.RegisterAttribute ("tickError", "(Ljava/lang/String;Ljava/lang/String;Lcom/ixdevia/android/IxdeViaException;)V", "GetTickError_Ljava_lang_String_Ljava_lang_String_Lcom_ixdevia_android_IxdeViaException_Handler")]
		public override unsafe void TickError (string p0, string p1, IxdeViaException p2)
		{
			if (id_tickError_Ljava_lang_String_Ljava_lang_String_Lcom_ixdevia_android_IxdeViaException_ == IntPtr.Zero)
				id_tickError_Ljava_lang_String_Ljava_lang_String_Lcom_ixdevia_android_IxdeViaException_ = JNIEnv.GetMethodID (class_ref, "tickError", "(Ljava/lang/String;Ljava/lang/String;Lcom/ixdevia/android/IxdeViaException;)V");
			// Both strings get fresh Java local references here; the finally block deletes them
			// even if the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Three slots match the three parameters of the tickError signature, in the same
				// order; stackalloc keeps them on the stack for just this call.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// p2 is passed as its existing Java handle, so no extra local reference is made
				// and none is deleted below.
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod  (Handle, id_tickError_Ljava_lang_String_Ljava_lang_String_Lcom_ixdevia_android_IxdeViaException_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("tickFailed", "(Ljava/lang/String;Ljava/lang/String;)V", "GetTickFailed_Ljava_lang_String_Ljava_lang_String_Handler")]
		public override unsafe void TickFailed (string p0, string p1)
		{
			if (id_tickFailed_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_tickFailed_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "tickFailed", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Two slots for the two String parameters of tickFailed; their order must follow
				// the signature.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallVoidMethod  (Handle, id_tickFailed_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("tickSucceeded", "(Ljava/lang/String;Ljava/lang/String;)V", "GetTickSucceeded_Ljava_lang_String_Ljava_lang_String_Handler")]
		public override unsafe void TickSucceeded (string p0, string p1)
		{
			if (id_tickSucceeded_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_tickSucceeded_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "tickSucceeded", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallVoidMethod  (Handle, id_tickSucceeded_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

	}
}
