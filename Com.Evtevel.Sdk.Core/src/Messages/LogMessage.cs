/*
 * Exposes a Java LogMessage object to .NET and lets .NET subclasses override its getters so that
 * Java callers reach those overrides. Each getter calls into Java through JNI using a method ID
 * that is cached after the first lookup. If the wrapper's runtime type is exactly LogMessage the
 * call is virtual; if it is a managed subclass, the call goes nonvirtually to LogMessage's own
 * Java method. The reverse path runs through the n_ callbacks: they find the managed wrapper for
 * the Java object and return its property value, turning strings into new Java strings. The nested
 * LogType wraps a Java enum, reading four constants from static fields and the full set from
 * values().
 */
using System;
using Java.Interop;
using Java.Lang;
using Android.Runtime;

namespace Com.Evtevel.Sdk.Core.Messages
{
	[global::Android.Runtime.Register ("com/evtevel/sdk/core/messages/LogMessage", DoNotGenerateAcw=true)]
	public partial class LogMessage : global::Com.Evtevel.Sdk.Core.Messages.BaseMessage {

		/// <summary>
		/// Holds the Java class reference that FindClass fills on the first read of class_ref and
		/// reuses afterwards; new keeps it apart from any member of BaseMessage with the same name,
		/// so this class resolves its own Java class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every method ID below, and the target of each nonvirtual call, comes from this class;
		/// passing java_class_handle by ref means the class search runs only once.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/core/messages/LogMessage", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together decide dispatch in each getter: when GetType()
		/// equals ThresholdType the Java call is virtual, otherwise it is made nonvirtually against
		/// ThresholdClass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (LogMessage); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether the wrapper takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected LogMessage(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='LogMessage']/method[@name='getAdditionalText' and count(parameter)=0]"
		static Delegate cb_getAdditionalText;
		#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on AdditionalText's getter, so the runtime asks for it
		/// when it binds a managed override to Java; the delegate is built on the first request and
		/// cached in cb_getAdditionalText, so later bindings reuse it.
		/// </summary>
		static Delegate GetGetAdditionalTextHandler()
		{
			if (cb_getAdditionalText == null)
				cb_getAdditionalText = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetAdditionalText);
			return cb_getAdditionalText;
		}

		/// <summary>
		/// Runs when Java calls getAdditionalText on an object backed by a managed subclass: it
		/// evaluates the managed AdditionalText, which may be an override, and returns the text as
		/// a new Java string.
		/// </summary>
		static IntPtr n_GetAdditionalText (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the JNI caller, and the wrapper must
			// not release it.
			global::Com.Evtevel.Sdk.Core.Messages.LogMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.LogMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AdditionalText);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Method ID of getAdditionalText on LogMessage; it is zero until the first read of
		/// AdditionalText and stays cached after that.
		/// </summary>
		static IntPtr id_getAdditionalText;
		protected override unsafe string AdditionalText {
			[Register ("getAdditionalText", "()Ljava/lang/String;", "GetGetAdditionalTextHandler")]
			get {
				if (id_getAdditionalText == IntPtr.Zero)
					id_getAdditionalText = JNIEnv.GetMethodID (class_ref, "getAdditionalText", "()Ljava/lang/String;");
				try {
					// For a plain LogMessage wrapper, the virtual call lets Java choose the
					// implementation. For a managed subclass, the nonvirtual call runs
					// LogMessage's own getAdditionalText instead of dispatching back into the
					// managed override. That branch looks up its method ID on every call.
					// TransferLocalRef makes GetString release the returned string reference after
					// copying it.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAdditionalText), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdditionalText", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='LogMessage']/method[@name='getMessageColor' and count(parameter)=0]"
		static Delegate cb_getMessageColor;
		#pragma warning disable 0169
		static Delegate GetGetMessageColorHandler()
		{
			if (cb_getMessageColor == null)
				cb_getMessageColor = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>) n_GetMessageColor);
			return cb_getMessageColor;
		}

		/// <summary>
		/// Returns the managed MessageColor unchanged as a Java int, so unlike the string callbacks
		/// there is no Java object to create.
		/// </summary>
		static int n_GetMessageColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Core.Messages.LogMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.LogMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MessageColor;
		}
		#pragma warning restore 0169

		static IntPtr id_getMessageColor;
		/// <summary>
		/// Overrides BaseMessage's MessageColor with a call to Java's getMessageColor; the int
		/// result needs no reference handling.
		/// </summary>
		protected override unsafe int MessageColor {
			[Register ("getMessageColor", "()I", "GetGetMessageColorHandler")]
			get {
				if (id_getMessageColor == IntPtr.Zero)
					id_getMessageColor = JNIEnv.GetMethodID (class_ref, "getMessageColor", "()I");
				try {
					// Same dispatch rule as AdditionalText, using CallIntMethod and
					// CallNonvirtualIntMethod.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getMessageColor);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessageColor", "()I"));
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='LogMessage']/method[@name='getMessageTitle' and count(parameter)=0]"
		static Delegate cb_getMessageTitle;
		#pragma warning disable 0169
		static Delegate GetGetMessageTitleHandler()
		{
			if (cb_getMessageTitle == null)
				cb_getMessageTitle = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetMessageTitle);
			return cb_getMessageTitle;
		}

		/// <summary>
		/// Java-to-managed path for getMessageTitle; it has the same shape as n_GetAdditionalText.
		/// </summary>
		static IntPtr n_GetMessageTitle (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Core.Messages.LogMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.LogMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.MessageTitle);
		}
		#pragma warning restore 0169

		static IntPtr id_getMessageTitle;
		protected override unsafe string MessageTitle {
			[Register ("getMessageTitle", "()Ljava/lang/String;", "GetGetMessageTitleHandler")]
			get {
				if (id_getMessageTitle == IntPtr.Zero)
					id_getMessageTitle = JNIEnv.GetMethodID (class_ref, "getMessageTitle", "()Ljava/lang/String;");
				try {
					// Same virtual or nonvirtual choice as AdditionalText, here for
					// getMessageTitle.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getMessageTitle), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessageTitle", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='LogMessage']/method[@name='getmText' and count(parameter)=0]"
		static Delegate cb_getmText;
		#pragma warning disable 0169
		static Delegate GetGetmTextHandler()
		{
			if (cb_getmText == null)
				cb_getmText = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetmText);
			return cb_getmText;
		}

		/// <summary>
		/// Calls the managed GetmText method, not a property, so an override of GetmText in a
		/// managed subclass is what Java receives.
		/// </summary>
		static IntPtr n_GetmText (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Core.Messages.LogMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.LogMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetmText ());
		}
		#pragma warning restore 0169

		static IntPtr id_getmText;
		/// <summary>
		/// Declared virtual on this class rather than overriding BaseMessage, so a managed subclass
		/// can override it; Java callers of getmText reach that override through
		/// GetGetmTextHandler.
		/// </summary>
		[Register ("getmText", "()Ljava/lang/String;", "GetGetmTextHandler")]
		public virtual unsafe string GetmText ()
		{
			if (id_getmText == IntPtr.Zero)
				id_getmText = JNIEnv.GetMethodID (class_ref, "getmText", "()Ljava/lang/String;");
			try {

				// The nonvirtual branch calls LogMessage's Java getmText directly, with a fresh
				// method ID lookup each time instead of id_getmText.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getmText), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getmText", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}



		[Register ("com/evtevel/sdk/core/messages/LogMessage$LogType", DoNotGenerateAcw=true)]
		public sealed partial class LogType : global::Java.Lang.Enum {

			/// <summary>
			/// Field ID of the enError constant, cached on first access; the constant's value is
			/// still read from Java on every get.
			/// </summary>
			static IntPtr enError_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='LogMessage.LogType']/field[@name='enError']"
			[Register ("enError")]
			public static global::Com.Evtevel.Sdk.Core.Messages.LogMessage.LogType EnError {
				get {
					if (enError_jfieldId == IntPtr.Zero)
						enError_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "enError", "Lcom/evtevel/sdk/core/messages/LogMessage$LogType;");
					// GetStaticObjectField returns a local reference, and GetObject takes
					// ownership of it through TransferLocalRef while producing the LogType
					// wrapper.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, enError_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.LogMessage.LogType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// enInfo follows the same pattern as EnError: the field ID is cached and the value is
			/// read on each access.
			/// </summary>
			static IntPtr enInfo_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='LogMessage.LogType']/field[@name='enInfo']"
			[Register ("enInfo")]
			public static global::Com.Evtevel.Sdk.Core.Messages.LogMessage.LogType EnInfo {
				get {
					if (enInfo_jfieldId == IntPtr.Zero)
						enInfo_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "enInfo", "Lcom/evtevel/sdk/core/messages/LogMessage$LogType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, enInfo_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.LogMessage.LogType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// enVerbose follows the same pattern as EnError.
			/// </summary>
			static IntPtr enVerbose_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='LogMessage.LogType']/field[@name='enVerbose']"
			[Register ("enVerbose")]
			public static global::Com.Evtevel.Sdk.Core.Messages.LogMessage.LogType EnVerbose {
				get {
					if (enVerbose_jfieldId == IntPtr.Zero)
						enVerbose_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "enVerbose", "Lcom/evtevel/sdk/core/messages/LogMessage$LogType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, enVerbose_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.LogMessage.LogType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// enWarning follows the same pattern as EnError.
			/// </summary>
			static IntPtr enWarning_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='LogMessage.LogType']/field[@name='enWarning']"
			[Register ("enWarning")]
			public static global::Com.Evtevel.Sdk.Core.Messages.LogMessage.LogType EnWarning {
				get {
					if (enWarning_jfieldId == IntPtr.Zero)
						enWarning_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "enWarning", "Lcom/evtevel/sdk/core/messages/LogMessage$LogType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, enWarning_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.LogMessage.LogType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Class handle for the nested Java enum, whose binary name joins the outer and inner
			/// class with '$'; all four constant getters and Values resolve their IDs against it.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/evtevel/sdk/core/messages/LogMessage$LogType", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (LogType); }
			}

			/// <summary>
			/// Internal, so code outside this assembly gets LogType instances from the static
			/// properties or Values, not by construction.
			/// </summary>
			internal LogType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}


			/// <summary>
			/// Static method ID of the enum's values(), cached after the first call to Values.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='LogMessage.LogType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/evtevel/sdk/core/messages/LogMessage$LogType;", "")]
			public static unsafe global::Com.Evtevel.Sdk.Core.Messages.LogMessage.LogType[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/evtevel/sdk/core/messages/LogMessage$LogType;");
				try {
					// values() returns a new Java array in declaration order; GetArray copies it
					// into a managed LogType[] and releases the local reference.
					return (global::Com.Evtevel.Sdk.Core.Messages.LogMessage.LogType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Evtevel.Sdk.Core.Messages.LogMessage.LogType));
				} finally {
				}
			}

		}

	}
}
