/*
 * Binds a Java class and two of its nested classes through JNI, so C# can call their Java methods
 * and Java can call back into C# overrides. Managed calls look up a Java method or field ID, cache
 * it in a static field, then invoke it on the object's Handle. Java-to-managed callbacks enter
 * through a static n_ method, which finds the managed peer and forwards to the public virtual
 * member. SingletonHolder.Instance reads a static Java field holding a SpeechKitHolder, whose
 * SpeechKit property and Release method reach the Java getter, setter and release method. The
 * outer class also implements MediaPlayer.IOnCompletionListener and relays integer updates through
 * OnUpdate.
 */
using System;
using Android.Runtime;

namespace SynoRen.Android
{
	[global::Android.Runtime.RegisterAttribute ("com/synoren/android/BridgeMMSpeechkit", DoNotGenerateAcw=true)]
	public partial class BridgeMMSpeechkit : MMJSObject, global::Android.Media.MediaPlayer.IOnCompletionListener {
		/// <summary>
		/// FindClass fills this on first use and returns the cached reference afterwards; "new"
		/// hides the base field so this type keeps its own Java class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/synoren/android/BridgeMMSpeechkit", ref java_class_handle);
			}
		}

		/// <summary>
		/// When GetType() equals ThresholdType, calls dispatch virtually in Java. Otherwise the
		/// object is a managed subclass, and calls go nonvirtually to the implementation in
		/// ThresholdClass, so a C# override that calls base is not routed back into itself through
		/// Java.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BridgeMMSpeechkit); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes ownership of the
		/// JNI reference.
		/// </summary>
		protected BridgeMMSpeechkit (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Created once on first request and then reused for every later callback.
		/// </summary>
		static Delegate cb_onCompletion_Landroid_media_MediaPlayer_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on OnCompletion names this method, and the runtime calls it by
		/// that name to get the native callback when a managed subclass overrides onCompletion.
		/// </summary>
		static Delegate GetOnCompletion_Landroid_media_MediaPlayer_Handler ()
		{
			if (cb_onCompletion_Landroid_media_MediaPlayer_ == null)
				cb_onCompletion_Landroid_media_MediaPlayer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCompletion_Landroid_media_MediaPlayer_);
			return cb_onCompletion_Landroid_media_MediaPlayer_;
		}
	
		/// <summary>
		/// DoNotTransfer is used because both JNI references belong to the Java caller. The call to
		/// OnCompletion is virtual, so a managed override runs in place of the Java forwarding.
		/// </summary>
		static void n_OnCompletion_Landroid_media_MediaPlayer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			BridgeMMSpeechkit __this = global::Java.Lang.Object.GetObject<BridgeMMSpeechkit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Media.MediaPlayer p0 = global::Java.Lang.Object.GetObject<global::Android.Media.MediaPlayer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCompletion (p0);
		}
#pragma warning restore 0169

		static Delegate cb_onUpdate_I;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern as the completion handler, for onUpdate(int).
		/// </summary>
		static Delegate GetOnUpdate_IHandler ()
		{
			if (cb_onUpdate_I == null)
				cb_onUpdate_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnUpdate_I);
			return cb_onUpdate_I;
		}
	
		/// <summary>
		/// The int arrives by value, so only the peer needs resolving before the virtual OnUpdate
		/// runs.
		/// </summary>
		static void n_OnUpdate_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			BridgeMMSpeechkit __this = global::Java.Lang.Object.GetObject<BridgeMMSpeechkit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnUpdate (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// IntPtr.Zero means the ID has not been looked up yet; each is filled on the first call of
		/// its method.
		/// </summary>
		static IntPtr id_onCompletion_Landroid_media_MediaPlayer_;
		static IntPtr id_onUpdate_I;

		[global::Android.Runtime.RegisterAttribute ("com/synoren/android/BridgeMMSpeechkit$SingletonHolder", DoNotGenerateAcw=true)]
		public class SingletonHolder : global::Java.Lang.Object {
			internal static new IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/synoren/android/BridgeMMSpeechkit$SingletonHolder", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (BridgeMMSpeechkit.SingletonHolder); }
			}

			protected SingletonHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached after the first read; the field value itself is fetched again on every
			/// access, so changes made on the Java side are seen.
			/// </summary>
			static IntPtr INSTANCE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.synoren.android']/class[@name='BridgeMMSpeechkit.SingletonHolder']/field[@name='INSTANCE' and count(parameter)=0]"
			[Register ("INSTANCE")]
			public static BridgeMMSpeechkit.SpeechKitHolder Instance {
				get {
					if (INSTANCE_jfieldId == IntPtr.Zero)
						INSTANCE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INSTANCE", "Lcom/synoren/android/BridgeMMSpeechkit$SpeechKitHolder;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INSTANCE_jfieldId);
					// TransferLocalRef lets the wrapper take over the local reference returned by
					// GetStaticObjectField, so it is not leaked.
					return global::Java.Lang.Object.GetObject<BridgeMMSpeechkit.SpeechKitHolder> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
		}

		[global::Android.Runtime.RegisterAttribute ("com/synoren/android/BridgeMMSpeechkit$SpeechKitHolder", DoNotGenerateAcw=true)]
		public partial class SpeechKitHolder : global::Java.Lang.Object {
			internal static new IntPtr java_class_handle;

			static IntPtr id_getSpeechKit;
			static IntPtr id_setSpeechKit_Lcom_synoren_android_NVASpeechKit_;
			static IntPtr id_release;

			static Delegate cb_getSpeechKit;
#pragma warning disable 0169
			/// <summary>
			/// Referenced by name from the Register attribute on the SpeechKit getter.
			/// </summary>
			static Delegate GetGetSpeechKitHandler ()
			{
				if (cb_getSpeechKit == null)
					cb_getSpeechKit = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSpeechKit);
				return cb_getSpeechKit;
			}
	
			static IntPtr n_GetSpeechKit (IntPtr jnienv, IntPtr native__this)
			{
				BridgeMMSpeechkit.SpeechKitHolder __this = global::Java.Lang.Object.GetObject<BridgeMMSpeechkit.SpeechKitHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// ToLocalJniHandle gives the Java caller its own local reference to the returned
				// object.
				return JNIEnv.ToLocalJniHandle (__this.SpeechKit);
			}
#pragma warning restore 0169

			static Delegate cb_setSpeechKit_Lcom_synoren_android_NVASpeechKit_;
#pragma warning disable 0169
			static Delegate GetSetSpeechKit_Lcom_synoren_android_NVASpeechKit_Handler ()
			{
				if (cb_setSpeechKit_Lcom_synoren_android_NVASpeechKit_ == null)
					cb_setSpeechKit_Lcom_synoren_android_NVASpeechKit_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSpeechKit_Lcom_synoren_android_NVASpeechKit_);
				return cb_setSpeechKit_Lcom_synoren_android_NVASpeechKit_;
			}
	
			static void n_SetSpeechKit_Lcom_synoren_android_NVASpeechKit_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				BridgeMMSpeechkit.SpeechKitHolder __this = global::Java.Lang.Object.GetObject<BridgeMMSpeechkit.SpeechKitHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				NVASpeechKit p0 = global::Java.Lang.Object.GetObject<NVASpeechKit> (native_p0, JniHandleOwnership.DoNotTransfer);
				// Goes through the virtual setter, so without an override the value travels
				// straight back to Java setSpeechKit.
				__this.SpeechKit = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='BridgeMMSpeechkit.SpeechKitHolder']/method[@name='getSpeechKit' and count(parameter)=0]"
			public virtual NVASpeechKit SpeechKit {
				[Register ("getSpeechKit", "()Lcom/synoren/android/NVASpeechKit;", "GetGetSpeechKitHandler")]
				get {
					if (id_getSpeechKit == IntPtr.Zero)
						id_getSpeechKit = JNIEnv.GetMethodID (class_ref, "getSpeechKit", "()Lcom/synoren/android/NVASpeechKit;");
					try {

						// The nonvirtual branch looks up the method ID on every call instead of
						// using the cached one.
						if (GetType () == ThresholdType)
							return global::Java.Lang.Object.GetObject<NVASpeechKit> (JNIEnv.CallObjectMethod (Handle, id_getSpeechKit), JniHandleOwnership.TransferLocalRef);
						else
							return global::Java.Lang.Object.GetObject<NVASpeechKit> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSpeechKit", "()Lcom/synoren/android/NVASpeechKit;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				[Register ("setSpeechKit", "(Lcom/synoren/android/NVASpeechKit;)V", "GetSetSpeechKit_Lcom_synoren_android_NVASpeechKit_Handler")]
				set {
					if (id_setSpeechKit_Lcom_synoren_android_NVASpeechKit_ == IntPtr.Zero)
						id_setSpeechKit_Lcom_synoren_android_NVASpeechKit_ = JNIEnv.GetMethodID (class_ref, "setSpeechKit", "(Lcom/synoren/android/NVASpeechKit;)V");
					try {
						// One-element argument array matching the single parameter in the JNI
						// signature.
						JValue[] __args = new JValue [1];
						__args [0] = new JValue (value);
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod  (Handle, id_setSpeechKit_Lcom_synoren_android_NVASpeechKit_, __args);
						else
							JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSpeechKit", "(Lcom/synoren/android/NVASpeechKit;)V"), __args);
					} finally {
					}
				}
			}

			static Delegate cb_release;
#pragma warning disable 0169
			static Delegate GetReleaseHandler ()
			{
				if (cb_release == null)
					cb_release = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Release);
				return cb_release;
			}

			/// <summary>
			/// Native entry for release; the bool result is handed back to Java as its boolean
			/// return.
			/// </summary>
			static bool n_Release (IntPtr jnienv, IntPtr native__this)
			{
				BridgeMMSpeechkit.SpeechKitHolder __this = global::Java.Lang.Object.GetObject<BridgeMMSpeechkit.SpeechKitHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Release ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='BridgeMMSpeechkit.SpeechKitHolder']/method[@name='release' and count(parameter)=0]"
			[Register ("release", "()Z", "GetReleaseHandler")]
			public virtual unsafe bool Release ()
			{
				if (id_release == IntPtr.Zero)
					id_release = JNIEnv.GetMethodID (class_ref, "release", "()Z");
				try {

					// The Java method has signature ()Z, so its boolean result is returned as it
					// is.
					if (GetType () == ThresholdType)
						return (bool) JNIEnv.CallBooleanMethod  (Handle, id_release);
					else
						return (bool) JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "release", "()Z"));
				} finally {
				}
			}

			protected SpeechKitHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/synoren/android/BridgeMMSpeechkit$SpeechKitHolder", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (BridgeMMSpeechkit.SpeechKitHolder); }
			}

		}


		/// <summary>
		/// Fulfils MediaPlayer.IOnCompletionListener; a C# call forwards to the Java onCompletion
		/// of this object.
		/// </summary>
		[Register ("onCompletion", "(Landroid/media/MediaPlayer;)V", "GetOnCompletion_Landroid_media_MediaPlayer_Handler")]
		public virtual unsafe void OnCompletion (global::Android.Media.MediaPlayer p0)
		{
			if (id_onCompletion_Landroid_media_MediaPlayer_ == IntPtr.Zero)
				id_onCompletion_Landroid_media_MediaPlayer_ = JNIEnv.GetMethodID (class_ref, "onCompletion", "(Landroid/media/MediaPlayer;)V");
			try {
				// stackalloc keeps the argument on the stack, which is why the method is unsafe;
				// the buffer is valid only for this call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onCompletion_Landroid_media_MediaPlayer_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onCompletion", "(Landroid/media/MediaPlayer;)V"), __args);
			} finally {
			}
		}

		[Register ("onUpdate", "(I)V", "GetOnUpdate_IHandler")]
		public virtual unsafe void OnUpdate (int p0)
		{
			// Cached like the other IDs; "(I)V" means one int parameter and no return value.
			if (id_onUpdate_I == IntPtr.Zero)
				id_onUpdate_I = JNIEnv.GetMethodID (class_ref, "onUpdate", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onUpdate_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onUpdate", "(I)V"), __args);
			} finally {
			}
		}
	}
}
