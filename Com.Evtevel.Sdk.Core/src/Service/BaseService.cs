/*
 * Exposes a Java service base class to managed code: managed callers can read and write its init
 * flag and call its lifecycle methods, and managed subclasses can override them. Each
 * managed-to-Java call looks up a JNI field or method ID once, caches it in a static IntPtr, and
 * uses it on the wrapped object's Handle. For Java-to-managed calls, each Get...Handler method
 * named in a Register attribute builds a delegate to an n_ method. That n_ method finds the
 * managed peer of the Java object and calls its virtual member. BaseServiceInvoker stands in when
 * a Java object of an unbound subclass must appear as the abstract BaseService, and forwards the
 * abstract methods straight to Java.
 */
using System;
using Android.Runtime;

namespace Com.Evtevel.Sdk.Core.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='BaseService']"
	[global::Android.Runtime.Register ("com/evtevel/sdk/core/service/BaseService", DoNotGenerateAcw=true)]
	public abstract partial class BaseService : global::Java.Lang.Object {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='BaseService']/field[@name='mIsInit']"
		[Register ("mIsInit")]
		protected bool MIsInit {
			// The field ID is resolved on first use and reused afterwards; "Z" is the JNI
			// signature for a Java boolean.
			get {
				if (mIsInit_jfieldId == IntPtr.Zero)
					mIsInit_jfieldId = JNIEnv.GetFieldID (class_ref, "mIsInit", "Z");
				// The flag is read from the Java object on every access, so it always reflects
				// Java-side changes and is never cached in managed memory.
				return JNIEnv.GetBooleanField (Handle, mIsInit_jfieldId);
			}
			set {
				if (mIsInit_jfieldId == IntPtr.Zero)
					mIsInit_jfieldId = JNIEnv.GetFieldID (class_ref, "mIsInit", "Z");

				try {
					// The write goes straight into the Java field, so Java code that checks
					// mIsInit sees the new value immediately.
					JNIEnv.SetField (Handle, mIsInit_jfieldId, value);
				} finally {
				}
			}
		}
		/// <summary>
		/// Shared by every instance; IntPtr.Zero means the ID has not been looked up yet, which is
		/// what the accessors test.
		/// </summary>
		static IntPtr mIsInit_jfieldId;

		/// <summary>
		/// Filled by JNIEnv.FindClass on the first class_ref access, so later accesses reuse the
		/// same class reference instead of searching again.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/core/service/BaseService", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists; transfer says whether this wrapper
		/// takes over the given JNI reference.
		/// </summary>
		protected BaseService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// ThresholdClass and ThresholdType together decide whether the virtual members below call
		/// Java virtually or nonvirtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BaseService); }
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='BaseService']/constructor[@name='BaseService' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public BaseService () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set here when Java created the object and the managed peer
			// is being attached, so a second Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java instance is created from the Java type
				// registered for that subclass, so Java calls to overridden methods reach the
				// managed overrides.
				if (GetType () != typeof (BaseService)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}


		/// <summary>
		/// Holds the delegate so it is created once and stays referenced for as long as Java may
		/// call through it.
		/// </summary>
		static Delegate cb_isInitInternal;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on IsInitInternal names this method, and the delegate it returns
		/// is what Java's isInitInternal call is routed to when a managed subclass overrides it.
		/// </summary>
		static  Delegate GetIsInitInternalHandler ()
		{
			if (cb_isInitInternal == null)
				cb_isInitInternal = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInitInternal);
			return cb_isInitInternal;
		}

		/// <summary>
		/// DoNotTransfer is used because the JNI reference belongs to the Java caller and is only
		/// valid for this call, so the peer lookup must not take ownership of it.
		/// </summary>
		static bool n_IsInitInternal (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Core.Service.BaseService __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Service.BaseService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInitInternal;
		}
#pragma warning restore 0169

		static IntPtr id_isInitInternal;
		/// <summary>
		/// Virtual, so a managed subclass may override it, and Java callers then reach that
		/// override through n_IsInitInternal.
		/// </summary>
		public virtual unsafe bool IsInitInternal {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='BaseService']/method[@name='isInitInternal' and count(parameter)=0]"
			[Register ("isInitInternal", "()Z", "GetIsInitInternalHandler")]
			get {
				if (id_isInitInternal == IntPtr.Zero)
					id_isInitInternal = JNIEnv.GetMethodID (class_ref, "isInitInternal", "()Z");
				try {
					// When the runtime type equals ThresholdType, this is a plain wrapper and a
					// virtual Java call is correct. For a managed subclass, the Java override
					// would call back into managed code. A virtual call would therefore re-enter
					// the managed override, so the Java BaseService implementation is called
					// nonvirtually instead, as a base call would be.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isInitInternal);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isInitInternal", "()Z"));
				} finally {
				}
			}
		}

		static Delegate cb_init;
#pragma warning disable 0169
		/// <summary>
		/// Connector for Java's init; the delegate is built once and handed to the runtime when a
		/// managed subclass overrides Init.
		/// </summary>
		static  Delegate GetInitHandler ()
		{
			if (cb_init == null)
				cb_init = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Init);
			return cb_init;
		}

		/// <summary>
		/// Called from Java on a managed subclass's Java object; it looks up the managed peer and
		/// dispatches to its Init override.
		/// </summary>
		static void n_Init (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Core.Service.BaseService __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Service.BaseService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Init ();
		}
#pragma warning restore 0169

		static IntPtr id_init;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='BaseService']/method[@name='init' and count(parameter)=0]"
		[Register ("init", "()V", "GetInitHandler")]
		public virtual unsafe void Init ()
		{
			// The same virtual-or-nonvirtual rule as IsInitInternal applies, so base.Init() in an
			// override runs Java's own init and does not loop.
			if (id_init == IntPtr.Zero)
				id_init = JNIEnv.GetMethodID (class_ref, "init", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_init);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "init", "()V"));
			} finally {
			}
		}

		static Delegate cb_postInit;
#pragma warning disable 0169
		/// <summary>
		/// Connector for Java's postInit; PostInit is abstract, so every managed subclass is
		/// reached from Java through this delegate.
		/// </summary>
		static  Delegate GetPostInitHandler ()
		{
			if (cb_postInit == null)
				cb_postInit = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PostInit);
			return cb_postInit;
		}

		static void n_PostInit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Core.Service.BaseService __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Service.BaseService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PostInit ();
		}
#pragma warning restore 0169

		static Delegate cb_postServiceMessage_Lcom_evtevel_sdk_core_messages_BaseMessage_;
#pragma warning disable 0169
		static  Delegate GetPostServiceMessage_Lcom_evtevel_sdk_core_messages_BaseMessage_Handler ()
		{
			if (cb_postServiceMessage_Lcom_evtevel_sdk_core_messages_BaseMessage_ == null)
				cb_postServiceMessage_Lcom_evtevel_sdk_core_messages_BaseMessage_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_PostServiceMessage_Lcom_evtevel_sdk_core_messages_BaseMessage_);
			return cb_postServiceMessage_Lcom_evtevel_sdk_core_messages_BaseMessage_;
		}

		/// <summary>
		/// Both references come from the Java caller, so neither the service nor the message is
		/// taken over by the peers created here.
		/// </summary>
		static void n_PostServiceMessage_Lcom_evtevel_sdk_core_messages_BaseMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evtevel.Sdk.Core.Service.BaseService __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Service.BaseService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Evtevel.Sdk.Core.Messages.BaseMessage p0 = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.BaseMessage> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PostServiceMessage (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The cached ID belongs to a method whose signature names the exact message parameter
		/// type; a different type would make GetMethodID fail to find it.
		/// </summary>
		static IntPtr id_postServiceMessage_Lcom_evtevel_sdk_core_messages_BaseMessage_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='BaseService']/method[@name='postServiceMessage' and count(parameter)=1 and parameter[1][@type='com.evtevel.sdk.core.messages.BaseMessage']]"
		[Register ("postServiceMessage", "(Lcom/evtevel/sdk/core/messages/BaseMessage;)V", "GetPostServiceMessage_Lcom_evtevel_sdk_core_messages_BaseMessage_Handler")]
		protected virtual unsafe void PostServiceMessage (global::Com.Evtevel.Sdk.Core.Messages.BaseMessage p0)
		{
			if (id_postServiceMessage_Lcom_evtevel_sdk_core_messages_BaseMessage_ == IntPtr.Zero)
				id_postServiceMessage_Lcom_evtevel_sdk_core_messages_BaseMessage_ = JNIEnv.GetMethodID (class_ref, "postServiceMessage", "(Lcom/evtevel/sdk/core/messages/BaseMessage;)V");
			try {
				// A one-element JValue array on the stack carries the message reference as the
				// single JNI argument.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The same dispatch rule applies as in Init, so a managed override that calls base
				// reaches Java's postServiceMessage, not itself.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_postServiceMessage_Lcom_evtevel_sdk_core_messages_BaseMessage_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "postServiceMessage", "(Lcom/evtevel/sdk/core/messages/BaseMessage;)V"), __args);
			} finally {
			}
		}

		static Delegate cb_restoreInstanceState;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the abstract RestoreInstanceState; a managed subclass's override is
		/// reached from Java through this delegate.
		/// </summary>
		static  Delegate GetRestoreInstanceStateHandler ()
		{
			if (cb_restoreInstanceState == null)
				cb_restoreInstanceState = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RestoreInstanceState);
			return cb_restoreInstanceState;
		}

		static void n_RestoreInstanceState (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Core.Service.BaseService __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Service.BaseService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RestoreInstanceState ();
		}
#pragma warning restore 0169

		static Delegate cb_saveInstanceState;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the abstract SaveInstanceState, built and cached the same way as the other
		/// handlers.
		/// </summary>
		static  Delegate GetSaveInstanceStateHandler ()
		{
			if (cb_saveInstanceState == null)
				cb_saveInstanceState = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SaveInstanceState);
			return cb_saveInstanceState;
		}

		static void n_SaveInstanceState (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Core.Service.BaseService __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Service.BaseService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SaveInstanceState ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='BaseService']/method[@name='postInit' and count(parameter)=0]"
		[Register ("postInit", "()V", "GetPostInitHandler")]
		public abstract void PostInit ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='BaseService']/method[@name='restoreInstanceState' and count(parameter)=0]"
		[Register ("restoreInstanceState", "()V", "GetRestoreInstanceStateHandler")]
		protected abstract void RestoreInstanceState ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='BaseService']/method[@name='saveInstanceState' and count(parameter)=0]"
		[Register ("saveInstanceState", "()V", "GetSaveInstanceStateHandler")]
		public abstract void SaveInstanceState ();
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='BaseService']"
	[global::Android.Runtime.Register ("com/evtevel/sdk/core/service/BaseService", DoNotGenerateAcw=true)]
	internal partial class BaseServiceInvoker : BaseService {

		/// <summary>
		/// Only wraps Java objects that already exist; it never creates a Java instance of its own.
		/// </summary>
		public BaseServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Returning the invoker's own type makes GetType() equal ThresholdType, so inherited
		/// members such as Init use plain virtual Java calls on the wrapped object.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BaseServiceInvoker); }
		}

		static IntPtr id_postInit;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='BaseService']/method[@name='postInit' and count(parameter)=0]"
		[Register ("postInit", "()V", "GetPostInitHandler")]
		public override unsafe void PostInit ()
		{
			// The ID is looked up on the BaseService class, and the virtual call then runs
			// whichever postInit the wrapped object's actual Java class provides.
			if (id_postInit == IntPtr.Zero)
				id_postInit = JNIEnv.GetMethodID (class_ref, "postInit", "()V");
			try {
				JNIEnv.CallVoidMethod  (Handle, id_postInit);
			} finally {
			}
		}

		static IntPtr id_restoreInstanceState;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='BaseService']/method[@name='restoreInstanceState' and count(parameter)=0]"
		[Register ("restoreInstanceState", "()V", "GetRestoreInstanceStateHandler")]
		protected override unsafe void RestoreInstanceState ()
		{
			// Like PostInit, this forwards to the Java object's own restoreInstanceState with a
			// virtual call and no threshold check.
			if (id_restoreInstanceState == IntPtr.Zero)
				id_restoreInstanceState = JNIEnv.GetMethodID (class_ref, "restoreInstanceState", "()V");
			try {
				JNIEnv.CallVoidMethod  (Handle, id_restoreInstanceState);
			} finally {
			}
		}

		static IntPtr id_saveInstanceState;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='BaseService']/method[@name='saveInstanceState' and count(parameter)=0]"
		[Register ("saveInstanceState", "()V", "GetSaveInstanceStateHandler")]
		public override unsafe void SaveInstanceState ()
		{
			// Forwards to the wrapped object's Java saveInstanceState through a cached method ID.
			if (id_saveInstanceState == IntPtr.Zero)
				id_saveInstanceState = JNIEnv.GetMethodID (class_ref, "saveInstanceState", "()V");
			try {
				JNIEnv.CallVoidMethod  (Handle, id_saveInstanceState);
			} finally {
			}
		}
	}

}
