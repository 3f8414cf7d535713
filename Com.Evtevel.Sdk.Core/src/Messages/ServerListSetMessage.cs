/*
 * Exposes a Java ServerListSetMessage to .NET with five getters, each of which can be overridden
 * from a managed subclass. AccountInfoUrl and ClassName are new virtual members on this class;
 * AdditionalText, MessageColor and MessageTitle override BaseMessage. Each getter caches its
 * method ID and then calls Java virtually for an exact ServerListSetMessage wrapper, or
 * nonvirtually against ServerListSetMessage's Java class for a managed subclass. The n_ callbacks
 * run the other way: they look up the managed wrapper for the Java object and return its property
 * value, with strings turned into new Java strings. The handler names in each Register attribute
 * link the two directions.
 */
using System;
using Java.Interop;
using Java.Lang;
using Android.Runtime;

namespace Com.Evtevel.Sdk.Core.Messages {
	[global::Android.Runtime.Register ("com/evtevel/sdk/core/messages/ServerListSetMessage", DoNotGenerateAcw=true)]
	public partial class ServerListSetMessage : global::Com.Evtevel.Sdk.Core.Messages.BaseMessage {

		/// <summary>
		/// Java class reference for ServerListSetMessage, filled by FindClass on the first read of
		/// class_ref and reused for every later ID lookup.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/core/messages/ServerListSetMessage", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Used with GetType() to choose dispatch; for example, a managed subclass of
		/// ServerListSetMessage gets a different runtime type and so takes the nonvirtual path in
		/// every getter.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ServerListSetMessage); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the wrapper whether it owns
		/// javaReference.
		/// </summary>
		protected ServerListSetMessage(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='ServerListSetMessage']/method[@name='getAccountInfoUrl' and count(parameter)=0]"
		static Delegate cb_getAccountInfoUrl;
		#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for AccountInfoUrl on first request and caches it; the runtime finds
		/// this method through the handler name in the Register attribute.
		/// </summary>
		static Delegate GetGetAccountInfoUrlHandler ()
		{
			if (cb_getAccountInfoUrl == null)
				cb_getAccountInfoUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAccountInfoUrl);
			return cb_getAccountInfoUrl;
		}

		/// <summary>
		/// Called from Java's getAccountInfoUrl when the object is backed by a managed subclass; it
		/// reads the managed AccountInfoUrl, which may be overridden, and returns it as a new Java
		/// string.
		/// </summary>
		static IntPtr n_GetAccountInfoUrl (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves native__this with the JNI caller.
			global::Com.Evtevel.Sdk.Core.Messages.ServerListSetMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.ServerListSetMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AccountInfoUrl);
		}
		#pragma warning restore 0169

		static IntPtr id_getAccountInfoUrl;
		/// <summary>
		/// Public virtual and new on this class, so subclasses can replace it and Java callers
		/// reach the replacement through GetGetAccountInfoUrlHandler.
		/// </summary>
		public virtual unsafe string AccountInfoUrl {
			[Register ("getAccountInfoUrl", "()Ljava/lang/String;", "GetGetAccountInfoUrlHandler")]
			get {
				if (id_getAccountInfoUrl == IntPtr.Zero)
					id_getAccountInfoUrl = JNIEnv.GetMethodID (class_ref, "getAccountInfoUrl", "()Ljava/lang/String;");
				try {

					// An exact ServerListSetMessage wrapper calls getAccountInfoUrl virtually. A
					// subclass calls this class's Java implementation nonvirtually, so the call
					// does not come back into its own override. That branch repeats the method ID
					// lookup on each call.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAccountInfoUrl), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAccountInfoUrl", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='ServerListSetMessage']/method[@name='getAdditionalText' and count(parameter)=0]"
		static Delegate cb_getAdditionalText;
		#pragma warning disable 0169
		static Delegate GetGetAdditionalTextHandler ()
		{
			if (cb_getAdditionalText == null)
				cb_getAdditionalText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdditionalText);
			return cb_getAdditionalText;
		}

		/// <summary>
		/// Java-to-managed path for getAdditionalText, with the same shape as n_GetAccountInfoUrl.
		/// </summary>
		static IntPtr n_GetAdditionalText (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Core.Messages.ServerListSetMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.ServerListSetMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AdditionalText);
		}
		#pragma warning restore 0169

		static IntPtr id_getAdditionalText;
		protected override unsafe string AdditionalText {
			[Register ("getAdditionalText", "()Ljava/lang/String;", "GetGetAdditionalTextHandler")]
			get {
				if (id_getAdditionalText == IntPtr.Zero)
					id_getAdditionalText = JNIEnv.GetMethodID (class_ref, "getAdditionalText", "()Ljava/lang/String;");
				try {
					// Same dispatch choice as AccountInfoUrl; GetString releases the returned
					// local reference because of TransferLocalRef.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAdditionalText), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdditionalText", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='ServerListSetMessage']/method[@name='getClassName' and count(parameter)=0]"
		static Delegate cb_getClassName;
		#pragma warning disable 0169
		static Delegate GetGetClassNameHandler ()
		{
			if (cb_getClassName == null)
				cb_getClassName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetClassName);
			return cb_getClassName;
		}

		/// <summary>
		/// Returns the managed ClassName, which may be an override, to Java as a new string.
		/// </summary>
		static IntPtr n_GetClassName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Core.Messages.ServerListSetMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.ServerListSetMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ClassName);
		}
		#pragma warning restore 0169

		static IntPtr id_getClassName;
		/// <summary>
		/// Like AccountInfoUrl, a virtual member declared here rather than an override of
		/// BaseMessage.
		/// </summary>
		public virtual unsafe string ClassName {
			[Register ("getClassName", "()Ljava/lang/String;", "GetGetClassNameHandler")]
			get {
				if (id_getClassName == IntPtr.Zero)
					id_getClassName = JNIEnv.GetMethodID (class_ref, "getClassName", "()Ljava/lang/String;");
				try {

					// Calls getClassName virtually for an exact wrapper and nonvirtually on
					// ServerListSetMessage for a subclass.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getClassName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getClassName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='ServerListSetMessage']/method[@name='getMessageColor' and count(parameter)=0]"
		static Delegate cb_getMessageColor;
		#pragma warning disable 0169
		static Delegate GetGetMessageColorHandler ()
		{
			if (cb_getMessageColor == null)
				cb_getMessageColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMessageColor);
			return cb_getMessageColor;
		}

		/// <summary>
		/// Returns MessageColor to Java as a plain int, with no reference to create or release.
		/// </summary>
		static int n_GetMessageColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Core.Messages.ServerListSetMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.ServerListSetMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MessageColor;
		}
		#pragma warning restore 0169

		static IntPtr id_getMessageColor;
		protected override unsafe int MessageColor {
			[Register ("getMessageColor", "()I", "GetGetMessageColorHandler")]
			get {
				if (id_getMessageColor == IntPtr.Zero)
					id_getMessageColor = JNIEnv.GetMethodID (class_ref, "getMessageColor", "()I");
				try {
					// The int variants of the same dispatch rule; the value passes through
					// unchanged.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getMessageColor);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessageColor", "()I"));
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='ServerListSetMessage']/method[@name='getMessageTitle' and count(parameter)=0]"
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
			global::Com.Evtevel.Sdk.Core.Messages.ServerListSetMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.ServerListSetMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed MessageTitle into a new Java string.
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
					// Same virtual or nonvirtual choice as the other getters, here for
					// getMessageTitle.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getMessageTitle), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessageTitle", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
