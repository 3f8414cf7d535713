/*
 * Bridges C# and Java objects of com.synoren.android through two types. IMMAdInvoker wraps a Java
 * object that implements MMAd and forwards the IMMAd properties Apid, IgnoresDensityScaling,
 * Listener and MMRequest to its Java getters and setters. RequestListenerRequestListenerImpl is
 * the managed peer of the Java RequestListener$RequestListenerImpl class, and its six event
 * methods can be overridden in C#. Calls from C# look up a JNI method ID on first use and cache
 * it, pack the arguments into JValue slots, and invoke the Java method on Handle. Calls from Java
 * arrive through the static n_ methods, which turn raw JNI handles back into managed wrappers and
 * call the managed member; the Get…Handler methods build and cache the delegates bound to those n_
 * methods.
 */
using System;
using Android.Runtime;

namespace SynoRen.Android
{
	/// <summary>
	/// Maps this invoker to the Java type com/synoren/android/MMAd; DoNotGenerateAcw tells the
	/// build not to emit a Java callable wrapper, because the Java type already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/synoren/android/MMAd", DoNotGenerateAcw=true)]
	internal class IMMAdInvoker : Java.Lang.Object, IMMAd {

		/// <summary>
		/// Global JNI reference to the runtime Java class of the wrapped object. It is created in
		/// the constructor and released in Dispose, and every instance method ID below is resolved
		/// against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Delegates bound to the n_ callbacks. They are shared by all instances and created on
		/// first request by the matching Get…Handler method.
		/// </summary>
		static Delegate cb_getApid;
		static Delegate cb_setApid_Ljava_lang_String_;
		/// <summary>
		/// Method IDs are kept per instance because class_ref is the concrete Java class of this
		/// object, which can differ between instances; zero means the ID has not been looked up
		/// yet.
		/// </summary>
		IntPtr id_getApid;
		IntPtr id_setApid_Ljava_lang_String_;

		static Delegate cb_getIgnoresDensityScaling;
		static Delegate cb_setIgnoresDensityScaling_Z;
		IntPtr id_getIgnoresDensityScaling;
		IntPtr id_setIgnoresDensityScaling_Z;

		static Delegate cb_getListener;
		static Delegate cb_setListener_Lcom_synoren_android_RequestListener_;
		IntPtr id_getListener;
		IntPtr id_setListener_Lcom_synoren_android_RequestListener_;

		static Delegate cb_getMMRequest;
		static Delegate cb_setMMRequest_Lcom_synoren_android_MMRequest_;
		IntPtr id_getMMRequest;
		IntPtr id_setMMRequest_Lcom_synoren_android_MMRequest_;

		/// <summary>
		/// Validate runs before the base constructor takes the handle, so a handle whose object is
		/// not a MMAd throws here and never becomes owned by this wrapper.
		/// </summary>
		public IMMAdInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only for the current JNI
			// frame, so it is promoted to a global reference and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Returns the managed IMMAd for a JNI handle, reusing an existing wrapper where the
		/// runtime has one; transfer says whether this call takes over the handle.
		/// </summary>
		public static IMMAd GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IMMAd> (handle, transfer);
		}

		/// <summary>
		/// Checks the handle against java_class_ref, the MMAd class looked up once for the type. On
		/// success it returns the handle unchanged, so the result can be passed straight to the
		/// base constructor.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.synoren.android.MMAd"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference and zeroes the field, so a second Dispose skips the
		/// delete; after this, ThresholdClass returns zero.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and which managed
		/// type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IMMAdInvoker); }
		}

		/// <summary>
		/// Creates the delegate once and caches it. JNINativeWrapper.CreateDelegate wraps n_GetApid
		/// so that a managed exception is handled by the runtime before control returns to Java.
		/// </summary>
		static Delegate GetGetApidHandler ()
		{
			if (cb_getApid == null)
				cb_getApid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApid);
			return cb_getApid;
		}

		/// <summary>
		/// Called from Java. It resolves the managed object behind native__this without taking
		/// ownership of the caller's reference, reads Apid, and returns it as a new Java string
		/// local reference.
		/// </summary>
		static IntPtr n_GetApid (IntPtr jnienv, IntPtr native__this)
		{
			IMMAd __this = Java.Lang.Object.GetObject<IMMAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Apid);
		}

		static Delegate GetSetApid_Ljava_lang_String_Handler ()
		{
			if (cb_setApid_Ljava_lang_String_ == null)
				cb_setApid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetApid_Ljava_lang_String_);
			return cb_setApid_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the incoming Java string to a managed string, leaving the caller's reference
		/// untouched, and assigns it to Apid on the managed object.
		/// </summary>
		static void n_SetApid_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IMMAd __this = Java.Lang.Object.GetObject<IMMAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Apid = p0;
		}

		public string Apid {
			get {
				// getApid is looked up once per instance. The returned local reference goes to
				// GetString with TransferLocalRef, so it is deleted after the text is copied.
				if (id_getApid == IntPtr.Zero)
					id_getApid = JNIEnv.GetMethodID (class_ref, "getApid", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getApid), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setApid", "(Ljava/lang/String;)V", "")]
			set {
				if (id_setApid_Ljava_lang_String_ == IntPtr.Zero)
					id_setApid_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setApid", "(Ljava/lang/String;)V");
				// NewString makes a local reference for the argument, and the finally block
				// deletes it whether the Java call returns or throws.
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

		/// <summary>
		/// Same lazy delegate cache as GetGetApidHandler, for the boolean getter callback.
		/// </summary>
		static Delegate GetGetIgnoresDensityScalingHandler ()
		{
			if (cb_getIgnoresDensityScaling == null)
				cb_getIgnoresDensityScaling = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetIgnoresDensityScaling);
			return cb_getIgnoresDensityScaling;
		}

		/// <summary>
		/// JNI passes booleans by value, so the result goes back to Java without creating any
		/// reference.
		/// </summary>
		static bool n_GetIgnoresDensityScaling (IntPtr jnienv, IntPtr native__this)
		{
			IMMAd __this = Java.Lang.Object.GetObject<IMMAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IgnoresDensityScaling;
		}

		static Delegate GetSetIgnoresDensityScaling_ZHandler ()
		{
			if (cb_setIgnoresDensityScaling_Z == null)
				cb_setIgnoresDensityScaling_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetIgnoresDensityScaling_Z);
			return cb_setIgnoresDensityScaling_Z;
		}

		/// <summary>
		/// Receives the new flag from Java as a plain bool and assigns it to the managed property.
		/// </summary>
		static void n_SetIgnoresDensityScaling_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			IMMAd __this = Java.Lang.Object.GetObject<IMMAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.IgnoresDensityScaling = p0;
		}

		/// <summary>
		/// Forwards to the Java methods getIgnoresDensityScaling and setIgnoresDensityScaling,
		/// whose signatures use Z for a Java boolean.
		/// </summary>
		public bool IgnoresDensityScaling {
			get {
				if (id_getIgnoresDensityScaling == IntPtr.Zero)
					id_getIgnoresDensityScaling = JNIEnv.GetMethodID (class_ref, "getIgnoresDensityScaling", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getIgnoresDensityScaling);
			}
			[Register ("setIgnoresDensityScaling", "(Z)V", "")]
			set {
				if (id_setIgnoresDensityScaling_Z == IntPtr.Zero)
					id_setIgnoresDensityScaling_Z = JNIEnv.GetMethodID (class_ref, "setIgnoresDensityScaling", "(Z)V");
				// A boolean argument holds no JNI reference, so nothing needs releasing after the
				// call.
				try {
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setIgnoresDensityScaling_Z, __args);
				} finally {
				}
			}
		}

		static Delegate GetGetListenerHandler ()
		{
			if (cb_getListener == null)
				cb_getListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetListener);
			return cb_getListener;
		}

		/// <summary>
		/// Returns a new local JNI reference to the Java side of the managed listener, so Java
		/// receives an object it can use.
		/// </summary>
		static IntPtr n_GetListener (IntPtr jnienv, IntPtr native__this)
		{
			IMMAd __this = Java.Lang.Object.GetObject<IMMAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Listener);
		}

		static Delegate GetSetListener_Lcom_synoren_android_RequestListener_Handler ()
		{
			if (cb_setListener_Lcom_synoren_android_RequestListener_ == null)
				cb_setListener_Lcom_synoren_android_RequestListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetListener_Lcom_synoren_android_RequestListener_);
			return cb_setListener_Lcom_synoren_android_RequestListener_;
		}

		/// <summary>
		/// Wraps the incoming listener handle as IRequestListener without taking ownership and
		/// stores it on the managed object.
		/// </summary>
		static void n_SetListener_Lcom_synoren_android_RequestListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IMMAd __this = Java.Lang.Object.GetObject<IMMAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IRequestListener p0 = Java.Lang.Object.GetObject<IRequestListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Listener = p0;
		}

		/// <summary>
		/// The getter wraps the returned local reference with TransferLocalRef, so the wrapper owns
		/// it and frees it later. The setter passes the listener's Java handle in a single JValue.
		/// </summary>
		public IRequestListener Listener {
			get {
				if (id_getListener == IntPtr.Zero)
					id_getListener = JNIEnv.GetMethodID (class_ref, "getListener", "()Lcom/synoren/android/RequestListener;");
				return Java.Lang.Object.GetObject<IRequestListener> (JNIEnv.CallObjectMethod (Handle, id_getListener), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setListener", "(Lcom/synoren/android/RequestListener;)V", "")]
			set {
				if (id_setListener_Lcom_synoren_android_RequestListener_ == IntPtr.Zero)
					id_setListener_Lcom_synoren_android_RequestListener_ = JNIEnv.GetMethodID (class_ref, "setListener", "(Lcom/synoren/android/RequestListener;)V");
				try {
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setListener_Lcom_synoren_android_RequestListener_, __args);
				} finally {
				}
			}
		}

		static Delegate GetGetMMRequestHandler ()
		{
			if (cb_getMMRequest == null)
				cb_getMMRequest = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMMRequest);
			return cb_getMMRequest;
		}

		/// <summary>
		/// Mirrors n_GetListener for the MMRequest property.
		/// </summary>
		static IntPtr n_GetMMRequest (IntPtr jnienv, IntPtr native__this)
		{
			IMMAd __this = Java.Lang.Object.GetObject<IMMAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MMRequest);
		}

		static Delegate GetSetMMRequest_Lcom_synoren_android_MMRequest_Handler ()
		{
			if (cb_setMMRequest_Lcom_synoren_android_MMRequest_ == null)
				cb_setMMRequest_Lcom_synoren_android_MMRequest_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMMRequest_Lcom_synoren_android_MMRequest_);
			return cb_setMMRequest_Lcom_synoren_android_MMRequest_;
		}

		/// <summary>
		/// Mirrors n_SetListener_Lcom_synoren_android_RequestListener_, wrapping the argument as
		/// MMRequest before assigning it.
		/// </summary>
		static void n_SetMMRequest_Lcom_synoren_android_MMRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IMMAd __this = Java.Lang.Object.GetObject<IMMAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			MMRequest p0 = Java.Lang.Object.GetObject<MMRequest> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MMRequest = p0;
		}

		/// <summary>
		/// Follows the same pattern as Listener, using the MMRequest type and the Java methods
		/// getMMRequest and setMMRequest.
		/// </summary>
		public MMRequest MMRequest {
			get {
				if (id_getMMRequest == IntPtr.Zero)
					id_getMMRequest = JNIEnv.GetMethodID (class_ref, "getMMRequest", "()Lcom/synoren/android/MMRequest;");
				return Java.Lang.Object.GetObject<MMRequest> (JNIEnv.CallObjectMethod (Handle, id_getMMRequest), JniHandleOwnership.TransferLocalRef);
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

		/// <summary>
		/// Filled when the type's static fields are initialized, which happens no later than its
		/// first read in Validate, so the class is available before any instance is checked.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/synoren/android/MMAd");
	}

	[global::Android.Runtime.Register("com/synoren/android/RequestListener$RequestListenerImpl", DoNotGenerateAcw=true)]
	public partial class RequestListenerRequestListenerImpl : Java.Lang.Object, IRequestListener {

		/// <summary>
		/// Cache for the Java class handle. class_ref passes it by ref to FindClass, which fills it
		/// on the first lookup and reuses it afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// These method IDs are static because each is resolved against the single class_ref,
		/// unlike the per-instance IDs in IMMAdInvoker.
		/// </summary>
		static IntPtr id_ctor;

		static Delegate cb_MMAdOverlayClosed_Lcom_synoren_android_MMAd_;
		static IntPtr id_MMAdOverlayClosed_Lcom_synoren_android_MMAd_;
		static Delegate cb_MMAdOverlayLaunched_Lcom_synoren_android_MMAd_;
		static IntPtr id_MMAdOverlayLaunched_Lcom_synoren_android_MMAd_;
		static Delegate cb_MMAdRequestIsCaching_Lcom_synoren_android_MMAd_;
		static IntPtr id_MMAdRequestIsCaching_Lcom_synoren_android_MMAd_;
		static Delegate cb_onSingleTap_Lcom_synoren_android_MMAd_;
		static IntPtr id_onSingleTap_Lcom_synoren_android_MMAd_;
		static Delegate cb_requestCompleted_Lcom_synoren_android_MMAd_;
		static IntPtr id_requestCompleted_Lcom_synoren_android_MMAd_;
		static Delegate cb_requestFailed_Lcom_synoren_android_MMAd_Lcom_synoren_android_MMException_;
		static IntPtr id_requestFailed_Lcom_synoren_android_MMAd_Lcom_synoren_android_MMException_;

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; the reference is adopted as
		/// transfer directs.
		/// </summary>
		protected RequestListenerRequestListenerImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public RequestListenerRequestListenerImpl () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor already bound a Java object, no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java instance is created from the Java type registered
			// for GetType(), so Java calls reach the subclass overrides. StartCreateInstance
			// allocates the object, and SetHandle stores it before FinishCreateInstance runs the
			// ()V constructor.
			if (GetType () != typeof (RequestListenerRequestListenerImpl)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				return;
			}

			// For this exact type, the Java constructor <init>()V is looked up once and run on a
			// new instance of class_ref.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
		}

		/// <summary>
		/// Resolves the Java class on each access through FindClass, which returns the handle
		/// cached in java_class_handle after the first lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/synoren/android/RequestListener$RequestListenerImpl", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (RequestListenerRequestListenerImpl); }
		}

		/// <summary>
		/// Each Get…Handler below is named in the Register attribute of the matching virtual
		/// method. That is how the runtime finds the delegate that routes Java calls into C#, and
		/// each delegate is created once and cached in its static field.
		/// </summary>
		static Delegate GetMMAdOverlayClosed_Lcom_synoren_android_MMAd_Handler ()
		{
			if (cb_MMAdOverlayClosed_Lcom_synoren_android_MMAd_ == null)
				cb_MMAdOverlayClosed_Lcom_synoren_android_MMAd_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_MMAdOverlayClosed_Lcom_synoren_android_MMAd_);
			return cb_MMAdOverlayClosed_Lcom_synoren_android_MMAd_;
		}

		/// <summary>
		/// Called from Java. Both the listener and the ad argument are wrapped without taking
		/// ownership, and then the virtual C# method is called, so any override runs.
		/// </summary>
		static void n_MMAdOverlayClosed_Lcom_synoren_android_MMAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			RequestListenerRequestListenerImpl __this = Java.Lang.Object.GetObject<RequestListenerRequestListenerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IMMAd p0 = Java.Lang.Object.GetObject<IMMAd> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MMAdOverlayClosed (p0);
		}

		static Delegate GetMMAdOverlayLaunched_Lcom_synoren_android_MMAd_Handler ()
		{
			if (cb_MMAdOverlayLaunched_Lcom_synoren_android_MMAd_ == null)
				cb_MMAdOverlayLaunched_Lcom_synoren_android_MMAd_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_MMAdOverlayLaunched_Lcom_synoren_android_MMAd_);
			return cb_MMAdOverlayLaunched_Lcom_synoren_android_MMAd_;
		}

		/// <summary>
		/// Same dispatch path, for MMAdOverlayLaunched.
		/// </summary>
		static void n_MMAdOverlayLaunched_Lcom_synoren_android_MMAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			RequestListenerRequestListenerImpl __this = Java.Lang.Object.GetObject<RequestListenerRequestListenerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IMMAd p0 = Java.Lang.Object.GetObject<IMMAd> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MMAdOverlayLaunched (p0);
		}

		static Delegate GetMMAdRequestIsCaching_Lcom_synoren_android_MMAd_Handler ()
		{
			if (cb_MMAdRequestIsCaching_Lcom_synoren_android_MMAd_ == null)
				cb_MMAdRequestIsCaching_Lcom_synoren_android_MMAd_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_MMAdRequestIsCaching_Lcom_synoren_android_MMAd_);
			return cb_MMAdRequestIsCaching_Lcom_synoren_android_MMAd_;
		}

		/// <summary>
		/// Same dispatch path, for MMAdRequestIsCaching.
		/// </summary>
		static void n_MMAdRequestIsCaching_Lcom_synoren_android_MMAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			RequestListenerRequestListenerImpl __this = Java.Lang.Object.GetObject<RequestListenerRequestListenerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IMMAd p0 = Java.Lang.Object.GetObject<IMMAd> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MMAdRequestIsCaching (p0);
		}

		static Delegate GetOnSingleTap_Lcom_synoren_android_MMAd_Handler ()
		{
			if (cb_onSingleTap_Lcom_synoren_android_MMAd_ == null)
				cb_onSingleTap_Lcom_synoren_android_MMAd_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSingleTap_Lcom_synoren_android_MMAd_);
			return cb_onSingleTap_Lcom_synoren_android_MMAd_;
		}

		/// <summary>
		/// Java's onSingleTap arrives here and is forwarded to the C# OnSingleTap.
		/// </summary>
		static void n_OnSingleTap_Lcom_synoren_android_MMAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			RequestListenerRequestListenerImpl __this = Java.Lang.Object.GetObject<RequestListenerRequestListenerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IMMAd p0 = Java.Lang.Object.GetObject<IMMAd> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSingleTap (p0);
		}

		static Delegate GetRequestCompleted_Lcom_synoren_android_MMAd_Handler ()
		{
			if (cb_requestCompleted_Lcom_synoren_android_MMAd_ == null)
				cb_requestCompleted_Lcom_synoren_android_MMAd_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RequestCompleted_Lcom_synoren_android_MMAd_);
			return cb_requestCompleted_Lcom_synoren_android_MMAd_;
		}

		/// <summary>
		/// Forwards the Java call requestCompleted to RequestCompleted.
		/// </summary>
		static void n_RequestCompleted_Lcom_synoren_android_MMAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			RequestListenerRequestListenerImpl __this = Java.Lang.Object.GetObject<RequestListenerRequestListenerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IMMAd p0 = Java.Lang.Object.GetObject<IMMAd> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RequestCompleted (p0);
		}

		static Delegate GetRequestFailed_Lcom_synoren_android_MMAd_Lcom_synoren_android_MMException_Handler ()
		{
			if (cb_requestFailed_Lcom_synoren_android_MMAd_Lcom_synoren_android_MMException_ == null)
				cb_requestFailed_Lcom_synoren_android_MMAd_Lcom_synoren_android_MMException_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_RequestFailed_Lcom_synoren_android_MMAd_Lcom_synoren_android_MMException_);
			return cb_requestFailed_Lcom_synoren_android_MMAd_Lcom_synoren_android_MMException_;
		}

		/// <summary>
		/// The only two-argument callback: the failure is wrapped as MMException alongside the ad
		/// before RequestFailed is called.
		/// </summary>
		static void n_RequestFailed_Lcom_synoren_android_MMAd_Lcom_synoren_android_MMException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			RequestListenerRequestListenerImpl __this = Java.Lang.Object.GetObject<RequestListenerRequestListenerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IMMAd p0 = Java.Lang.Object.GetObject<IMMAd> (native_p0, JniHandleOwnership.DoNotTransfer);
			MMException p1 = Java.Lang.Object.GetObject<MMException> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.RequestFailed (p0, p1);
		}


		/// <summary>
		/// Register maps this method to the Java MMAdOverlayClosed with one MMAd argument and names
		/// the handler that connects Java calls back to C#.
		/// </summary>
		[Register ("MMAdOverlayClosed", "(Lcom/synoren/android/MMAd;)V", "GetMMAdOverlayClosed_Lcom_synoren_android_MMAd_Handler")]
		public virtual unsafe void MMAdOverlayClosed (global::SynoRen.Android.IMMAd p0)
		{
			if (id_MMAdOverlayClosed_Lcom_synoren_android_MMAd_ == IntPtr.Zero)
				id_MMAdOverlayClosed_Lcom_synoren_android_MMAd_ = JNIEnv.GetMethodID (class_ref, "MMAdOverlayClosed", "(Lcom/synoren/android/MMAd;)V");
			try {
				// stackalloc gives a one-slot argument buffer on the stack that needs no freeing.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// When this object is exactly the bound type, a virtual Java call is made. For a
				// managed subclass, the Java method of ThresholdClass is called nonvirtually, so a
				// subclass override that calls base reaches the Java implementation instead of
				// dispatching back into its own override without end.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_MMAdOverlayClosed_Lcom_synoren_android_MMAd_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "MMAdOverlayClosed", "(Lcom/synoren/android/MMAd;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Same call pattern as MMAdOverlayClosed, applied to MMAdOverlayLaunched; see that method
		/// for why the call splits on GetType().
		/// </summary>
		[Register ("MMAdOverlayLaunched", "(Lcom/synoren/android/MMAd;)V", "GetMMAdOverlayLaunched_Lcom_synoren_android_MMAd_Handler")]
		public virtual unsafe void MMAdOverlayLaunched (global::SynoRen.Android.IMMAd p0)
		{
			if (id_MMAdOverlayLaunched_Lcom_synoren_android_MMAd_ == IntPtr.Zero)
				id_MMAdOverlayLaunched_Lcom_synoren_android_MMAd_ = JNIEnv.GetMethodID (class_ref, "MMAdOverlayLaunched", "(Lcom/synoren/android/MMAd;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_MMAdOverlayLaunched_Lcom_synoren_android_MMAd_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "MMAdOverlayLaunched", "(Lcom/synoren/android/MMAd;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Same call pattern again, applied to the Java method MMAdRequestIsCaching.
		/// </summary>
		[Register ("MMAdRequestIsCaching", "(Lcom/synoren/android/MMAd;)V", "GetMMAdRequestIsCaching_Lcom_synoren_android_MMAd_Handler")]
		public virtual unsafe void MMAdRequestIsCaching (global::SynoRen.Android.IMMAd p0)
		{
			if (id_MMAdRequestIsCaching_Lcom_synoren_android_MMAd_ == IntPtr.Zero)
				id_MMAdRequestIsCaching_Lcom_synoren_android_MMAd_ = JNIEnv.GetMethodID (class_ref, "MMAdRequestIsCaching", "(Lcom/synoren/android/MMAd;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_MMAdRequestIsCaching_Lcom_synoren_android_MMAd_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "MMAdRequestIsCaching", "(Lcom/synoren/android/MMAd;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Registered under the lowercase Java name onSingleTap, while the C# method is
		/// OnSingleTap; the handler name links the two.
		/// </summary>
		[Register ("onSingleTap", "(Lcom/synoren/android/MMAd;)V", "GetOnSingleTap_Lcom_synoren_android_MMAd_Handler")]
		public virtual unsafe void OnSingleTap (global::SynoRen.Android.IMMAd p0)
		{
			if (id_onSingleTap_Lcom_synoren_android_MMAd_ == IntPtr.Zero)
				id_onSingleTap_Lcom_synoren_android_MMAd_ = JNIEnv.GetMethodID (class_ref, "onSingleTap", "(Lcom/synoren/android/MMAd;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onSingleTap_Lcom_synoren_android_MMAd_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onSingleTap", "(Lcom/synoren/android/MMAd;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Registered under the lowercase Java name requestCompleted; the call follows the same
		/// threshold check as the other event methods.
		/// </summary>
		[Register ("requestCompleted", "(Lcom/synoren/android/MMAd;)V", "GetRequestCompleted_Lcom_synoren_android_MMAd_Handler")]
		public virtual unsafe void RequestCompleted (global::SynoRen.Android.IMMAd p0)
		{
			if (id_requestCompleted_Lcom_synoren_android_MMAd_ == IntPtr.Zero)
				id_requestCompleted_Lcom_synoren_android_MMAd_ = JNIEnv.GetMethodID (class_ref, "requestCompleted", "(Lcom/synoren/android/MMAd;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_requestCompleted_Lcom_synoren_android_MMAd_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "requestCompleted", "(Lcom/synoren/android/MMAd;)V"), __args);
			} finally {
			}
		}

		[Register ("requestFailed", "(Lcom/synoren/android/MMAd;Lcom/synoren/android/MMException;)V", "GetRequestFailed_Lcom_synoren_android_MMAd_Lcom_synoren_android_MMException_Handler")]
		public virtual unsafe void RequestFailed (global::SynoRen.Android.IMMAd p0, global::SynoRen.Android.MMException p1)
		{
			if (id_requestFailed_Lcom_synoren_android_MMAd_Lcom_synoren_android_MMException_ == IntPtr.Zero)
				id_requestFailed_Lcom_synoren_android_MMAd_Lcom_synoren_android_MMException_ = JNIEnv.GetMethodID (class_ref, "requestFailed", "(Lcom/synoren/android/MMAd;Lcom/synoren/android/MMException;)V");
			try {
				// Two slots hold the ad first and the exception second, matching the argument
				// order in the Java signature.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_requestFailed_Lcom_synoren_android_MMAd_Lcom_synoren_android_MMException_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "requestFailed", "(Lcom/synoren/android/MMAd;Lcom/synoren/android/MMException;)V"), __args);
			} finally {
			}
		}
	}
}
