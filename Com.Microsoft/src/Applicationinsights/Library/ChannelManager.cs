/*
 * Wraps the Java class com.microsoft.applicationinsights.library.ChannelManager so managed code
 * can construct it, subclass it and override its getChannel, reset and setChannel methods. Calls
 * from C# go out through JNI with method IDs cached in static fields. Calls from Java into a
 * managed subclass come back in through the n_ methods, which the Get...Handler connectors named
 * in the Register attributes turn into delegates. Each outgoing virtual call compares GetType()
 * with ThresholdType: ChannelManager itself uses normal virtual dispatch, while a subclass calls
 * the Java implementation non-virtually so that a base call does not loop back into its own
 * override.
 */
using System;
using Android.Runtime;
using Com.Microsoft.Applicationinsights.Library;
using Com.Microsoft.Telemetry;
using Java.IO;

namespace Com.Microsoft.Applicationinsights.Library {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ChannelManager']"
	[global::Android.Runtime.Register ("com/microsoft/applicationinsights/library/ChannelManager", DoNotGenerateAcw=true)]
	public partial class ChannelManager : global::Java.Lang.Object {
		/// <summary>
		/// Java class reference shared by all members, filled once by FindClass and reused.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/microsoft/applicationinsights/library/ChannelManager", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ChannelManager); }
		}

		/// <summary>
		/// Wraps an existing Java object, used when GetObject needs a managed peer for a handle
		/// arriving from Java.
		/// </summary>
		protected ChannelManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Delegate cache for the getChannel callback, built once by GetGetChannelHandler.
		/// </summary>
		static Delegate cb_getChannel;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on Channel; it hands the runtime the delegate
		/// through which Java can reach n_GetChannel for a managed override.
		/// </summary>
		static Delegate GetGetChannelHandler ()
		{
			if (cb_getChannel == null)
				cb_getChannel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetChannel);
			return cb_getChannel;
		}
		#pragma warning restore 0169

		static IntPtr n_GetChannel (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the calling Java frame and must not be
			// released here.
			var __this = global::Java.Lang.Object.GetObject<ChannelManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed Channel getter, possibly an override, and returns a new local
			// reference for Java to own.
			return JNIEnv.ToLocalJniHandle (__this.Channel);
		}

		/// <summary>
		/// Method ID cache for getChannel, used only on the virtual-dispatch path.
		/// </summary>
		static IntPtr id_getChannel;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ChannelManager']/method[@name='getChannel' and count(parameter)=0]"
		protected virtual global::Com.Microsoft.Telemetry.IChannel Channel {
			[Register ("getChannel", "()Lcom/microsoft/telemetry/IChannel;", "GetGetChannelHandler")]
			get {
				if (id_getChannel == IntPtr.Zero)
					id_getChannel = JNIEnv.GetMethodID (class_ref, "getChannel", "()Lcom/microsoft/telemetry/IChannel;");
				try {

					// A plain ChannelManager uses virtual dispatch. A subclass looks the ID up on
					// ThresholdClass each time and calls it non-virtually, so an override that
					// reads base.Channel does not re-enter itself through n_GetChannel.
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Microsoft.Telemetry.IChannel> (JNIEnv.CallObjectMethod (Handle, id_getChannel), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Microsoft.Telemetry.IChannel> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChannel", "()Lcom/microsoft/telemetry/IChannel;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getInstance;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ChannelManager']/method[@name='getInstance' and count(parameter)=0]"
		protected static global::Com.Microsoft.Applicationinsights.Library.ChannelManager Instance {
			[Register ("getInstance", "()Lcom/microsoft/applicationinsights/library/ChannelManager;", "GetGetInstanceHandler")]
			get {
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/microsoft/applicationinsights/library/ChannelManager;");
				try {
					// Static getInstance call; the result is wrapped as a ChannelManager.
					return global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Library.ChannelManager> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_ctor_Lcom_microsoft_applicationinsights_library_ChannelType_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ChannelManager']/constructor[@name='ChannelManager' and count(parameter)=1 and parameter[1][@type='com.microsoft.applicationinsights.library.ChannelType']]"
		[Register (".ctor", "(Lcom/microsoft/applicationinsights/library/ChannelType;)V", "")]
		protected unsafe ChannelManager (global::Com.Microsoft.Applicationinsights.Library.ChannelType typeOfChannel)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when this object is being built as the peer of an existing
			// Java object, and in that case no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// The argument array is filled before either creation path, and both paths pass the
			// same signature and arguments.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (typeOfChannel);
			if (id_ctor_Lcom_microsoft_applicationinsights_library_ChannelType_ == IntPtr.Zero)
				id_ctor_Lcom_microsoft_applicationinsights_library_ChannelType_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/microsoft/applicationinsights/library/ChannelType;)V");
			// For a managed subclass, StartCreateInstance creates a Java object of the subclass's
			// Java counterpart and FinishCreateInstance runs its constructor with typeOfChannel.
			if (((object) this).GetType () != typeof (ChannelManager)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), "(Lcom/microsoft/applicationinsights/library/ChannelType;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lcom/microsoft/applicationinsights/library/ChannelType;)V", __args);
				return;
			}

			// For ChannelManager itself, NewObject allocates and constructs the Java object in one
			// step, and SetHandle takes over the returned local reference.
			if (id_ctor_Lcom_microsoft_applicationinsights_library_ChannelType_ != IntPtr.Zero)
				SetHandle (JNIEnv.NewObject (class_ref, id_ctor_Lcom_microsoft_applicationinsights_library_ChannelType_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_initialize_Lcom_microsoft_applicationinsights_library_ChannelType_;

		static IntPtr id_reset;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ChannelManager']/method[@name='reset' and count(parameter)=0]"
		[Register ("reset", "()V", "GetResetHandler")]
		protected virtual unsafe void Reset ()
		{
			if (id_reset == IntPtr.Zero)
				id_reset = JNIEnv.GetMethodID (class_ref, "reset", "()V");
			try {

				// Same dispatch split as Channel: a subclass calls non-virtually so that
				// base.Reset() reaches the Java code instead of n_Reset.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_reset);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "reset", "()V"));
			} finally {
			}
		}

		static Delegate cb_reset;
		#pragma warning disable 0169
		/// <summary>
		/// Connector for reset, creating the n_Reset delegate once and reusing it.
		/// </summary>
		static Delegate GetResetHandler ()
		{
			if (cb_reset == null)
				cb_reset = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Reset);
			return cb_reset;
		}

		static void n_Reset (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ChannelManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Entry point from Java: finds the managed peer and calls its Reset, which for a
			// subclass is the override.
			__this.Reset ();
		}
		#pragma warning restore 0169

		static IntPtr id_setChannel_Lcom_microsoft_applicationinsights_library_ChannelType_;
		static Delegate cb_setChannel_Lcom_microsoft_applicationinsights_library_ChannelType_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector for setChannel, creating its delegate once.
		/// </summary>
		static Delegate GetSetChannel_Lcom_microsoft_applicationinsights_library_ChannelType_Handler ()
		{
			if (cb_setChannel_Lcom_microsoft_applicationinsights_library_ChannelType_ == null)
				cb_setChannel_Lcom_microsoft_applicationinsights_library_ChannelType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetChannel_Lcom_microsoft_applicationinsights_library_ChannelType_);
			return cb_setChannel_Lcom_microsoft_applicationinsights_library_ChannelType_;
		}

		static void n_SetChannel_Lcom_microsoft_applicationinsights_library_ChannelType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<ChannelManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The ChannelType argument is wrapped without taking ownership, since the reference
			// belongs to the Java caller.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Library.ChannelType> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetChannel (p0);
		}
		#pragma warning restore 0169


		[Register ("setChannel", "(Lcom/microsoft/applicationinsights/library/ChannelType;)V", "GetSetChannel_Lcom_microsoft_applicationinsights_library_ChannelType_Handler")]
		protected virtual unsafe void SetChannel (global::Com.Microsoft.Applicationinsights.Library.ChannelType p0)
		{
			if (id_setChannel_Lcom_microsoft_applicationinsights_library_ChannelType_ == IntPtr.Zero)
				id_setChannel_Lcom_microsoft_applicationinsights_library_ChannelType_ = JNIEnv.GetMethodID (class_ref, "setChannel", "(Lcom/microsoft/applicationinsights/library/ChannelType;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Same virtual versus non-virtual split as Reset, with the ChannelType argument
				// passed through __args.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setChannel_Lcom_microsoft_applicationinsights_library_ChannelType_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setChannel", "(Lcom/microsoft/applicationinsights/library/ChannelType;)V"), __args);
			} finally {
			}
		}
	}
}
