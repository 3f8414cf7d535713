/*
 * Wraps the Java com/synoren/android/MMLayout view, a RelativeLayout subclass, so managed code can
 * call it and managed subclasses can override its members. Calls run in two directions: managed
 * properties and methods call into Java, while the static n_ methods are entered from Java and
 * forward to the managed virtual members. Each overridable member names a Get...Handler connector
 * in its Register attribute, and that connector builds the JNI delegate once and caches it in a
 * cb_ field. A ThresholdType check picks between a virtual Java call and a non-virtual call to
 * MMLayout's own Java code. Method IDs and delegates are static and shared by all instances.
 */
using System;
using Android.Runtime;

namespace SynoRen.Android
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.synoren.android']/class[@name='MMLayout']"
	[global::Android.Runtime.Register ("com/synoren/android/MMLayout", DoNotGenerateAcw=true)]
	public abstract partial class MMLayout : global::Android.Widget.RelativeLayout, global::SynoRen.Android.IMMAd {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/synoren/android/MMLayout", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MMLayout); }
		}

		static IntPtr id_ctor_Landroid_content_Context_;

		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;

		/// <summary>
		/// Once created, a connector delegate stays referenced in its static cb_ field for the life
		/// of the process, so each connector builds it only once.
		/// </summary>
		static Delegate cb_getApid;
		static Delegate cb_setApid_Ljava_lang_String_;
		/// <summary>
		/// Method IDs resolved against class_ref; they are used only on the virtual path, because
		/// the non-virtual path looks up its ID through ThresholdClass on every call.
		/// </summary>
		static IntPtr id_getApid;
		static IntPtr id_setApid_Ljava_lang_String_;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.synoren.android']/class[@name='MMLayout']/field[@name='KEY_HEIGHT']"
		[Register ("KEY_HEIGHT")]
		public const string KeyHeight = (string) "height";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.synoren.android']/class[@name='MMLayout']/field[@name='KEY_WIDTH']"
		[Register ("KEY_WIDTH")]
		public const string KeyWidth = (string) "width";

		static Delegate cb_getIgnoresDensityScaling;
		static Delegate cb_setIgnoresDensityScaling_Z;
		static IntPtr id_getIgnoresDensityScaling;
		static IntPtr id_setIgnoresDensityScaling_Z;
		static Delegate cb_getListener;
		static Delegate cb_setListener_Lcom_synoren_android_RequestListener_;
		static IntPtr id_getListener;
		static IntPtr id_setListener_Lcom_synoren_android_RequestListener_;
		static Delegate cb_getMMRequest;
		static Delegate cb_setMMRequest_Lcom_synoren_android_MMRequest_;
		static IntPtr id_getMMRequest;
		static IntPtr id_setMMRequest_Lcom_synoren_android_MMRequest_;
		static Delegate cb_addBlackView;
		static IntPtr id_addBlackView;
		static IntPtr id_initLayout_Landroid_content_Context_;
		static Delegate cb_removeBlackView;
		static IntPtr id_removeBlackView;

		/// <summary>
		/// Protected wrapping constructor; the class is abstract, so only managed subclasses reach
		/// it.
		/// </summary>
		protected MMLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Connector named in the Apid getter's Register attribute; it is found by that name, and
		/// it returns the cached delegate, creating it only on the first call.
		/// </summary>
		private static Delegate GetGetApidHandler ()
		{
			if (cb_getApid == null)
				cb_getApid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApid);
			return cb_getApid;
		}

		/// <summary>
		/// Entered from Java through the registered native method; DoNotTransfer leaves
		/// native__this owned by the Java caller, and the managed Apid, overridden or not, supplies
		/// the value.
		/// </summary>
		private static IntPtr n_GetApid (IntPtr jnienv, IntPtr native__this)
		{
			global::SynoRen.Android.MMLayout __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.MMLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString returns a new local reference that becomes the JNI return value, handing
			// the string to Java.
			return JNIEnv.NewString (__this.Apid);
		}

		private static Delegate GetSetApid_Ljava_lang_String_Handler ()
		{
			if (cb_setApid_Ljava_lang_String_ == null)
				cb_setApid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetApid_Ljava_lang_String_);
			return cb_setApid_Ljava_lang_String_;
		}

		private static void n_SetApid_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::SynoRen.Android.MMLayout __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.MMLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string without taking over native_p0, which
			// the Java caller still owns.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Apid = p0;
		}

		public virtual string Apid {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='MMLayout']/method[@name='getApid' and count(parameter)=0]"
			[Register ("getApid", "()Ljava/lang/String;", "GetGetApidHandler")]
			get {
				if (id_getApid == IntPtr.Zero)
					id_getApid = JNIEnv.GetMethodID (class_ref, "getApid", "()Ljava/lang/String;");
				try {

					// Example: a managed subclass MyLayout overrides Apid and calls base.Apid, so
					// GetType() is MyLayout while ThresholdType stays MMLayout. The else branch
					// therefore calls MMLayout's Java getApid non-virtually; a virtual call would
					// dispatch to the subclass's Java override and come straight back into the
					// managed override.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getApid), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getApid", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setApid", "(Ljava/lang/String;)V", "GetSetApid_Ljava_lang_String_Handler")]
			set {
				if (id_setApid_Ljava_lang_String_ == IntPtr.Zero)
					id_setApid_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setApid", "(Ljava/lang/String;)V");
				// The Java string is a local reference owned by this setter and is deleted in
				// finally, on both the virtual and the non-virtual path.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (native_value);
					// Same threshold test as the getter: only a wrapper whose type equals
					// ThresholdType uses the cached virtual ID.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setApid_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setApid", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		private static Delegate GetGetIgnoresDensityScalingHandler ()
		{
			if (cb_getIgnoresDensityScaling == null)
				cb_getIgnoresDensityScaling = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetIgnoresDensityScaling);
			return cb_getIgnoresDensityScaling;
		}

		/// <summary>
		/// The JNI boolean arrives as a bool, so it needs no conversion and there is no handle to
		/// release.
		/// </summary>
		private static bool n_GetIgnoresDensityScaling (IntPtr jnienv, IntPtr native__this)
		{
			global::SynoRen.Android.MMLayout __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.MMLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IgnoresDensityScaling;
		}

		private static Delegate GetSetIgnoresDensityScaling_ZHandler ()
		{
			if (cb_setIgnoresDensityScaling_Z == null)
				cb_setIgnoresDensityScaling_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetIgnoresDensityScaling_Z);
			return cb_setIgnoresDensityScaling_Z;
		}

		private static void n_SetIgnoresDensityScaling_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::SynoRen.Android.MMLayout __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.MMLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigning through the virtual property lets a managed override see values set from
			// Java.
			__this.IgnoresDensityScaling = p0;
		}

		public virtual bool IgnoresDensityScaling {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='MMLayout']/method[@name='getIgnoresDensityScaling' and count(parameter)=0]"
			[Register ("getIgnoresDensityScaling", "()Z", "GetGetIgnoresDensityScalingHandler")]
			get {
				if (id_getIgnoresDensityScaling == IntPtr.Zero)
					id_getIgnoresDensityScaling = JNIEnv.GetMethodID (class_ref, "getIgnoresDensityScaling", "()Z");
				try {

					// The non-virtual branch resolves a fresh method ID through ThresholdClass
					// each time instead of using the cached one.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_getIgnoresDensityScaling);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIgnoresDensityScaling", "()Z"));
				} finally {
				}
			}
			[Register ("setIgnoresDensityScaling", "(Z)V", "GetSetIgnoresDensityScaling_ZHandler")]
			set {
				if (id_setIgnoresDensityScaling_Z == IntPtr.Zero)
					id_setIgnoresDensityScaling_Z = JNIEnv.GetMethodID (class_ref, "setIgnoresDensityScaling", "(Z)V");
				try {
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setIgnoresDensityScaling_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIgnoresDensityScaling", "(Z)V"), __args);
				} finally {
				}
			}
		}

		private static Delegate GetGetListenerHandler ()
		{
			if (cb_getListener == null)
				cb_getListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetListener);
			return cb_getListener;
		}

		private static IntPtr n_GetListener (IntPtr jnienv, IntPtr native__this)
		{
			global::SynoRen.Android.MMLayout __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.MMLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the listener's Java object as
			// the return value.
			return JNIEnv.ToLocalJniHandle (__this.Listener);
		}

		private static Delegate GetSetListener_Lcom_synoren_android_RequestListener_Handler ()
		{
			if (cb_setListener_Lcom_synoren_android_RequestListener_ == null)
				cb_setListener_Lcom_synoren_android_RequestListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetListener_Lcom_synoren_android_RequestListener_);
			return cb_setListener_Lcom_synoren_android_RequestListener_;
		}

		private static void n_SetListener_Lcom_synoren_android_RequestListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::SynoRen.Android.MMLayout __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.MMLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer maps the argument to a managed IRequestListener without taking
			// ownership of native_p0.
			global::SynoRen.Android.IRequestListener p0 = global::Java.Lang.Object.GetObject<global::SynoRen.Android.IRequestListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Listener = p0;
		}

		public virtual global::SynoRen.Android.IRequestListener Listener {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='MMLayout']/method[@name='getListener' and count(parameter)=0]"
			[Register ("getListener", "()Lcom/synoren/android/RequestListener;", "GetGetListenerHandler")]
			get {
				if (id_getListener == IntPtr.Zero)
					id_getListener = JNIEnv.GetMethodID (class_ref, "getListener", "()Lcom/synoren/android/RequestListener;");
				try {

					// Both branches pass the returned local reference to GetObject with
					// TransferLocalRef, so the wrapper takes ownership of it either way.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::SynoRen.Android.IRequestListener> (JNIEnv.CallObjectMethod (Handle, id_getListener), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::SynoRen.Android.IRequestListener> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getListener", "()Lcom/synoren/android/RequestListener;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setListener", "(Lcom/synoren/android/RequestListener;)V", "GetSetListener_Lcom_synoren_android_RequestListener_Handler")]
			set {
				if (id_setListener_Lcom_synoren_android_RequestListener_ == IntPtr.Zero)
					id_setListener_Lcom_synoren_android_RequestListener_ = JNIEnv.GetMethodID (class_ref, "setListener", "(Lcom/synoren/android/RequestListener;)V");
				try {
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (value);
					// The listener goes into a JValue without a separate local reference, so the
					// finally block has nothing to delete.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setListener_Lcom_synoren_android_RequestListener_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setListener", "(Lcom/synoren/android/RequestListener;)V"), __args);
				} finally {
				}
			}
		}

		private static Delegate GetGetMMRequestHandler ()
		{
			if (cb_getMMRequest == null)
				cb_getMMRequest = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMMRequest);
			return cb_getMMRequest;
		}

		private static IntPtr n_GetMMRequest (IntPtr jnienv, IntPtr native__this)
		{
			global::SynoRen.Android.MMLayout __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.MMLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed MMRequest, possibly from an override, goes back to Java as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.MMRequest);
		}

		private static Delegate GetSetMMRequest_Lcom_synoren_android_MMRequest_Handler ()
		{
			if (cb_setMMRequest_Lcom_synoren_android_MMRequest_ == null)
				cb_setMMRequest_Lcom_synoren_android_MMRequest_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMMRequest_Lcom_synoren_android_MMRequest_);
			return cb_setMMRequest_Lcom_synoren_android_MMRequest_;
		}

		private static void n_SetMMRequest_Lcom_synoren_android_MMRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::SynoRen.Android.MMLayout __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.MMLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming request is wrapped without taking ownership before it is passed to the
			// virtual setter.
			global::SynoRen.Android.MMRequest p0 = global::Java.Lang.Object.GetObject<global::SynoRen.Android.MMRequest> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MMRequest = p0;
		}

		public virtual global::SynoRen.Android.MMRequest MMRequest {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='MMLayout']/method[@name='getMMRequest' and count(parameter)=0]"
			[Register ("getMMRequest", "()Lcom/synoren/android/MMRequest;", "GetGetMMRequestHandler")]
			get {
				if (id_getMMRequest == IntPtr.Zero)
					id_getMMRequest = JNIEnv.GetMethodID (class_ref, "getMMRequest", "()Lcom/synoren/android/MMRequest;");
				try {

					// Same virtual versus non-virtual choice as Apid, here returning a wrapped
					// MMRequest.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::SynoRen.Android.MMRequest> (JNIEnv.CallObjectMethod (Handle, id_getMMRequest), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::SynoRen.Android.MMRequest> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMMRequest", "()Lcom/synoren/android/MMRequest;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setMMRequest", "(Lcom/synoren/android/MMRequest;)V", "GetSetMMRequest_Lcom_synoren_android_MMRequest_Handler")]
			set {
				if (id_setMMRequest_Lcom_synoren_android_MMRequest_ == IntPtr.Zero)
					id_setMMRequest_Lcom_synoren_android_MMRequest_ = JNIEnv.GetMethodID (class_ref, "setMMRequest", "(Lcom/synoren/android/MMRequest;)V");
				try {
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setMMRequest_Lcom_synoren_android_MMRequest_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMMRequest", "(Lcom/synoren/android/MMRequest;)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector for addBlackView; its delegate takes no arguments beyond the JNI environment
		/// and the target object.
		/// </summary>
		private static Delegate GetAddBlackViewHandler ()
		{
			if (cb_addBlackView == null)
				cb_addBlackView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AddBlackView);
			return cb_addBlackView;
		}

		private static void n_AddBlackView (IntPtr jnienv, IntPtr native__this)
		{
			global::SynoRen.Android.MMLayout __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.MMLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual AddBlackView, so a managed override runs in place of the Java
			// method when Java invokes addBlackView.
			__this.AddBlackView ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='MMLayout']/method[@name='addBlackView' and count(parameter)=0]"
		[Register ("addBlackView", "()V", "GetAddBlackViewHandler")]
		public virtual void AddBlackView ()
		{
			if (id_addBlackView == IntPtr.Zero)
				id_addBlackView = JNIEnv.GetMethodID (class_ref, "addBlackView", "()V");
			try {
				// When a subclass overrides AddBlackView and calls base, the else branch runs
				// MMLayout's Java addBlackView directly and avoids re-entering the override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_addBlackView);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addBlackView", "()V"));
			} finally {
			}
		}

		private static Delegate GetRemoveBlackViewHandler ()
		{
			if (cb_removeBlackView == null)
				cb_removeBlackView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveBlackView);
			return cb_removeBlackView;
		}

		private static void n_RemoveBlackView (IntPtr jnienv, IntPtr native__this)
		{
			global::SynoRen.Android.MMLayout __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.MMLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards a Java removeBlackView call to the managed virtual method, with the same
			// ownership rules as n_AddBlackView.
			__this.RemoveBlackView ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='MMLayout']/method[@name='removeBlackView' and count(parameter)=0]"
		[Register ("removeBlackView", "()V", "GetRemoveBlackViewHandler")]
		public virtual void RemoveBlackView ()
		{
			if (id_removeBlackView == IntPtr.Zero)
				id_removeBlackView = JNIEnv.GetMethodID (class_ref, "removeBlackView", "()V");
			try {
				// Same threshold test as AddBlackView: the virtual call uses the cached ID, while
				// the non-virtual call resolves its ID through ThresholdClass each time.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_removeBlackView);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeBlackView", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Creates a new IRequestListenerImplementor bound to this layout each time it is called.
		/// </summary>
		private IRequestListenerImplementor __CreateIRequestListenerImplementor ()
		{
			return new IRequestListenerImplementor (this);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.synoren.android']/class[@name='MMLayout$LayoutGestureListener']"
		[global::Android.Runtime.Register ("com/synoren/android/MMLayout$LayoutGestureListener", DoNotGenerateAcw=true)]
		public class LayoutGestureListener : global::Android.Views.GestureDetector.SimpleOnGestureListener {

			/// <summary>
			/// Hides the outer class_ref so the nested gesture listener resolves and caches its own
			/// Java class, MMLayout$LayoutGestureListener.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/synoren/android/MMLayout$LayoutGestureListener", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (LayoutGestureListener); }
			}

			/// <summary>
			/// Protected wrapping constructor; instances come from existing Java references or
			/// managed subclasses.
			/// </summary>
			protected LayoutGestureListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_ctor_Lcom_synoren_android_MMLayout_;
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.synoren.android']/class[@name='MMLayout$MMLayoutMMAdImpl']"
		[global::Android.Runtime.Register ("com/synoren/android/MMLayout$MMLayoutMMAdImpl", DoNotGenerateAcw=true)]
		public partial class MMLayoutMMAdImpl : global::SynoRen.Android.MMAdImpl {

			/// <summary>
			/// Separate class-reference cache for MMLayout$MMLayoutMMAdImpl, hiding the one
			/// inherited through MMAdImpl.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/synoren/android/MMLayout$MMLayoutMMAdImpl", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (MMLayoutMMAdImpl); }
			}

			protected MMLayoutMMAdImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_ctor_Lcom_synoren_android_MMLayout_Landroid_content_Context_;
			static Delegate cb_setClickable_Z;
			static IntPtr id_setClickable_Z;
#pragma warning disable 0169
			/// <summary>
			/// Connector named in SetClickable's Register attribute and reached by that name, which
			/// lets Java calls to setClickable reach a managed override.
			/// </summary>
			static Delegate GetSetClickable_ZHandler ()
			{
				if (cb_setClickable_Z == null)
					cb_setClickable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetClickable_Z);
				return cb_setClickable_Z;
			}

			/// <summary>
			/// Wraps the Java target without taking ownership and forwards the flag to the virtual
			/// SetClickable.
			/// </summary>
			static void n_SetClickable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::SynoRen.Android.MMLayout.MMLayoutMMAdImpl __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.MMLayout.MMLayoutMMAdImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetClickable (p0);
			}
#pragma warning restore 0169


			[Register ("setClickable", "(Z)V", "GetSetClickable_ZHandler")]
			public virtual unsafe void SetClickable (bool p0)
			{
				// The method ID is cached against this nested class's own class_ref, not
				// MMLayout's.
				if (id_setClickable_Z == IntPtr.Zero)
					id_setClickable_Z = JNIEnv.GetMethodID (class_ref, "setClickable", "(Z)V");
				try {
					// stackalloc keeps the single argument on the stack instead of in a heap
					// array; the pointer is only valid until the method returns, which covers the
					// JNI call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					// A subclass that overrides SetClickable and calls base takes the non-virtual
					// branch to the Java setClickable of MMLayoutMMAdImpl, avoiding a loop back
					// into the override.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setClickable_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setClickable", "(Z)V"), __args);
				} finally {
				}
			}
		}

	}
}
