/*
 * Wraps a Java message object of the registered class as a BaseMessage and overrides
 * AdditionalText, MessageColor and MessageTitle, each read from the Java side. Every getter has
 * two halves. The property calls the Java method through a cached method ID, and a static n_
 * callback with a lazily created delegate lets Java reach a managed override of the same property.
 * The class reference, method IDs and delegates are static caches shared by all instances and
 * filled on first use.
 */
using System;
using Android.Runtime;

namespace Com.Evtevel.Sdk.Core.Messages {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='AppContextIsSet']"
	[global::Android.Runtime.Register ("com/evtevel/sdk/core/messages/AppContextIsSet", DoNotGenerateAcw=true)]
	public class AppContextIsSet : global::Com.Evtevel.Sdk.Core.Messages.BaseMessage {

		/// <summary>
		/// Cache for the Java class reference: FindClass fills it on the first read of class_ref
		/// and returns it on later reads. The new modifier hides the base class's own cache, so
		/// this type looks up its own Java class.
		/// </summary>
		internal   new static IntPtr java_class_handle;
		internal   new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/core/messages/AppContextIsSet", ref java_class_handle);
			}
		}

		protected AppContextIsSet (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AppContextIsSet); }
		}

		/// <summary>
		/// Holds the delegate once the handler below first runs. That handler is named in the
		/// Register attribute on AdditionalText and is found by that name, not called directly from
		/// C#.
		/// </summary>
		static Delegate cb_getAdditionalText;
#pragma warning disable 0169
		static Delegate GetGetAdditionalTextHandler ()
		{
			if (cb_getAdditionalText == null)
				cb_getAdditionalText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdditionalText);
			return cb_getAdditionalText;
		}

		/// <summary>
		/// Java calls this when getAdditionalText runs on an object whose managed type overrides
		/// AdditionalText. It finds the managed wrapper for native__this without taking over that
		/// reference, reads the property, and hands Java a new Java string.
		/// </summary>
		static IntPtr n_GetAdditionalText (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Core.Messages.AppContextIsSet __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.AppContextIsSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AdditionalText);
		}
#pragma warning restore 0169

		static IntPtr id_getAdditionalText;
		protected override unsafe string AdditionalText {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='AppContextIsSet']/method[@name='getAdditionalText' and count(parameter)=0]"
			[Register ("getAdditionalText", "()Ljava/lang/String;", "GetGetAdditionalTextHandler")]
			get {
				if (id_getAdditionalText == IntPtr.Zero)
					id_getAdditionalText = JNIEnv.GetMethodID (class_ref, "getAdditionalText", "()Ljava/lang/String;");
				try {
					// When the object is exactly this type, a virtual Java call is used. For a
					// managed subclass, a virtual call would dispatch back into its override
					// through n_GetAdditionalText and loop, so the non-virtual call pins this
					// class's Java implementation. TransferLocalRef lets GetString release the
					// returned local reference.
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
		/// Same bridge as n_GetAdditionalText, except the int goes back to Java unchanged and no
		/// Java string has to be created.
		/// </summary>
		static int n_GetMessageColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Core.Messages.AppContextIsSet __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.AppContextIsSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MessageColor;
		}
#pragma warning restore 0169

		static IntPtr id_getMessageColor;
		protected override unsafe int MessageColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='AppContextIsSet']/method[@name='getMessageColor' and count(parameter)=0]"
			[Register ("getMessageColor", "()I", "GetGetMessageColorHandler")]
			get {
				if (id_getMessageColor == IntPtr.Zero)
					id_getMessageColor = JNIEnv.GetMethodID (class_ref, "getMessageColor", "()I");
				try {
					// Same split as AdditionalText: the non-virtual branch keeps a managed
					// subclass's override from being re-entered through n_GetMessageColor.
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
			global::Com.Evtevel.Sdk.Core.Messages.AppContextIsSet __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.AppContextIsSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.MessageTitle);
		}
#pragma warning restore 0169

		static IntPtr id_getMessageTitle;
		protected override unsafe string MessageTitle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='AppContextIsSet']/method[@name='getMessageTitle' and count(parameter)=0]"
			[Register ("getMessageTitle", "()Ljava/lang/String;", "GetGetMessageTitleHandler")]
			get {
				if (id_getMessageTitle == IntPtr.Zero)
					id_getMessageTitle = JNIEnv.GetMethodID (class_ref, "getMessageTitle", "()Ljava/lang/String;");
				try {
					// The title follows the string path of AdditionalText, with n_GetMessageTitle
					// as the way back in for managed overrides.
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
