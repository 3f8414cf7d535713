/*
 * Binds the Java StateNotifier class to a managed class whose virtual members C# subclasses can
 * override. Calls run both ways. Managed members cache Java method IDs and invoke the Java methods
 * through JNI. Each Get...Handler builds and caches a delegate that lets Java call into a static
 * n_ method, which finds the managed peer and calls its virtual member. For a managed subclass,
 * managed-to-Java calls go nonvirtually to the Java base implementation, so an override that calls
 * base does not loop back into itself. Cached IDs and delegates are static and shared by all
 * instances.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ooyala.android']/class[@name='StateNotifier']"
	[global::Android.Runtime.Register ("com/ooyala/android/StateNotifier", DoNotGenerateAcw=true)]
	public partial class StateNotifier : global::Java.Lang.Object {
		/// <summary>
		/// Holds the class reference that FindClass fills on the first class_ref read. The
		/// ThresholdClass and nonvirtual calls below all rely on it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ooyala/android/StateNotifier", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (StateNotifier); }
		}

		/// <summary>
		/// Wraps an existing Java StateNotifier. The runtime uses this when a Java reference must
		/// be shown as a managed object.
		/// </summary>
		protected StateNotifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getState;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given as the third argument of the getState
		/// Register attribute. The delegate is created on the first request and reused for every
		/// instance after that.
		/// </summary>
		static Delegate GetGetStateHandler ()
		{
			if (cb_getState == null)
				cb_getState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetState);
			return cb_getState;
		}

		static IntPtr n_GetState (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the this reference belongs to the Java caller. The
			// lookup must not delete it.
			global::Com.Ooyala.Android.StateNotifier __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.StateNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A native method hands its result back to Java as a local reference, so the managed
			// State is converted into a new one here.
			return JNIEnv.ToLocalJniHandle (__this.State);
		}
#pragma warning restore 0169

		static Delegate cb_setState_Lcom_ooyala_android_OoyalaPlayer_State_;
#pragma warning disable 0169
		static Delegate GetSetState_Lcom_ooyala_android_OoyalaPlayer_State_Handler ()
		{
			if (cb_setState_Lcom_ooyala_android_OoyalaPlayer_State_ == null)
				cb_setState_Lcom_ooyala_android_OoyalaPlayer_State_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetState_Lcom_ooyala_android_OoyalaPlayer_State_);
			return cb_setState_Lcom_ooyala_android_OoyalaPlayer_State_;
		}

		static void n_SetState_Lcom_ooyala_android_OoyalaPlayer_State_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Ooyala.Android.StateNotifier __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.StateNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The State argument is also borrowed from the caller, so it is wrapped without taking
			// ownership.
			global::Com.Ooyala.Android.OoyalaPlayer.State p0 = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaPlayer.State> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigning the property runs the managed setter, which is the subclass override when
			// there is one.
			__this.State = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getState;
		static IntPtr id_setState_Lcom_ooyala_android_OoyalaPlayer_State_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android']/class[@name='StateNotifier']/method[@name='getState' and count(parameter)=0]"
		public virtual unsafe global::Com.Ooyala.Android.OoyalaPlayer.State State {
			[global::Android.Runtime.Register ("getState", "()Lcom/ooyala/android/OoyalaPlayer$State;", "GetGetStateHandler")]
			get {
				if (id_getState == IntPtr.Zero)
					id_getState = JNIEnv.GetMethodID (class_ref, "getState", "()Lcom/ooyala/android/OoyalaPlayer$State;");
				try {

					// The runtime type equals ThresholdType only for a plain StateNotifier, and
					// then a virtual call is fine. For a managed subclass, a virtual call would
					// reach the Java-side override and come back through n_GetState to the managed
					// override. An override that calls base would then recurse without end, so the
					// Java base getState is called nonvirtually instead.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaPlayer.State> (JNIEnv.CallObjectMethod  (Handle, id_getState), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaPlayer.State> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getState", "()Lcom/ooyala/android/OoyalaPlayer$State;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setState", "(Lcom/ooyala/android/OoyalaPlayer$State;)V", "GetSetState_Lcom_ooyala_android_OoyalaPlayer_State_Handler")]
			set {
				if (id_setState_Lcom_ooyala_android_OoyalaPlayer_State_ == IntPtr.Zero)
					id_setState_Lcom_ooyala_android_OoyalaPlayer_State_ = JNIEnv.GetMethodID (class_ref, "setState", "(Lcom/ooyala/android/OoyalaPlayer$State;)V");
				try {
					// A one-element argument array. The JValue carries the Java handle of the
					// State being set.
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (value);
					// Same virtual-or-nonvirtual choice as the getter, so a subclass setter that
					// calls base reaches the Java implementation instead of itself.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setState_Lcom_ooyala_android_OoyalaPlayer_State_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setState", "(Lcom/ooyala/android/OoyalaPlayer$State;)V"), __args);
				} finally {
				}
			}
		}

		static Delegate cb_addListener_Lcom_ooyala_android_StateNotifierListener_;
#pragma warning disable 0169
		static Delegate GetAddListener_Lcom_ooyala_android_StateNotifierListener_Handler ()
		{
			if (cb_addListener_Lcom_ooyala_android_StateNotifierListener_ == null)
				cb_addListener_Lcom_ooyala_android_StateNotifierListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddListener_Lcom_ooyala_android_StateNotifierListener_);
			return cb_addListener_Lcom_ooyala_android_StateNotifierListener_;
		}

		/// <summary>
		/// Entry point for Java calls to addListener on a managed subclass. Both the notifier and
		/// the listener arrive as borrowed references.
		/// </summary>
		static void n_AddListener_Lcom_ooyala_android_StateNotifierListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Ooyala.Android.StateNotifier __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.StateNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ooyala.Android.IStateNotifierListener p0 = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.IStateNotifierListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Runs the managed AddListener. For a plain StateNotifier, that goes back to the Java
			// addListener through the virtual path.
			__this.AddListener (p0);
		}
#pragma warning restore 0169

		static IntPtr id_addListener_Lcom_ooyala_android_StateNotifierListener_;

		static Delegate cb_notifyAdSkipped;
#pragma warning disable 0169
		static Delegate GetNotifyAdSkippedHandler ()
		{
			if (cb_notifyAdSkipped == null)
				cb_notifyAdSkipped = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_NotifyAdSkipped);
			return cb_notifyAdSkipped;
		}

		/// <summary>
		/// Called from Java when notifyAdSkipped runs on an object with a managed peer. It forwards
		/// to the possibly overridden NotifyAdSkipped.
		/// </summary>
		static void n_NotifyAdSkipped (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.StateNotifier __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.StateNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NotifyAdSkipped ();
		}
#pragma warning restore 0169

		static IntPtr id_notifyAdSkipped;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android']/class[@name='StateNotifier']/method[@name='notifyAdSkipped' and count(parameter)=0]"
		[global::Android.Runtime.Register ("notifyAdSkipped", "()V", "GetNotifyAdSkippedHandler")]
		public virtual unsafe void NotifyAdSkipped ()
		{
			if (id_notifyAdSkipped == IntPtr.Zero)
				id_notifyAdSkipped = JNIEnv.GetMethodID (class_ref, "notifyAdSkipped", "()V");
			try {

				// The ThresholdType check guards against recursion here as it does in the State
				// getter. The no-argument call needs no argument array.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_notifyAdSkipped);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "notifyAdSkipped", "()V"));
			} finally {
			}
		}

		static Delegate cb_notifyBufferChange;
#pragma warning disable 0169
		static Delegate GetNotifyBufferChangeHandler ()
		{
			if (cb_notifyBufferChange == null)
				cb_notifyBufferChange = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_NotifyBufferChange);
			return cb_notifyBufferChange;
		}

		/// <summary>
		/// Forwards a Java notifyBufferChange call to the managed virtual method, looking up the
		/// peer without taking the reference.
		/// </summary>
		static void n_NotifyBufferChange (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.StateNotifier __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.StateNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NotifyBufferChange ();
		}
#pragma warning restore 0169

		static IntPtr id_notifyBufferChange;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android']/class[@name='StateNotifier']/method[@name='notifyBufferChange' and count(parameter)=0]"
		[global::Android.Runtime.Register ("notifyBufferChange", "()V", "GetNotifyBufferChangeHandler")]
		public virtual unsafe void NotifyBufferChange ()
		{
			if (id_notifyBufferChange == IntPtr.Zero)
				id_notifyBufferChange = JNIEnv.GetMethodID (class_ref, "notifyBufferChange", "()V");
			try {

				// Calls Java virtually for a plain StateNotifier, or calls the Java base method
				// nonvirtually for a managed subclass.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_notifyBufferChange);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "notifyBufferChange", "()V"));
			} finally {
			}
		}

		static Delegate cb_notifyPlayheadChange;
#pragma warning disable 0169
		static Delegate GetNotifyPlayheadChangeHandler ()
		{
			if (cb_notifyPlayheadChange == null)
				cb_notifyPlayheadChange = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_NotifyPlayheadChange);
			return cb_notifyPlayheadChange;
		}

		/// <summary>
		/// Forwards a Java notifyPlayheadChange call to the managed NotifyPlayheadChange on the
		/// peer found for native__this.
		/// </summary>
		static void n_NotifyPlayheadChange (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.StateNotifier __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.StateNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NotifyPlayheadChange ();
		}
#pragma warning restore 0169

		static IntPtr id_notifyPlayheadChange;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android']/class[@name='StateNotifier']/method[@name='notifyPlayheadChange' and count(parameter)=0]"
		[global::Android.Runtime.Register ("notifyPlayheadChange", "()V", "GetNotifyPlayheadChangeHandler")]
		public virtual unsafe void NotifyPlayheadChange ()
		{
			if (id_notifyPlayheadChange == IntPtr.Zero)
				id_notifyPlayheadChange = JNIEnv.GetMethodID (class_ref, "notifyPlayheadChange", "()V");
			try {

				// Uses the same dispatch rule as the other notify methods, so a subclass override
				// that calls base reaches the Java implementation exactly once.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_notifyPlayheadChange);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "notifyPlayheadChange", "()V"));
			} finally {
			}
		}

		static Delegate cb_removeListener_Lcom_ooyala_android_StateNotifierListener_;
#pragma warning disable 0169
		static Delegate GetRemoveListener_Lcom_ooyala_android_StateNotifierListener_Handler ()
		{
			if (cb_removeListener_Lcom_ooyala_android_StateNotifierListener_ == null)
				cb_removeListener_Lcom_ooyala_android_StateNotifierListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveListener_Lcom_ooyala_android_StateNotifierListener_);
			return cb_removeListener_Lcom_ooyala_android_StateNotifierListener_;
		}

		/// <summary>
		/// Maps the borrowed listener reference to its managed wrapper before handing it to
		/// RemoveListener.
		/// </summary>
		static void n_RemoveListener_Lcom_ooyala_android_StateNotifierListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Ooyala.Android.StateNotifier __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.StateNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ooyala.Android.IStateNotifierListener p0 = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.IStateNotifierListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveListener (p0);
		}
#pragma warning restore 0169

		static IntPtr id_removeListener_Lcom_ooyala_android_StateNotifierListener_;

		/// <summary>
		/// Builds an IStateNotifierListenerImplementor bound to this notifier, with warning 0618
		/// disabled around the construction.
		/// </summary>
		IStateNotifierListenerImplementor __CreateIStateNotifierListenerImplementor ()
		{
#pragma warning disable 0618
			return new IStateNotifierListenerImplementor (this);
#pragma warning restore 0618
		}


		[global::Android.Runtime.Register ("addListener", "(Lcom/ooyala/android/StateNotifierListener;)V", "GetAddListener_Lcom_ooyala_android_StateNotifierListener_Handler")]
		public virtual unsafe void AddListener (global::Com.Ooyala.Android.IStateNotifierListener p0)
		{
			if (id_addListener_Lcom_ooyala_android_StateNotifierListener_ == IntPtr.Zero)
				id_addListener_Lcom_ooyala_android_StateNotifierListener_ = JNIEnv.GetMethodID (class_ref, "addListener", "(Lcom/ooyala/android/StateNotifierListener;)V");
			try {
				// stackalloc puts the one-element argument buffer on the stack. The buffer lives
				// only until this method returns, which covers the JNI call that reads it.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// A managed subclass goes through the nonvirtual branch, so an AddListener
				// override calling base reaches the Java addListener and not itself.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_addListener_Lcom_ooyala_android_StateNotifierListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addListener", "(Lcom/ooyala/android/StateNotifierListener;)V"), __args);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("removeListener", "(Lcom/ooyala/android/StateNotifierListener;)V", "GetRemoveListener_Lcom_ooyala_android_StateNotifierListener_Handler")]
		public virtual unsafe void RemoveListener (global::Com.Ooyala.Android.IStateNotifierListener p0)
		{
			if (id_removeListener_Lcom_ooyala_android_StateNotifierListener_ == IntPtr.Zero)
				id_removeListener_Lcom_ooyala_android_StateNotifierListener_ = JNIEnv.GetMethodID (class_ref, "removeListener", "(Lcom/ooyala/android/StateNotifierListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// Same stack-allocated single argument as AddListener, here carrying the listener
				// to remove.
				__args [0] = new JValue (p0);
				// Uses the same dispatch rule as AddListener, so an override calling base reaches
				// Java removeListener once.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_removeListener_Lcom_ooyala_android_StateNotifierListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeListener", "(Lcom/ooyala/android/StateNotifierListener;)V"), __args);
			} finally {
			}
		}
	}
}
