/*
 * Binds a concrete Java message type that extends BaseMessage and adds a JSON getter. Each getter
 * caches its JNI method ID against this class's own class reference. It then calls Java virtually
 * when the object is exactly this type, or nonvirtually on ThresholdClass when the object is a
 * managed subclass. The static n_ callbacks and their cached delegates let Java reach managed
 * overrides of these getters. The static fields here hide the same-named fields in BaseMessage, so
 * lookups in this class use this Java class and not the base one.
 */
using System;
using System.Text;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

namespace Com.Evtevel.Sdk.Core.Messages
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='EventJsonQAPurposeMessage']"
	[global::Android.Runtime.Register ("com/evtevel/sdk/core/messages/EventJsonQAPurposeMessage", DoNotGenerateAcw=true)]
	public class EventJsonQAPurposeMessage : global::Com.Evtevel.Sdk.Core.Messages.BaseMessage {
		/// <summary>
		/// Separate from BaseMessage's handle, this holds the reference to this Java class, so the
		/// method IDs below are resolved here rather than on the base class.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/core/messages/EventJsonQAPurposeMessage", ref java_class_handle);
			}
		}

		/// <summary>
		/// Wraps an existing Java object of this type, and transfer says whether the wrapper takes
		/// over the reference.
		/// </summary>
		protected EventJsonQAPurposeMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Overriding both thresholds moves the virtual/nonvirtual cutoff down to this class. A
		/// plain instance of this type calls Java virtually, while a managed subclass calls this
		/// class's Java code nonvirtually, and that holds for the inherited Text and LogToLogcat
		/// too.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (EventJsonQAPurposeMessage); }
		}

		static IntPtr id_ctor_Ljava_lang_String_;

		static Delegate cb_getAdditionalText;
#pragma warning disable 0169
		/// <summary>
		/// Replaces the base handler for this override, so Java calls to getAdditionalText on a
		/// managed subclass resolve the wrapper as this type.
		/// </summary>
		static Delegate GetGetAdditionalTextHandler ()
		{
			if (cb_getAdditionalText == null)
				cb_getAdditionalText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdditionalText);
			return cb_getAdditionalText;
		}

		static IntPtr n_GetAdditionalText (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Core.Messages.EventJsonQAPurposeMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.EventJsonQAPurposeMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AdditionalText);
		}
#pragma warning restore 0169

		static IntPtr id_getAdditionalText;
		/// <summary>
		/// Unlike BaseMessageInvoker, this override checks ThresholdType, so a managed subclass
		/// that calls base.AdditionalText reaches this class's Java implementation nonvirtually
		/// instead of bouncing back into its own override.
		/// </summary>
		protected unsafe override string AdditionalText {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='EventJsonQAPurposeMessage']/method[@name='getAdditionalText' and count(parameter)=0]"
			[Register ("getAdditionalText", "()Ljava/lang/String;", "GetGetAdditionalTextHandler")]
			get {
				if (id_getAdditionalText == IntPtr.Zero)
					id_getAdditionalText = JNIEnv.GetMethodID (class_ref, "getAdditionalText", "()Ljava/lang/String;");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAdditionalText), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdditionalText", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// The ID is cached on the first read of Json, and zero means it has not been looked up
		/// yet.
		/// </summary>
		static IntPtr id_getJson;
		static Delegate cb_getJson;
#pragma warning disable 0169
		static Delegate GetGetJsonHandler ()
		{
			if (cb_getJson == null)
				cb_getJson = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetJson);
			return cb_getJson;
		}

		/// <summary>
		/// Reads Json on the managed wrapper, which may be an override, and hands the value to Java
		/// as a new string.
		/// </summary>
		static IntPtr n_GetJson (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Core.Messages.EventJsonQAPurposeMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.EventJsonQAPurposeMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Json);
		}
#pragma warning restore 0169

		/// <summary>
		/// Example: for an instance created from Java as exactly this type, GetType() equals
		/// ThresholdType and getJson is called virtually. For a managed subclass the ID is looked
		/// up on ThresholdClass on each read and the call is nonvirtual.
		/// </summary>
		public virtual unsafe string Json {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='EventJsonQAPurposeMessage']/method[@name='getJson' and count(parameter)=0]"
			[Register ("getJson", "()Ljava/lang/String;", "GetGetJsonHandler")]
			get {
				if (id_getJson == IntPtr.Zero)
					id_getJson = JNIEnv.GetMethodID (class_ref, "getJson", "()Ljava/lang/String;");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getJson), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getJson", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getMessageColor;
		static Delegate cb_getMessageColor;
#pragma warning disable 0169
		static Delegate GetGetMessageColorHandler ()
		{
			if (cb_getMessageColor == null)
				cb_getMessageColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMessageColor);
			return cb_getMessageColor;
		}

		/// <summary>
		/// Passes the managed int back to Java without any conversion.
		/// </summary>
		static int n_GetMessageColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Core.Messages.EventJsonQAPurposeMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.EventJsonQAPurposeMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MessageColor;
		}
#pragma warning restore 0169

		/// <summary>
		/// Uses the same dispatch choice as Json, and the int from Java is returned unchanged.
		/// </summary>
		protected unsafe override int MessageColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='EventJsonQAPurposeMessage']/method[@name='getMessageColor' and count(parameter)=0]"
			[Register ("getMessageColor", "()I", "GetGetMessageColorHandler")]
			get {
				if (id_getMessageColor == IntPtr.Zero)
					id_getMessageColor = JNIEnv.GetMethodID (class_ref, "getMessageColor", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getMessageColor);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessageColor", "()I"));
				} finally {
				}
			}
		}

		static IntPtr id_getMessageTitle;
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
			global::Com.Evtevel.Sdk.Core.Messages.EventJsonQAPurposeMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.EventJsonQAPurposeMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.MessageTitle);
		}
#pragma warning restore 0169

		/// <summary>
		/// GetString converts the string result and also frees the local reference that Java
		/// returned.
		/// </summary>
		protected unsafe override string MessageTitle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='EventJsonQAPurposeMessage']/method[@name='getMessageTitle' and count(parameter)=0]"
			[Register ("getMessageTitle", "()Ljava/lang/String;", "GetGetMessageTitleHandler")]
			get {
				if (id_getMessageTitle == IntPtr.Zero)
					id_getMessageTitle = JNIEnv.GetMethodID (class_ref, "getMessageTitle", "()Ljava/lang/String;");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMessageTitle), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessageTitle", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
