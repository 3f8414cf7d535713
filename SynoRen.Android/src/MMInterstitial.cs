/*
 * Exposes a Java com/synoren/android/MMInterstitial object to managed code by forwarding each
 * property and method to the Java method of the same name through JNI on the object's Handle. The
 * Java class reference is found through class_ref and cached in java_class_handle. Each method ID
 * is looked up on first use and kept in a static field, so later calls skip the lookup. The class
 * is sealed and no member checks ThresholdType, so every call goes virtually to the Java object.
 * Strings, listeners and requests are converted between Java references and managed wrappers on
 * each call, and the nested MMInterstitialAdImpl only wraps an existing Java instance of the inner
 * class.
 */
using System;
using Android.Runtime;

namespace SynoRen.Android
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.synoren.android']/class[@name='MMInterstitial']"
	[global::Android.Runtime.Register ("com/synoren/android/MMInterstitial", DoNotGenerateAcw=true)]
	public sealed class MMInterstitial : global::Java.Lang.Object, global::SynoRen.Android.IMMAd {

		/// <summary>
		/// Global class reference that JNIEnv.FindClass fills on the first read of class_ref and
		/// reuses afterwards; it stays IntPtr.Zero until then.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/synoren/android/MMInterstitial", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// which managed type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MMInterstitial); }
		}

		/// <summary>
		/// Only wraps an existing Java object; transfer says whether this wrapper takes over the
		/// given reference or leaves it with the caller. There is no public constructor, so managed
		/// code gets instances back from Java calls.
		/// </summary>
		internal MMInterstitial (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Landroid_content_Context_;

		static IntPtr id_getApid;
		/// <summary>
		/// Each access crosses into Java; nothing is cached on the managed side, so a value set
		/// from Java code is seen on the next read.
		/// </summary>
		public  string Apid {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='MMInterstitial']/method[@name='getApid' and count(parameter)=0]"
			[Register ("getApid", "()Ljava/lang/String;", "GetGetApidHandler")]
			get {
				// IntPtr.Zero means the method ID has not been resolved yet; after the first call
				// the cached ID is reused against class_ref.
				if (id_getApid == IntPtr.Zero)
					id_getApid = JNIEnv.GetMethodID (class_ref, "getApid", "()Ljava/lang/String;");
				try {
					// TransferLocalRef lets GetString release the local reference returned by the
					// Java call once the text is copied, so repeated reads do not fill the JNI
					// local reference table.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getApid), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setApid", "(Ljava/lang/String;)V", "")]
			set {
				if (id_setApid_Ljava_lang_String_ == IntPtr.Zero)
					id_setApid_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setApid", "(Ljava/lang/String;)V");
				// The Java string made here is a local reference owned by this setter; the finally
				// block deletes it even when the Java call throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (native_value);
					JNIEnv.CallVoidMethod  (Handle, id_setApid_Ljava_lang_String_, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr id_setApid_Ljava_lang_String_;

		static IntPtr id_getIgnoresDensityScaling;
		public bool IgnoresDensityScaling {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='MMInterstitial']/method[@name='getIgnoresDensityScaling' and count(parameter)=0]"
			[Register ("getIgnoresDensityScaling", "()Z", "GetGetIgnoresDensityScalingHandler")]
			get {
				if (id_getIgnoresDensityScaling == IntPtr.Zero)
					id_getIgnoresDensityScaling = JNIEnv.GetMethodID (class_ref, "getIgnoresDensityScaling", "()Z");
				try {
					return JNIEnv.CallBooleanMethod  (Handle, id_getIgnoresDensityScaling);
				} finally {
				}
			}
			[Register ("setIgnoresDensityScaling", "(Z)V", "")]
			set {
				if (id_setIgnoresDensityScaling_Z == IntPtr.Zero)
					id_setIgnoresDensityScaling_Z = JNIEnv.GetMethodID (class_ref, "setIgnoresDensityScaling", "(Z)V");
				try {
					JValue[] __args = new JValue [1];
					// A bool goes straight into the JValue, so no Java object is created and
					// nothing needs releasing afterwards.
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setIgnoresDensityScaling_Z, __args);
				} finally {
				}
			}
		}

		static IntPtr id_setIgnoresDensityScaling_Z;

		static IntPtr id_isAdAvailable;
		/// <summary>
		/// Read-only: only the Java isAdAvailable method is bound, with no setter.
		/// </summary>
		public bool IsAdAvailable {
			[Register ("isAdAvailable", "()Z", "GetIsAdAvailableHandler")]
			get {
				if (id_isAdAvailable == IntPtr.Zero)
					id_isAdAvailable = JNIEnv.GetMethodID (class_ref, "isAdAvailable", "()Z");
				try {
					return JNIEnv.CallBooleanMethod  (Handle, id_isAdAvailable);
				} finally {
				}
			}
		}

		static IntPtr id_getListener;
		public  global::SynoRen.Android.IRequestListener Listener {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='MMInterstitial']/method[@name='getListener' and count(parameter)=0]"
			[Register ("getListener", "()Lcom/synoren/android/RequestListener;", "GetGetListenerHandler")]
			get {
				if (id_getListener == IntPtr.Zero)
					id_getListener = JNIEnv.GetMethodID (class_ref, "getListener", "()Lcom/synoren/android/RequestListener;");
				try {
					// GetObject maps the returned reference to a managed IRequestListener and
					// takes over the local reference through TransferLocalRef.
					return global::Java.Lang.Object.GetObject<global::SynoRen.Android.IRequestListener> (JNIEnv.CallObjectMethod (Handle, id_getListener), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setListener", "(Lcom/synoren/android/RequestListener;)V", "")]
			set {
				if (id_setListener_Lcom_synoren_android_RequestListener_ == IntPtr.Zero)
					id_setListener_Lcom_synoren_android_RequestListener_ = JNIEnv.GetMethodID (class_ref, "setListener", "(Lcom/synoren/android/RequestListener;)V");
				try {
					JValue[] __args = new JValue [1];
					// Unlike the Apid setter, no string is converted here, so the finally block
					// has nothing to release.
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setListener_Lcom_synoren_android_RequestListener_, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Builds a new IRequestListenerImplementor bound to this instance each time it is called.
		/// </summary>
		private IRequestListenerImplementor __CreateIRequestListenerImplementor ()
		{
			return new IRequestListenerImplementor (this);
		}

		static IntPtr id_setListener_Lcom_synoren_android_RequestListener_;

		static IntPtr id_getMMRequest;
		public  global::SynoRen.Android.MMRequest MMRequest {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='MMInterstitial']/method[@name='getMMRequest' and count(parameter)=0]"
			[Register ("getMMRequest", "()Lcom/synoren/android/MMRequest;", "GetGetMMRequestHandler")]
			get {
				if (id_getMMRequest == IntPtr.Zero)
					id_getMMRequest = JNIEnv.GetMethodID (class_ref, "getMMRequest", "()Lcom/synoren/android/MMRequest;");
				try {
					// The returned local reference is handed to GetObject, which wraps it as a
					// managed MMRequest and takes ownership of it.
					return global::Java.Lang.Object.GetObject<global::SynoRen.Android.MMRequest> (JNIEnv.CallObjectMethod (Handle, id_getMMRequest), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setMMRequest", "(Lcom/synoren/android/MMRequest;)V", "")]
			set {
				if (id_setMMRequest_Lcom_synoren_android_MMRequest_ == IntPtr.Zero)
					id_setMMRequest_Lcom_synoren_android_MMRequest_ = JNIEnv.GetMethodID (class_ref, "setMMRequest", "(Lcom/synoren/android/MMRequest;)V");
				try {
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setMMRequest_Lcom_synoren_android_MMRequest_, __args);
				} finally {
				}
			}
		}

		static IntPtr id_setMMRequest_Lcom_synoren_android_MMRequest_;

		static IntPtr id_display;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='MMInterstitial']/method[@name='display' and count(parameter)=0]"
		[Register ("display", "()Z", "")]
		public bool Display ()
		{
			if (id_display == IntPtr.Zero)
				id_display = JNIEnv.GetMethodID (class_ref, "display", "()Z");
			try {

				// Returns the Java method's boolean result unchanged.
				return JNIEnv.CallBooleanMethod  (Handle, id_display);
			} finally {
			}
		}

		static IntPtr id_display_Z;

		static IntPtr id_fetch;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='MMInterstitial']/method[@name='fetch' and count(parameter)=0]"
		[Register ("fetch", "()V", "")]
		public void Fetch ()
		{
			if (id_fetch == IntPtr.Zero)
				id_fetch = JNIEnv.GetMethodID (class_ref, "fetch", "()V");
			try {
				// Calls the Java fetch overload that takes no arguments.
				JNIEnv.CallVoidMethod  (Handle, id_fetch);
			} finally {
			}
		}

		static IntPtr id_fetch_Lcom_synoren_android_MMRequest_;

		static IntPtr id_fetch_Lcom_synoren_android_MMRequest_Lcom_synoren_android_RequestListener_;

		// Metadata.xml XPath class reference: path="/api/package[@name='com.synoren.android']/class[@name='MMInterstitial$MMInterstitialAdImpl']"
		[global::Android.Runtime.Register ("com/synoren/android/MMInterstitial$MMInterstitialAdImpl", DoNotGenerateAcw=true)]
		public class MMInterstitialAdImpl : global::SynoRen.Android.MMAdImpl {

			/// <summary>
			/// new hides the outer class's java_class_handle and class_ref, so the inner class
			/// caches its own class reference, named with $ as Java names nested classes.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/synoren/android/MMInterstitial$MMInterstitialAdImpl", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (MMInterstitialAdImpl); }
			}

			/// <summary>
			/// Protected, so instances come only from wrapping existing Java references or from
			/// managed subclasses.
			/// </summary>
			protected MMInterstitialAdImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_ctor_Lcom_synoren_android_MMInterstitial_Landroid_content_Context_;
		}
	}
}
