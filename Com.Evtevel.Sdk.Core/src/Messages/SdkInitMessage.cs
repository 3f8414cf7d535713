/*
 * Exposes a Java SDKInitMessage to .NET and lets managed subclasses override its three getters so
 * that Java sees the overrides. Each getter follows the same path as in LogMessage: a cached
 * method ID, then a virtual call for an exact SDKInitMessage wrapper or a nonvirtual call to
 * SDKInitMessage's Java method for a managed subclass. The n_ callbacks carry Java calls back into
 * the managed properties. The class handle and every ID are static and filled on first use.
 */
using System;
using Java.Interop;
using Java.Lang;
using Android.Runtime;

namespace Com.Evtevel.Sdk.Core.Messages {
	
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='SDKInitMessage']"
	[global::Android.Runtime.Register ("com/evtevel/sdk/core/messages/SDKInitMessage", DoNotGenerateAcw=true)]
	public partial class SDKInitMessage : global::Com.Evtevel.Sdk.Core.Messages.BaseMessage  {

		/// <summary>
		/// Cache for this class's Java class reference, kept apart from LogMessage's and
		/// BaseMessage's, so method IDs here resolve against SDKInitMessage.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/core/messages/SDKInitMessage", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared against GetType() in each getter; any managed subclass of SDKInitMessage fails
		/// the check and takes the nonvirtual branch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (SDKInitMessage); }
		}

		/// <summary>
		/// Wraps an existing Java SDKInitMessage; transfer decides whether the wrapper takes over
		/// javaReference.
		/// </summary>
		protected SDKInitMessage(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='SDKInitMessage']/method[@name='getAdditionalText' and count(parameter)=0]"
		static Delegate cb_getAdditionalText;
		#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate that the Register attribute on AdditionalText
		/// names, so a managed override can be bound to Java's getAdditionalText.
		/// </summary>
		static Delegate GetGetAdditionalTextHandler ()
		{
			if (cb_getAdditionalText == null)
				cb_getAdditionalText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdditionalText);
			return cb_getAdditionalText;
		}

		static IntPtr n_GetAdditionalText (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed wrapper for the Java this without taking ownership of the caller's
			// reference.
			global::Com.Evtevel.Sdk.Core.Messages.SDKInitMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.SDKInitMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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

					// An exact SDKInitMessage wrapper calls virtually; a subclass calls
					// SDKInitMessage's own getAdditionalText, looked up fresh each time, and the
					// returned string's local reference is released by GetString.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAdditionalText), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdditionalText", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='SDKInitMessage']/method[@name='getMessageColor' and count(parameter)=0]"
		static Delegate cb_getMessageColor;
		#pragma warning disable 0169
		static Delegate GetGetMessageColorHandler ()
		{
			if (cb_getMessageColor == null)
				cb_getMessageColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMessageColor);
			return cb_getMessageColor;
		}

		/// <summary>
		/// Returns MessageColor straight back to Java as an int, so no reference is created.
		/// </summary>
		static int n_GetMessageColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Core.Messages.SDKInitMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.SDKInitMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
					// Same dispatch rule as AdditionalText, using the int call variants.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getMessageColor);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessageColor", "()I"));
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='SDKInitMessage']/method[@name='getMessageTitle' and count(parameter)=0]"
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
			global::Com.Evtevel.Sdk.Core.Messages.SDKInitMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.SDKInitMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed MessageTitle into a new Java string for the Java caller.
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
					// Same virtual or nonvirtual choice as AdditionalText, for getMessageTitle.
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
