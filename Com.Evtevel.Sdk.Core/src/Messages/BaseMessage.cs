/*
 * Wraps an abstract Java message type so that managed code can call Java objects of that type and
 * can also subclass it with managed overrides that Java calls back into. Managed-to-Java calls
 * look up a JNI method ID once, cache it, and then call Java either virtually or, for managed
 * subclasses, nonvirtually on ThresholdClass. Java-to-managed calls arrive through the static n_
 * methods, which the Register attributes reach through the Get...Handler factories. Each n_ method
 * finds the managed wrapper for the Java this and reads the managed property. BaseMessageInvoker
 * fills in the three abstract getters for Java objects by calling the Java methods directly.
 */
using System;
using System.Text;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Text;

namespace Com.Evtevel.Sdk.Core.Messages
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='BaseMessage']"
	[global::Android.Runtime.Register ("com/evtevel/sdk/core/messages/BaseMessage", DoNotGenerateAcw=true)]
	public abstract class BaseMessage : global::Java.Lang.Object {
		/// <summary>
		/// Global reference to the Java class, which FindClass fills in on the first use of
		/// class_ref and reuses afterwards; it stays zero until then.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/core/messages/BaseMessage", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this binding level
		/// stands for; members compare GetType() against ThresholdType to choose between virtual
		/// and nonvirtual JNI calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BaseMessage); }
		}

		/// <summary>
		/// Wraps an existing Java object, and transfer tells the base whether this wrapper takes
		/// over the given reference.
		/// </summary>
		protected BaseMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='BaseMessage']/constructor[@name='BaseMessage' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BaseMessage () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached to this wrapper, so a
			// second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass the Java object is created from the subclass's own Java
				// type, so that Java calls to the overridden getters reach the managed code;
				// StartCreateInstance makes the object and FinishCreateInstance runs its
				// constructor.
				if (GetType () != typeof (BaseMessage)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Kept in a static field, so the same delegate is returned on every request after the
		/// first one.
		/// </summary>
		static Delegate cb_getAdditionalText;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of AdditionalText, this returns the callback Java uses
		/// when it calls getAdditionalText on an object whose managed class overrides the property.
		/// </summary>
		static Delegate GetGetAdditionalTextHandler ()
		{
			if (cb_getAdditionalText == null)
				cb_getAdditionalText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdditionalText);
			return cb_getAdditionalText;
		}

		/// <summary>
		/// Finds the managed wrapper for the Java this without taking ownership of the reference,
		/// reads the property, and returns the result to Java as a new Java string.
		/// </summary>
		static IntPtr n_GetAdditionalText (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Core.Messages.BaseMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.BaseMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AdditionalText);
		}
#pragma warning restore 0169

		protected abstract string AdditionalText {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='BaseMessage']/method[@name='getAdditionalText' and count(parameter)=0]"
			[Register ("getAdditionalText", "()Ljava/lang/String;", "GetGetAdditionalTextHandler")] get;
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
		/// Returns the int straight to Java, since unlike the string callbacks it needs no
		/// conversion to a Java object.
		/// </summary>
		static int n_GetMessageColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Core.Messages.BaseMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.BaseMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MessageColor;
		}
#pragma warning restore 0169

		protected abstract int MessageColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='BaseMessage']/method[@name='getMessageColor' and count(parameter)=0]"
			[Register ("getMessageColor", "()I", "GetGetMessageColorHandler")] get;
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
			global::Com.Evtevel.Sdk.Core.Messages.BaseMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.BaseMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.MessageTitle);
		}
#pragma warning restore 0169

		protected abstract string MessageTitle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='BaseMessage']/method[@name='getMessageTitle' and count(parameter)=0]"
			[Register ("getMessageTitle", "()Ljava/lang/String;", "GetGetMessageTitleHandler")] get;
		}

		static IntPtr id_getText;
		/// <summary>
		/// Example: on a BaseMessageInvoker, GetType() equals ThresholdType, so getText is called
		/// virtually and Java dispatch picks the real implementation. On a managed subclass the two
		/// types differ, so the call is made nonvirtually on ThresholdClass. A virtual call there
		/// would route back into the managed override and recurse if that override calls base.Text.
		/// </summary>
		public virtual unsafe global::Android.Text.ISpannable Text {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='BaseMessage']/method[@name='getText' and count(parameter)=0]"
			[Register ("getText", "()Landroid/text/Spannable;", "GetGetTextHandler")]
			get {
				// This ID is cached once, against BaseMessage's class, whereas the nonvirtual
				// branch looks up its ID again on every call.
				if (id_getText == IntPtr.Zero)
					id_getText = JNIEnv.GetMethodID (class_ref, "getText", "()Landroid/text/Spannable;");
				try {
					// TransferLocalRef lets the wrapper take over the local reference that Java
					// returns and release it.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.Text.ISpannable> (JNIEnv.CallObjectMethod (Handle, id_getText), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.Text.ISpannable> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getText", "()Landroid/text/Spannable;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getText;
#pragma warning disable 0169
		static Delegate GetGetTextHandler ()
		{
			if (cb_getText == null)
				cb_getText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetText);
			return cb_getText;
		}

		static IntPtr n_GetText (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Core.Messages.BaseMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.BaseMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle hands Java a local reference to the Java object behind the returned
			// Spannable.
			return JNIEnv.ToLocalJniHandle (__this.Text);
		}
#pragma warning restore 0169

		static IntPtr id_logToLogcat;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='BaseMessage']/method[@name='logToLogcat' and count(parameter)=0]"
		[Register ("logToLogcat", "()V", "GetLogToLogcatHandler")]
		public virtual unsafe void LogToLogcat ()
		{
			// Uses the same choice between virtual and nonvirtual calls as Text, but for a method
			// with no result.
			if (id_logToLogcat == IntPtr.Zero)
				id_logToLogcat = JNIEnv.GetMethodID (class_ref, "logToLogcat", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_logToLogcat);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "logToLogcat", "()V"));
			} finally {
			}
		}

		static Delegate cb_logToLogcat;
#pragma warning disable 0169
		static Delegate GetLogToLogcatHandler ()
		{
			if (cb_logToLogcat == null)
				cb_logToLogcat = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LogToLogcat);
			return cb_logToLogcat;
		}

		static void n_LogToLogcat (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Core.Messages.BaseMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Messages.BaseMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed LogToLogcat, which may be an override; BaseMessage's own
			// implementation calls back into Java.
			__this.LogToLogcat ();
		}
#pragma warning restore 0169
	}

	/// <summary>
	/// A concrete subclass that can wrap a Java BaseMessage, which the abstract class cannot do
	/// itself; it reads the three abstract getters from Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/evtevel/sdk/core/messages/BaseMessage", DoNotGenerateAcw=true)]
	internal class BaseMessageInvoker : BaseMessage {

		static IntPtr id_getAdditionalText;
		/// <summary>
		/// Each of the three getters calls Java virtually without a ThresholdType check, so Java
		/// dispatch reaches the wrapped object's actual implementation.
		/// </summary>
		protected override unsafe string AdditionalText {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='BaseMessage']/method[@name='getAdditionalText' and count(parameter)=0]"
			[Register ("getAdditionalText", "()Ljava/lang/String;", "GetGetAdditionalTextHandler")]
			get {
				if (id_getAdditionalText == IntPtr.Zero)
					id_getAdditionalText = JNIEnv.GetMethodID (class_ref, "getAdditionalText", "()Ljava/lang/String;");
				try {
					// GetString turns the returned Java string into a managed string and releases
					// the local reference.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAdditionalText), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getMessageColor;
		protected override unsafe int MessageColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='BaseMessage']/method[@name='getMessageColor' and count(parameter)=0]"
			[Register ("getMessageColor", "()I", "GetGetMessageColorHandler")]
			get {
				if (id_getMessageColor == IntPtr.Zero)
					id_getMessageColor = JNIEnv.GetMethodID (class_ref, "getMessageColor", "()I");
				try {
					return JNIEnv.CallIntMethod  (Handle, id_getMessageColor);
				} finally {
				}
			}
		}

		static IntPtr id_getMessageTitle;
		protected override unsafe string MessageTitle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='BaseMessage']/method[@name='getMessageTitle' and count(parameter)=0]"
			[Register ("getMessageTitle", "()Ljava/lang/String;", "GetGetMessageTitleHandler")]
			get {
				if (id_getMessageTitle == IntPtr.Zero)
					id_getMessageTitle = JNIEnv.GetMethodID (class_ref, "getMessageTitle", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getMessageTitle), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public BaseMessageInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returning the invoker type makes GetType() == ThresholdType true for invoker instances
		/// in Text and LogToLogcat, so those calls take the virtual JNI path.
		/// </summary>
		protected override System.Type ThresholdType {
			get { return typeof (BaseMessageInvoker); }
		}
	}
}
