  /*
   * Binds the Java class com/evtevel/sdk/core/messages/StopMessage to a managed BaseMessage
   * subtype whose overridden AdditionalText, MessageTitle and MessageColor getters are read from
   * the Java object over JNI. An exact StopMessage is called virtually, while a managed subclass
   * is called non-virtually against StopMessage's Java class. The static n_ callbacks let Java
   * calls on a subclass's peer reach managed overrides. The class handle, method IDs and delegates
   * live in static fields, are set on first use and are shared by every instance.
   */
  using System;
  using Android.Runtime;
  
  namespace Com.Evtevel.Sdk.Core.Messages {
  
  
  	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='StopMessage']"
  	[global::Android.Runtime.Register ("com/evtevel/sdk/core/messages/StopMessage", DoNotGenerateAcw=true)]
  	public class StopMessage : global::Com.Evtevel.Sdk.Core.Messages.BaseMessage {
  
  		/// <summary>
  		/// Gives StopMessage its own cached class handle instead of BaseMessage's, so the IDs
  		/// fetched through class_ref belong to StopMessage.
  		/// </summary>
  		internal   new static IntPtr java_class_handle;
  		internal   new static IntPtr class_ref {
  			get {
  				// The handle is looked up only while java_class_handle is zero; after that the
  				// value stored through the ref argument is returned.
  				return JNIEnv.FindClass ("com/evtevel/sdk/core/messages/StopMessage", ref java_class_handle);
  			}
  		}
  
  		/// <summary>
  		/// Wraps an existing Java StopMessage reference; transfer states whether this wrapper
  		/// becomes the owner of that reference.
  		/// </summary>
  		protected StopMessage (IntPtr javaReference, JniHandleOwnership transfer)
  			: base (javaReference, transfer)
  		{}
  
  		protected override IntPtr ThresholdClass {
  			get { return class_ref; }
  		}
  
  		/// <summary>
  		/// When GetType() differs from this type, the getters take their non-virtual branch.
  		/// </summary>
  		protected override global::System.Type ThresholdType {
  			get { return typeof (StopMessage); }
  		}
  
  		static IntPtr id_ctor;
  		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='StopMessage']/constructor[@name='StopMessage' and count(parameter)=0]"
  		[Register (".ctor", "()V", "")]
  		public StopMessage () 
  			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
  		{
  			// A Handle that is already set means a Java object is attached, so construction stops
  			// here without allocating another.
  			if (Handle != IntPtr.Zero)
  				return;
  
  			try {
  				// A managed subclass gets its Java object from its own peer class, located through
  				// GetType() and the "()V" signature, rather than from StopMessage itself.
  				if (GetType () != typeof (StopMessage)) {
  					SetHandle (
  							JNIEnv.StartCreateInstance (GetType (), "()V"),
  							JniHandleOwnership.TransferLocalRef);
  					// The Java constructor runs only after SetHandle has stored the allocated
  					// object, so the wrapper is linked before constructor code executes.
  					JNIEnv.FinishCreateInstance (Handle, "()V");
  					return;
  				}
  
  				// The exact-type path fetches the <init>()V ID once and keeps it in id_ctor for
  				// later constructions.
  				if (id_ctor == IntPtr.Zero)
  					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
  				SetHandle (
  						JNIEnv.StartCreateInstance (class_ref, id_ctor),
  						JniHandleOwnership.TransferLocalRef);
  				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
  			} finally {
  			}
  		}
  
  		static Delegate cb_getAdditionalText;
  #pragma warning disable 0169
  		/// <summary>
  		/// Caches the delegate wrapping n_GetAdditionalText after the first call. The Register
  		/// attribute of AdditionalText names this method as the hook for Java-to-managed calls.
  		/// </summary>
  		static Delegate GetGetAdditionalTextHandler ()
  		{
  			if (cb_getAdditionalText == null)
  				cb_getAdditionalText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdditionalText);
  			return cb_getAdditionalText;
  		}
  
  		static IntPtr n_GetAdditionalText (IntPtr jnienv, IntPtr native__this)
  		{
  			// DoNotTransfer leaves native__this owned by the Java caller. The resolved wrapper's
  			// AdditionalText is then sent back as a new Java string.
  			global::Com.Evtevel.Sdk.Core.Messages.StopMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.StopMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
  			return JNIEnv.NewString (__this.AdditionalText);
  		}
  #pragma warning restore 0169
  
  		static IntPtr id_getAdditionalText;
  		protected override unsafe string AdditionalText {
  			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='StopMessage']/method[@name='getAdditionalText' and count(parameter)=0]"
  			[Register ("getAdditionalText", "()Ljava/lang/String;", "GetGetAdditionalTextHandler")]
  			get {
  				if (id_getAdditionalText == IntPtr.Zero)
  					id_getAdditionalText = JNIEnv.GetMethodID (class_ref, "getAdditionalText", "()Ljava/lang/String;");
  				try {
  
  					// An exact StopMessage uses the cached ID virtually. A subclass looks the ID
  					// up on ThresholdClass on every call and invokes it non-virtually, so a base
  					// call from an override does not re-enter that override.
  					if (GetType () == ThresholdType)
  						return JNIEnv.GetString (JNIEnv.CallObjectMethod(Handle, id_getAdditionalText), JniHandleOwnership.TransferLocalRef);
  					else
  						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdditionalText", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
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
  
  		/// <summary>
  		/// The int from MessageColor is passed straight back to Java with no conversion.
  		/// </summary>
  		static int n_GetMessageColor (IntPtr jnienv, IntPtr native__this)
  		{
  			global::Com.Evtevel.Sdk.Core.Messages.StopMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.StopMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
  			return __this.MessageColor;
  		}
  #pragma warning restore 0169
  
  		static IntPtr id_getMessageColor;
  		protected override unsafe int MessageColor {
  			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='StopMessage']/method[@name='getMessageColor' and count(parameter)=0]"
  			[Register ("getMessageColor", "()I", "GetGetMessageColorHandler")]
  			get {
  				if (id_getMessageColor == IntPtr.Zero)
  					id_getMessageColor = JNIEnv.GetMethodID (class_ref, "getMessageColor", "()I");
  				try {
  
  					// CallIntMethod returns the Java int directly, so unlike the string getters
  					// nothing has to be released.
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
  			global::Com.Evtevel.Sdk.Core.Messages.StopMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.StopMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
  			return JNIEnv.NewString (__this.MessageTitle);
  		}
  #pragma warning restore 0169
  
  		static IntPtr id_getMessageTitle;
  		protected override unsafe string MessageTitle {
  			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='StopMessage']/method[@name='getMessageTitle' and count(parameter)=0]"
  			[Register ("getMessageTitle", "()Ljava/lang/String;", "GetGetMessageTitleHandler")]
  			get {
  				if (id_getMessageTitle == IntPtr.Zero)
  					id_getMessageTitle = JNIEnv.GetMethodID (class_ref, "getMessageTitle", "()Ljava/lang/String;");
  				try {
  
  					// GetString with TransferLocalRef converts the Java title to a .NET string and
  					// frees the local reference.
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
