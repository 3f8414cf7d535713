  /*
   * Wraps the Java class com/evtevel/sdk/core/messages/ServiceInitMessage as a managed BaseMessage
   * subtype with four getters, three returning strings and one an int, each read from the Java
   * object through JNI. Managed reads go through the property getters. These call the Java method
   * virtually on a plain instance, and bind to this class's Java implementation when the instance
   * is a managed subclass. Java calls on a managed subclass's peer come back through the n_
   * callbacks, which the runtime reaches via the handler methods named in the Register attributes.
   * The class handle, method IDs and delegates are static, filled on first use and shared by all
   * instances.
   */
  using System;
  using Android.Runtime;
  
  namespace Com.Evtevel.Sdk.Core.Messages {
  
  
  	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='ServiceInitMessage']"
  	[global::Android.Runtime.Register ("com/evtevel/sdk/core/messages/ServiceInitMessage", DoNotGenerateAcw=true)]
  	public class ServiceInitMessage : global::Com.Evtevel.Sdk.Core.Messages.BaseMessage {
  
  		/// <summary>
  		/// Hides BaseMessage's class handle with a slot of this class's own, so the lookup below
  		/// caches the ServiceInitMessage Java class rather than the base class.
  		/// </summary>
  		internal   new static IntPtr java_class_handle;
  		/// <summary>
  		/// JNIEnv.FindClass looks the class up only while java_class_handle is zero and stores the
  		/// result through the ref argument, so later reads return the cached handle.
  		/// </summary>
  		internal   new static IntPtr class_ref {
  			get {
  				return JNIEnv.FindClass ("com/evtevel/sdk/core/messages/ServiceInitMessage", ref java_class_handle);
  			}
  		}
  
  		protected ServiceInitMessage (IntPtr javaReference, JniHandleOwnership transfer)
  			: base (javaReference, transfer)
  		{}
  
  		protected override IntPtr ThresholdClass {
  			get { return class_ref; }
  		}
  
  		/// <summary>
  		/// Each getter compares GetType() with this value. Equal means an exact ServiceInitMessage
  		/// and a virtual call; different means a managed subclass and a non-virtual call against
  		/// ThresholdClass.
  		/// </summary>
  		protected override global::System.Type ThresholdType {
  			get { return typeof (ServiceInitMessage); }
  		}
  
  		static IntPtr id_ctor;
  		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='ServiceInitMessage']/constructor[@name='ServiceInitMessage' and count(parameter)=0]"
  		[Register (".ctor", "()V", "")]
  		public ServiceInitMessage () 
  			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
  		{
  			// A non-zero Handle means a Java object was already attached to this wrapper before
  			// the body ran, so no second one is created.
  			if (Handle != IntPtr.Zero)
  				return;
  
  			try {
  				// A managed subclass needs its own Java peer class. StartCreateInstance is given
  				// the managed type and the "()V" signature to find that class, so Java calls to
  				// the getters can reach the subclass's overrides.
  				if (GetType () != typeof (ServiceInitMessage)) {
  					SetHandle (
  							JNIEnv.StartCreateInstance (GetType (), "()V"),
  							JniHandleOwnership.TransferLocalRef);
  					// Allocation and the Java constructor call are separate steps, so the wrapper
  					// already holds the new handle while the Java constructor runs. The return
  					// keeps the exact-type path below from running.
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
  
  		static IntPtr id_ctor_Lcom_evtevel_sdk_core_service_BaseService_;
  
  		static Delegate cb_getAdditionalText;
  #pragma warning disable 0169
  		/// <summary>
  		/// Builds the delegate around n_GetAdditionalText on the first call and caches it. The
  		/// Register attribute on AdditionalText names this method, which lets the runtime bind a
  		/// managed subclass's getAdditionalText to managed code.
  		/// </summary>
  		static Delegate GetGetAdditionalTextHandler ()
  		{
  			if (cb_getAdditionalText == null)
  				cb_getAdditionalText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdditionalText);
  			return cb_getAdditionalText;
  		}
  
  		/// <summary>
  		/// Called from Java. It finds the managed wrapper for native__this without taking ownership
  		/// of that reference, reads AdditionalText so any managed override runs, and returns the
  		/// value as a new Java string.
  		/// </summary>
  		static IntPtr n_GetAdditionalText (IntPtr jnienv, IntPtr native__this)
  		{
  			global::Com.Evtevel.Sdk.Core.Messages.ServiceInitMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.ServiceInitMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
  			return JNIEnv.NewString (__this.AdditionalText);
  		}
  #pragma warning restore 0169
  
  		static IntPtr id_getAdditionalText;
  		/// <summary>
  		/// The cached ID serves only the virtual branch. The non-virtual branch looks the ID up
  		/// again on ThresholdClass on every call, so an override that reads base.AdditionalText
  		/// reaches ServiceInitMessage's Java code instead of looping back into itself.
  		/// </summary>
  		protected override unsafe string AdditionalText {
  			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='ServiceInitMessage']/method[@name='getAdditionalText' and count(parameter)=0]"
  			[Register ("getAdditionalText", "()Ljava/lang/String;", "GetGetAdditionalTextHandler")]
  			get {
  				if (id_getAdditionalText == IntPtr.Zero)
  					id_getAdditionalText = JNIEnv.GetMethodID (class_ref, "getAdditionalText", "()Ljava/lang/String;");
  				try {
  
  					// GetString with TransferLocalRef turns the returned Java string into a .NET
  					// string and releases the local reference.
  					if (GetType () == ThresholdType)
  						return JNIEnv.GetString (JNIEnv.CallObjectMethod(Handle, id_getAdditionalText), JniHandleOwnership.TransferLocalRef);
  					else
  						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdditionalText", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
  				} finally {
  				}
  			}
  		}
  
  		static Delegate cb_getClassName;
  #pragma warning disable 0169
  		static Delegate GetGetClassNameHandler ()
  		{
  			if (cb_getClassName == null)
  				cb_getClassName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetClassName);
  			return cb_getClassName;
  		}
  
  		static IntPtr n_GetClassName (IntPtr jnienv, IntPtr native__this)
  		{
  			global::Com.Evtevel.Sdk.Core.Messages.ServiceInitMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.ServiceInitMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
  			return JNIEnv.NewString (__this.ClassName);
  		}
  #pragma warning restore 0169
  
  		static IntPtr id_getClassName;
  		/// <summary>
  		/// Declared public virtual instead of overriding a protected BaseMessage member, so code
  		/// outside the hierarchy can read it and subclasses may override it. It uses the same two
  		/// dispatch branches as AdditionalText.
  		/// </summary>
  		public virtual unsafe string ClassName {
  			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='ServiceInitMessage']/method[@name='getClassName' and count(parameter)=0]"
  			[Register ("getClassName", "()Ljava/lang/String;", "GetGetClassNameHandler")]
  			get {
  				if (id_getClassName == IntPtr.Zero)
  					id_getClassName = JNIEnv.GetMethodID (class_ref, "getClassName", "()Ljava/lang/String;");
  				try {
  
  					if (GetType () == ThresholdType)
  						return JNIEnv.GetString (JNIEnv.CallObjectMethod(Handle, id_getClassName), JniHandleOwnership.TransferLocalRef);
  					else
  						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getClassName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
  				} finally {
  				}
  			}
  		}
  
  		static Delegate cb_getMessageColor;
  #pragma warning disable 0169
  		static Delegate GetGetMessageColorHandler ()
  		{
  			if (cb_getMessageColor == null)
  				cb_getMessageColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMessageColor);
  			return cb_getMessageColor;
  		}
  
  		static int n_GetMessageColor (IntPtr jnienv, IntPtr native__this)
  		{
  			global::Com.Evtevel.Sdk.Core.Messages.ServiceInitMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.ServiceInitMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
  			return __this.MessageColor;
  		}
  #pragma warning restore 0169
  
  		static IntPtr id_getMessageColor;
  		/// <summary>
  		/// The "()I" signature binds a no-argument Java method that returns int. CallIntMethod
  		/// hands that value back directly, leaving no reference to release.
  		/// </summary>
  		protected override unsafe int MessageColor {
  			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='ServiceInitMessage']/method[@name='getMessageColor' and count(parameter)=0]"
  			[Register ("getMessageColor", "()I", "GetGetMessageColorHandler")]
  			get {
  				if (id_getMessageColor == IntPtr.Zero)
  					id_getMessageColor = JNIEnv.GetMethodID (class_ref, "getMessageColor", "()I");
  				try {
  
  					if (GetType () == ThresholdType)
  						return JNIEnv.CallIntMethod(Handle, id_getMessageColor);
  					else
  						return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessageColor", "()I"));
  				} finally {
  				}
  			}
  		}
  
  		static Delegate cb_getMessageTitle;
  #pragma warning disable 0169
  		static Delegate GetGetMessageTitleHandler ()
  		{
  			if (cb_getMessageTitle == null)
  				cb_getMessageTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMessageTitle);
  			return cb_getMessageTitle;
  		}
  
  		static IntPtr n_GetMessageTitle (IntPtr jnienv, IntPtr native__this)
  		{
  			global::Com.Evtevel.Sdk.Core.Messages.ServiceInitMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.ServiceInitMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
  			return JNIEnv.NewString (__this.MessageTitle);
  		}
  #pragma warning restore 0169
  
  		static IntPtr id_getMessageTitle;
  		/// <summary>
  		/// Uses the same two-branch dispatch as the other string getters. When Java asks a managed
  		/// subclass's peer for the title, n_GetMessageTitle routes the call to that subclass's
  		/// override.
  		/// </summary>
  		protected override unsafe string MessageTitle {
  			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='ServiceInitMessage']/method[@name='getMessageTitle' and count(parameter)=0]"
  			[Register ("getMessageTitle", "()Ljava/lang/String;", "GetGetMessageTitleHandler")]
  			get {
  				if (id_getMessageTitle == IntPtr.Zero)
  					id_getMessageTitle = JNIEnv.GetMethodID (class_ref, "getMessageTitle", "()Ljava/lang/String;");
  				try {
  
  					if (GetType () == ThresholdType)
  						return JNIEnv.GetString (JNIEnv.CallObjectMethod(Handle, id_getMessageTitle), JniHandleOwnership.TransferLocalRef);
  					else
  						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessageTitle", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
  				} finally {
  				}
  			}
  		}
  
  	}
  }
