/*
 * Connects a Java listener interface and a Java activity class to .NET through JNI, in both
 * directions. IRequestListenerInvoker wraps a Java object that implements the listener, so managed
 * code can call its six callbacks; each call looks up a JNI method ID on first use and passes its
 * arguments in a JValue array. The static n_ methods go the other way: they take raw handles from
 * the Java side, find the managed peers with GetObject and forward to the managed interface
 * method. IRequestListenerImplementor is a Java-backed object whose callbacks raise EventHandler
 * fields, packing their arguments into the EventArgs classes. MMActivity and its nested gesture
 * listener bind Java constructors and one Java method, choosing between a direct path and a
 * subclass-aware path.
 */
using System;
using Android.Runtime;

namespace SynoRen.Android {
	
	[global::Android.Runtime.Register ("com/synoren/android/RequestListener", DoNotGenerateAcw=true)]
	internal partial class IRequestListenerInvoker : Java.Lang.Object, global::SynoRen.Android.IRequestListener {
		/// <summary>
		/// Validate runs before the base constructor stores the handle, so a handle of the wrong
		/// Java type throws before this wrapper takes ownership of it. The constructor then reads
		/// the object's concrete class and promotes that local reference to a global one, so it
		/// stays valid after the current JNI frame ends. The local reference is deleted right away
		/// so it does not take up space in the local reference table. class_ref is then used for
		/// every method ID lookup and as ThresholdClass until Dispose frees it.
		/// </summary>
		public IRequestListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Returns the managed peer for the handle through the runtime's object lookup; transfer
		/// says whether the caller's reference is handed over or left with the caller.
		/// </summary>
		public static global::SynoRen.Android.IRequestListener GetObject (System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<global::SynoRen.Android.IRequestListener> (handle, transfer);
		}

		/// <summary>
		/// Checks the handle against java_class_ref, the listener class resolved once in the static
		/// field below. On a mismatch the exception message names the object's actual Java class
		/// and the expected one.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
						JNIEnv.GetClassNameFromInstance (handle), "com.synoren.android.RequestListener"));
			return handle;
		}

		/// <summary>
		/// The global reference is deleted at most once: the field is zeroed after the delete, so a
		/// second Dispose skips it. The base class then releases the object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Returns the concrete class of the wrapped object, which the constructor captured, not
		/// the listener interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IRequestListenerInvoker); }
		}

		/// <summary>
		/// Global reference owned by this instance, valid from the constructor until Dispose zeroes
		/// it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Cached delegate for the native-to-managed path of this callback, created on first
		/// request.
		/// </summary>
		static Delegate cb_MMAdOverlayClosed_Lcom_synoren_android_MMAd_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the wrapped delegate on the first call and stores it in the static field, so
		/// every later call returns the same instance.
		/// </summary>
		static Delegate GetMMAdOverlayClosed_Lcom_synoren_android_MMAd_Handler ()
		{
			if (cb_MMAdOverlayClosed_Lcom_synoren_android_MMAd_ == null)
				cb_MMAdOverlayClosed_Lcom_synoren_android_MMAd_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_MMAdOverlayClosed_Lcom_synoren_android_MMAd_);
			return cb_MMAdOverlayClosed_Lcom_synoren_android_MMAd_;
		}

		/// <summary>
		/// Both handles belong to the calling Java frame, so they are resolved with DoNotTransfer
		/// and this method does not free them. The call then goes to the managed object's own
		/// implementation of the interface method.
		/// </summary>
		static void n_MMAdOverlayClosed_Lcom_synoren_android_MMAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::SynoRen.Android.IRequestListener __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.IRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SynoRen.Android.IMMAd p0 = global::Java.Lang.Object.GetObject<global::SynoRen.Android.IMMAd> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MMAdOverlayClosed (p0);
		}
#pragma warning restore 0169
		/// <summary>
		/// Java method ID cached per instance; it stays zero until the first call to the matching
		/// method below.
		/// </summary>
		IntPtr id_MMAdOverlayClosed_Lcom_synoren_android_MMAd_;

		static Delegate cb_MMAdOverlayLaunched_Lcom_synoren_android_MMAd_;
#pragma warning disable 0169
		static Delegate GetMMAdOverlayLaunched_Lcom_synoren_android_MMAd_Handler ()
		{
			if (cb_MMAdOverlayLaunched_Lcom_synoren_android_MMAd_ == null)
				cb_MMAdOverlayLaunched_Lcom_synoren_android_MMAd_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_MMAdOverlayLaunched_Lcom_synoren_android_MMAd_);
			return cb_MMAdOverlayLaunched_Lcom_synoren_android_MMAd_;
		}

		static void n_MMAdOverlayLaunched_Lcom_synoren_android_MMAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::SynoRen.Android.IRequestListener __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.IRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SynoRen.Android.IMMAd p0 = global::Java.Lang.Object.GetObject<global::SynoRen.Android.IMMAd> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MMAdOverlayLaunched (p0);
		}
#pragma warning restore 0169
		IntPtr id_MMAdOverlayLaunched_Lcom_synoren_android_MMAd_;

		static Delegate cb_MMAdRequestIsCaching_Lcom_synoren_android_MMAd_;
#pragma warning disable 0169
		static Delegate GetMMAdRequestIsCaching_Lcom_synoren_android_MMAd_Handler ()
		{
			if (cb_MMAdRequestIsCaching_Lcom_synoren_android_MMAd_ == null)
				cb_MMAdRequestIsCaching_Lcom_synoren_android_MMAd_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_MMAdRequestIsCaching_Lcom_synoren_android_MMAd_);
			return cb_MMAdRequestIsCaching_Lcom_synoren_android_MMAd_;
		}

		static void n_MMAdRequestIsCaching_Lcom_synoren_android_MMAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::SynoRen.Android.IRequestListener __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.IRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SynoRen.Android.IMMAd p0 = global::Java.Lang.Object.GetObject<global::SynoRen.Android.IMMAd> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MMAdRequestIsCaching (p0);
		}
#pragma warning restore 0169
		IntPtr id_MMAdRequestIsCaching_Lcom_synoren_android_MMAd_;

		static Delegate cb_onSingleTap_Lcom_synoren_android_MMAd_;
#pragma warning disable 0169
		static Delegate GetOnSingleTap_Lcom_synoren_android_MMAd_Handler ()
		{
			if (cb_onSingleTap_Lcom_synoren_android_MMAd_ == null)
				cb_onSingleTap_Lcom_synoren_android_MMAd_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSingleTap_Lcom_synoren_android_MMAd_);
			return cb_onSingleTap_Lcom_synoren_android_MMAd_;
		}

		static void n_OnSingleTap_Lcom_synoren_android_MMAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::SynoRen.Android.IRequestListener __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.IRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SynoRen.Android.IMMAd p0 = global::Java.Lang.Object.GetObject<global::SynoRen.Android.IMMAd> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSingleTap (p0);
		}
#pragma warning restore 0169
		IntPtr id_onSingleTap_Lcom_synoren_android_MMAd_;

		static Delegate cb_requestCompleted_Lcom_synoren_android_MMAd_;
#pragma warning disable 0169
		static Delegate GetRequestCompleted_Lcom_synoren_android_MMAd_Handler ()
		{
			if (cb_requestCompleted_Lcom_synoren_android_MMAd_ == null)
				cb_requestCompleted_Lcom_synoren_android_MMAd_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RequestCompleted_Lcom_synoren_android_MMAd_);
			return cb_requestCompleted_Lcom_synoren_android_MMAd_;
		}

		static void n_RequestCompleted_Lcom_synoren_android_MMAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::SynoRen.Android.IRequestListener __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.IRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SynoRen.Android.IMMAd p0 = global::Java.Lang.Object.GetObject<global::SynoRen.Android.IMMAd> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RequestCompleted (p0);
		}
#pragma warning restore 0169
		IntPtr id_requestCompleted_Lcom_synoren_android_MMAd_;

		static Delegate cb_requestFailed_Lcom_synoren_android_MMAd_Lcom_synoren_android_MMException_;
#pragma warning disable 0169
		static Delegate GetRequestFailed_Lcom_synoren_android_MMAd_Lcom_synoren_android_MMException_Handler ()
		{
			if (cb_requestFailed_Lcom_synoren_android_MMAd_Lcom_synoren_android_MMException_ == null)
				cb_requestFailed_Lcom_synoren_android_MMAd_Lcom_synoren_android_MMException_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_RequestFailed_Lcom_synoren_android_MMAd_Lcom_synoren_android_MMException_);
			return cb_requestFailed_Lcom_synoren_android_MMAd_Lcom_synoren_android_MMException_;
		}

		/// <summary>
		/// Same pattern as the one-argument callbacks, with a second handle resolved as the
		/// concrete exception class before both are forwarded.
		/// </summary>
		static void n_RequestFailed_Lcom_synoren_android_MMAd_Lcom_synoren_android_MMException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::SynoRen.Android.IRequestListener __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.IRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SynoRen.Android.IMMAd p0 = global::Java.Lang.Object.GetObject<global::SynoRen.Android.IMMAd> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::SynoRen.Android.MMException p1 = global::Java.Lang.Object.GetObject<global::SynoRen.Android.MMException> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.RequestFailed (p0, p1);
		}
#pragma warning restore 0169
		IntPtr id_requestFailed_Lcom_synoren_android_MMAd_Lcom_synoren_android_MMException_;
		/// <summary>
		/// Resolved once when the type initializes. This is the listener class itself, while each
		/// instance's class_ref is the class of the wrapped object.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/synoren/android/RequestListener");


		/// <summary>
		/// The method ID is looked up against class_ref on the first call only, and CallVoidMethod
		/// then dispatches virtually on the Java object. The descriptor string must match the Java
		/// signature exactly, or the lookup fails.
		/// </summary>
		[Register ("MMAdOverlayClosed", "(Lcom/synoren/android/MMAd;)V", "")]
		public unsafe void MMAdOverlayClosed (global::SynoRen.Android.IMMAd p0)
		{
			if (id_MMAdOverlayClosed_Lcom_synoren_android_MMAd_ == IntPtr.Zero)
				id_MMAdOverlayClosed_Lcom_synoren_android_MMAd_ = JNIEnv.GetMethodID (class_ref, "MMAdOverlayClosed", "(Lcom/synoren/android/MMAd;)V");
			try {
				// The argument array lives on the stack, so it costs no heap allocation and is
				// valid only until this method returns, which is long enough for the synchronous
				// JNI call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_MMAdOverlayClosed_Lcom_synoren_android_MMAd_, __args);
			} finally {
			}
		}

		[Register ("MMAdOverlayLaunched", "(Lcom/synoren/android/MMAd;)V", "")]
		public unsafe void MMAdOverlayLaunched (global::SynoRen.Android.IMMAd p0)
		{
			if (id_MMAdOverlayLaunched_Lcom_synoren_android_MMAd_ == IntPtr.Zero)
				id_MMAdOverlayLaunched_Lcom_synoren_android_MMAd_ = JNIEnv.GetMethodID (class_ref, "MMAdOverlayLaunched", "(Lcom/synoren/android/MMAd;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_MMAdOverlayLaunched_Lcom_synoren_android_MMAd_, __args);
			} finally {
			}
		}

		[Register ("MMAdRequestIsCaching", "(Lcom/synoren/android/MMAd;)V", "")]
		public unsafe void MMAdRequestIsCaching (global::SynoRen.Android.IMMAd p0)
		{
			if (id_MMAdRequestIsCaching_Lcom_synoren_android_MMAd_ == IntPtr.Zero)
				id_MMAdRequestIsCaching_Lcom_synoren_android_MMAd_ = JNIEnv.GetMethodID (class_ref, "MMAdRequestIsCaching", "(Lcom/synoren/android/MMAd;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_MMAdRequestIsCaching_Lcom_synoren_android_MMAd_, __args);
			} finally {
			}
		}

		[Register ("onSingleTap", "(Lcom/synoren/android/MMAd;)V", "")]
		public unsafe void OnSingleTap (global::SynoRen.Android.IMMAd p0)
		{
			if (id_onSingleTap_Lcom_synoren_android_MMAd_ == IntPtr.Zero)
				id_onSingleTap_Lcom_synoren_android_MMAd_ = JNIEnv.GetMethodID (class_ref, "onSingleTap", "(Lcom/synoren/android/MMAd;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_onSingleTap_Lcom_synoren_android_MMAd_, __args);
			} finally {
			}
		}

		[Register ("requestCompleted", "(Lcom/synoren/android/MMAd;)V", "")]
		public unsafe void RequestCompleted (global::SynoRen.Android.IMMAd p0)
		{
			if (id_requestCompleted_Lcom_synoren_android_MMAd_ == IntPtr.Zero)
				id_requestCompleted_Lcom_synoren_android_MMAd_ = JNIEnv.GetMethodID (class_ref, "requestCompleted", "(Lcom/synoren/android/MMAd;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_requestCompleted_Lcom_synoren_android_MMAd_, __args);
			} finally {
			}
		}

		[Register ("requestFailed", "(Lcom/synoren/android/MMAd;Lcom/synoren/android/MMException;)V", "")]
		public unsafe void RequestFailed (global::SynoRen.Android.IMMAd p0, global::SynoRen.Android.MMException p1)
		{
			// The two arguments go into the array in the order the descriptor lists them, the ad
			// first and then the exception; swapping them would pass mismatched types to Java.
			if (id_requestFailed_Lcom_synoren_android_MMAd_Lcom_synoren_android_MMException_ == IntPtr.Zero)
				id_requestFailed_Lcom_synoren_android_MMAd_Lcom_synoren_android_MMException_ = JNIEnv.GetMethodID (class_ref, "requestFailed", "(Lcom/synoren/android/MMAd;Lcom/synoren/android/MMException;)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod  (Handle, id_requestFailed_Lcom_synoren_android_MMAd_Lcom_synoren_android_MMException_, __args);
			} finally {
			}
		}
	}

	/// <summary>
	/// Read-only carrier for the single ad argument of the callback; the implementor's
	/// MMAdOverlayClosed creates one for each call.
	/// </summary>
	public class MMAdOverlayClosedEventArgs : global::System.EventArgs {

		public MMAdOverlayClosedEventArgs (global::SynoRen.Android.IMMAd p0)
		{
			this.p0 = p0;
		}

		private global::SynoRen.Android.IMMAd p0;
		public global::SynoRen.Android.IMMAd P0 {
			get { return p0; }
		}
	}

	public class MMAdOverlayLaunchedEventArgs : global::System.EventArgs {

		public MMAdOverlayLaunchedEventArgs (global::SynoRen.Android.IMMAd p0)
		{
			this.p0 = p0;
		}

		private global::SynoRen.Android.IMMAd p0;
		public global::SynoRen.Android.IMMAd P0 {
			get { return p0; }
		}
	}

	public class MMAdRequestIsCachingEventArgs : global::System.EventArgs {

		public MMAdRequestIsCachingEventArgs (global::SynoRen.Android.IMMAd p0)
		{
			this.p0 = p0;
		}

		private global::SynoRen.Android.IMMAd p0;
		public global::SynoRen.Android.IMMAd P0 {
			get { return p0; }
		}
	}

	public class SingleTapEventArgs : global::System.EventArgs {

		public SingleTapEventArgs (global::SynoRen.Android.IMMAd p0)
		{
			this.p0 = p0;
		}

		private global::SynoRen.Android.IMMAd p0;
		public global::SynoRen.Android.IMMAd P0 {
			get { return p0; }
		}
	}

	public class RequestCompletedEventArgs : global::System.EventArgs {

		public RequestCompletedEventArgs (global::SynoRen.Android.IMMAd p0)
		{
			this.p0 = p0;
		}

		private global::SynoRen.Android.IMMAd p0;
		public global::SynoRen.Android.IMMAd P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Holds both arguments of the failure callback; P0 is the ad and P1 is the exception the Java
	/// side passed.
	/// </summary>
	public class RequestFailedEventArgs : global::System.EventArgs {

		public RequestFailedEventArgs (global::SynoRen.Android.IMMAd p0, global::SynoRen.Android.MMException p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		private global::SynoRen.Android.IMMAd p0;
		public global::SynoRen.Android.IMMAd P0 {
			get { return p0; }
		}

		private global::SynoRen.Android.MMException p1;
		public global::SynoRen.Android.MMException P1 {
			get { return p1; }
		}
	}

	/// <summary>
	/// Managed object backed by a Java instance of the registered class. Each Java callback that
	/// reaches it is raised as the matching event, with the sender given at construction.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/synoren/android/RequestListenerImplementor")]
	internal sealed class IRequestListenerImplementor : global::Java.Lang.Object, global::SynoRen.Android.IRequestListener {
		/// <summary>
		/// Public delegate fields, one per callback; null means no subscriber, and __IsEmpty tests
		/// all six.
		/// </summary>
		public global::System.EventHandler<global::SynoRen.Android.MMAdOverlayClosedEventArgs> MMAdOverlayClosedHandler;
		public global::System.EventHandler<global::SynoRen.Android.MMAdOverlayLaunchedEventArgs> MMAdOverlayLaunchedHandler;
		public global::System.EventHandler<global::SynoRen.Android.MMAdRequestIsCachingEventArgs> MMAdRequestIsCachingHandler;
		public global::System.EventHandler<global::SynoRen.Android.SingleTapEventArgs> OnSingleTapHandler;
		public global::System.EventHandler<global::SynoRen.Android.RequestCompletedEventArgs> RequestCompletedHandler;
		public global::System.EventHandler<global::SynoRen.Android.RequestFailedEventArgs> RequestFailedHandler;

		/// <summary>
		/// Passed unchanged as the sender of every raised event; set once in the constructor.
		/// </summary>
		object sender;

		/// <summary>
		/// Creation takes two steps. StartCreateInstance allocates the Java object with the
		/// no-argument constructor signature, and the local reference passes to this peer through
		/// TransferLocalRef. FinishCreateInstance then runs the Java constructor once this peer
		/// holds the handle.
		/// </summary>
		public IRequestListenerImplementor (object sender) : 
				base (JNIEnv.StartCreateInstance ("mono/com/synoren/android/RequestListenerImplementor", "()V", new JValue [0]), JniHandleOwnership.TransferLocalRef)
		{
			JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
			this.sender = sender;
		}

		public void MMAdOverlayClosed (global::SynoRen.Android.IMMAd p0)
		{
			// The field is copied to a local first, so if another thread clears it between the
			// null check and the call, the call still uses a non-null delegate.
			var __h = MMAdOverlayClosedHandler;
			if (__h != null)
				__h (sender, new global::SynoRen.Android.MMAdOverlayClosedEventArgs (p0));
		}

		public void MMAdOverlayLaunched (global::SynoRen.Android.IMMAd p0)
		{
			var __h = MMAdOverlayLaunchedHandler;
			if (__h != null)
				__h (sender, new global::SynoRen.Android.MMAdOverlayLaunchedEventArgs (p0));
		}

		public void MMAdRequestIsCaching (global::SynoRen.Android.IMMAd p0)
		{
			var __h = MMAdRequestIsCachingHandler;
			if (__h != null)
				__h (sender, new global::SynoRen.Android.MMAdRequestIsCachingEventArgs (p0));
		}

		public void OnSingleTap (global::SynoRen.Android.IMMAd p0)
		{
			var __h = OnSingleTapHandler;
			if (__h != null)
				__h (sender, new global::SynoRen.Android.SingleTapEventArgs (p0));
		}

		public void RequestCompleted (global::SynoRen.Android.IMMAd p0)
		{
			var __h = RequestCompletedHandler;
			if (__h != null)
				__h (sender, new global::SynoRen.Android.RequestCompletedEventArgs (p0));
		}

		public void RequestFailed (global::SynoRen.Android.IMMAd p0, global::SynoRen.Android.MMException p1)
		{
			var __h = RequestFailedHandler;
			if (__h != null)
				__h (sender, new global::SynoRen.Android.RequestFailedEventArgs (p0, p1));
		}

		/// <summary>
		/// Returns true only when all six handler fields are null. For example, with only
		/// RequestFailedHandler set it returns false. The argument is dereferenced, so it must not
		/// be null.
		/// </summary>
		internal static bool __IsEmpty (IRequestListenerImplementor value)
		{
			return value.MMAdOverlayClosedHandler == null && value.MMAdOverlayLaunchedHandler == null && value.MMAdRequestIsCachingHandler == null && value.OnSingleTapHandler == null && value.RequestCompletedHandler == null && value.RequestFailedHandler == null;
		}
	}

	/// <summary>
	/// DoNotGenerateAcw means no Java wrapper class is produced for this type itself; it binds an
	/// existing Java class.
	/// </summary>
	[global::Android.Runtime.Register ("com/synoren/android/MMActivity", DoNotGenerateAcw=true)]
	public class MMActivity : global::Android.App.Activity {

		[global::Android.Runtime.Register ("com/synoren/android/MMActivity$InterstitialGestureListener", DoNotGenerateAcw=true)]
		public class InterstitialGestureListener : global::Android.Views.GestureDetector.SimpleOnGestureListener {

			/// <summary>
			/// Class handle cached by FindClass through the ref argument, so the name lookup
			/// happens once and later reads of class_ref return the stored handle. The new modifier
			/// hides the inherited member of the same name.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/synoren/android/MMActivity$InterstitialGestureListener", ref java_class_handle);
				}
			}

			/// <summary>
			/// Used when the runtime wraps a Java instance that already exists, with transfer
			/// saying who owns the reference.
			/// </summary>
			protected InterstitialGestureListener (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Constructor ID shared by all instances and resolved on the first direct
			/// construction.
			/// </summary>
			static IntPtr id_ctor_Lcom_synoren_android_MMActivity_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.synoren.android']/class[@name='MMActivity.InterstitialGestureListener']/constructor[@name='MMActivity.InterstitialGestureListener' and count(parameter)=1 and parameter[1][@type='com.synoren.android.MMActivity']]"
			[global::Android.Runtime.Register (".ctor", "(Lcom/synoren/android/MMActivity;)V", "")]
			public unsafe InterstitialGestureListener (global::SynoRen.Android.MMActivity p0) : 
				base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle here means the base constructor already attached a Java
				// object, so nothing is created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// For a managed subclass, the Java counterpart of that subclass must be
					// instantiated, so creation goes by GetType and the cached base constructor ID
					// is not used. A subclass Foo, for example, gets an instance of Foo's Java
					// class, with p0 passed to its constructor.
					if (GetType () != typeof (InterstitialGestureListener)) {
						SetHandle (
								global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/synoren/android/MMActivity;)V", new JValue (p0)),
								JniHandleOwnership.TransferLocalRef);
						global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lcom/synoren/android/MMActivity;)V", new JValue (p0));
						return;
					}

					// Exact type: the cached constructor ID of the bound Java class is used
					// against class_ref.
					if (id_ctor_Lcom_synoren_android_MMActivity_ == IntPtr.Zero)
						id_ctor_Lcom_synoren_android_MMActivity_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/synoren/android/MMActivity;)V");
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_synoren_android_MMActivity_, new JValue (p0)),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_synoren_android_MMActivity_, new JValue (p0));
				} finally {
				}
			}

			/// <summary>
			/// These two overrides set the boundary the runtime uses to tell the bound Java class
			/// from a managed subclass.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (InterstitialGestureListener); }
			}
		}

		/// <summary>
		/// Cached handle for the activity class, filled on the first read of class_ref below.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/synoren/android/MMActivity", ref java_class_handle);
			}
		}

		/// <summary>
		/// Wraps an existing Java activity instance without creating a new one.
		/// </summary>
		protected MMActivity (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached delegate for Java calls to finishSuper. The Register attribute on FinishSuper
		/// names GetFinishSuperHandler as the way to obtain it.
		/// </summary>
		static Delegate cb_finishSuper;
#pragma warning disable 0169
		static Delegate GetFinishSuperHandler ()
		{
			if (cb_finishSuper == null)
				cb_finishSuper = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_FinishSuper);
			return cb_finishSuper;
		}

		/// <summary>
		/// Resolves the managed peer and calls the virtual FinishSuper, so a managed override runs
		/// when Java calls the method.
		/// </summary>
		static void n_FinishSuper (IntPtr jnienv, IntPtr native__this)
		{
			global::SynoRen.Android.MMActivity __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.MMActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FinishSuper ();
		}
#pragma warning restore 0169

		/// <summary>
		/// No-argument constructor ID, resolved on the first direct construction and shared by all
		/// instances.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.synoren.android']/class[@name='MMActivity']/constructor[@name='MMActivity' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MMActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same split as the gesture listener constructor: exit if a handle already exists,
			// otherwise create by GetType for a subclass or by the cached ID for this exact type.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (MMActivity)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Method ID for the virtual call path, shared across instances once resolved.
		/// </summary>
		static IntPtr id_finishSuper;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='MMActivity']/method[@name='finishSuper' and count(parameter)=0]"
		[global::Android.Runtime.Register ("finishSuper", "()V", "GetFinishSuperHandler")]
		public virtual unsafe void FinishSuper ()
		{
			if (id_finishSuper == IntPtr.Zero)
				id_finishSuper = JNIEnv.GetMethodID (class_ref, "finishSuper", "()V");
			try {

				// For this exact type, the call dispatches virtually. For a managed subclass, the
				// Java implementation in ThresholdClass is called non-virtually. If a subclass
				// overrides FinishSuper and calls base.FinishSuper(), GetType differs from
				// ThresholdType, so the bound Java method runs directly instead of dispatching
				// back into the override. That branch looks up the method ID on each call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_finishSuper);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "finishSuper", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Marks the bound Java activity class as the boundary for the subclass check in
		/// FinishSuper and in the constructor.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MMActivity); }
		}
	}
}
