/*
 * Binds the Java class AccountInfoService so C# code can get an instance through its static
 * getInstance. Through that instance it can read account data, shared preferences and a locally
 * stored object, and call clear, save, network load, event and lifecycle methods. class_ref finds
 * and caches the Java class once. Each member then resolves its own method ID on first use into a
 * static field and calls it on Handle, or on the class for static members. Because the class is
 * sealed, no call needs a nonvirtual path, and the empty connector strings in the Register
 * attributes mean Java never calls into these C# members.
 */
using System;
using Android.Runtime;

namespace Com.Evtevel.Sdk.Core.Service
{
	// metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='AccountInfoService']"
	[global::Android.Runtime.Register ("com/evtevel/sdk/core/service/AccountInfoService", DoNotGenerateAcw=true)]
	public sealed class AccountInfoService : global::Com.Evtevel.Sdk.Core.Service.BaseService, global::Com.Evtevel.Sdk.Core.Common.IStorableJSON {

		/// <summary>
		/// Holds the Java class reference that FindClass fills in through ref. It stays IntPtr.Zero
		/// until class_ref is first read.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass with a ref field searches for the class only while the field is still
				// zero and returns the stored reference afterwards, so every member below shares
				// one lookup.
				return JNIEnv.FindClass ("com/evtevel/sdk/core/service/AccountInfoService", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the base wrapper which Java class this binding maps to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Because the class is sealed, an instance's runtime type always equals this type, so no
		/// member here needs the nonvirtual call path that overridable bindings use.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AccountInfoService); }
		}

		/// <summary>
		/// Used when an existing Java reference is wrapped, for example by GetObject. transfer says
		/// whether the new wrapper takes over that reference.
		/// </summary>
		internal AccountInfoService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getAccountInfo;
		// metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='AccountInfoService']/method[@name='getAccountInfo' and count(parameter)=0]"
		public global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagement AccountInfo {
			[Register ("getAccountInfo", "()Lcom/evtevel/sdk/core/pojo/AccountInfoManagement;", "GetGetAccountInfoHandler")]
			get {
				if (id_getAccountInfo == IntPtr.Zero)
					id_getAccountInfo = JNIEnv.GetMethodID (class_ref, "getAccountInfo", "()Lcom/evtevel/sdk/core/pojo/AccountInfoManagement;");
				try {
					// Wraps the returned local reference as an AccountInfoManagement, and
					// TransferLocalRef lets GetObject take it over.
					return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Pojo.AccountInfoManagement> (JNIEnv.CallObjectMethod (Handle, id_getAccountInfo), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getFromLocalDevice;
		// metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='AccountInfoService']/method[@name='getFromLocalDevice' and count(parameter)=0]"
		public global::Java.Lang.Object FromLocalDevice {
			[Register ("getFromLocalDevice", "()Ljava/lang/Object;", "GetGetFromLocalDeviceHandler")]
			get {
				if (id_getFromLocalDevice == IntPtr.Zero)
					id_getFromLocalDevice = JNIEnv.GetMethodID (class_ref, "getFromLocalDevice", "()Ljava/lang/Object;");
				try {
					// The method is declared as returning java.lang.Object, so the wrapper comes
					// back untyped and a caller needs JavaCast to reach a concrete type.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_getFromLocalDevice), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getInstance;
		// metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='AccountInfoService']/method[@name='getInstance' and count(parameter)=0]"
		public static global::Com.Evtevel.Sdk.Core.Service.AccountInfoService Instance {
			[Register ("getInstance", "()Lcom/evtevel/sdk/core/service/AccountInfoService;", "GetGetInstanceHandler")]
			get {
				// getInstance is static in Java, so its ID comes from GetStaticMethodID and the
				// call goes to class_ref with no instance Handle. This property therefore works
				// before any wrapper instance exists.
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/evtevel/sdk/core/service/AccountInfoService;");
				try {
					return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Service.AccountInfoService> (JNIEnv.CallStaticObjectMethod (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getSharedPrefs;
		// metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='AccountInfoService']/method[@name='getSharedPrefs' and count(parameter)=0]"
		public global::Android.Content.ISharedPreferences SharedPrefs {
			[Register ("getSharedPrefs", "()Landroid/content/SharedPreferences;", "GetGetSharedPrefsHandler")]
			get {
				if (id_getSharedPrefs == IntPtr.Zero)
					id_getSharedPrefs = JNIEnv.GetMethodID (class_ref, "getSharedPrefs", "()Landroid/content/SharedPreferences;");
				try {
					// The result is wrapped as the ISharedPreferences interface binding.
					return global::Java.Lang.Object.GetObject<global::Android.Content.ISharedPreferences> (JNIEnv.CallObjectMethod (Handle, id_getSharedPrefs), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_clear;
		// metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='AccountInfoService']/method[@name='clear' and count(parameter)=0]"
		[Register ("clear", "()V", "")]
		public void Clear ()
		{
			if (id_clear == IntPtr.Zero)
				id_clear = JNIEnv.GetMethodID (class_ref, "clear", "()V");
			try {
				// Instance method on this object, unlike ClearPrefs below, which is a separate
				// static Java method.
				JNIEnv.CallVoidMethod (Handle, id_clear);
			} finally {
			}
		}

		static IntPtr id_clearPrefs;
		// metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='AccountInfoService']/method[@name='clearPrefs' and count(parameter)=0]"
		[Register ("clearPrefs", "()V", "")]
		public static void ClearPrefs ()
		{
			if (id_clearPrefs == IntPtr.Zero)
				id_clearPrefs = JNIEnv.GetStaticMethodID (class_ref, "clearPrefs", "()V");
			try {
				// A static call on the class, so no instance is needed.
				JNIEnv.CallStaticVoidMethod (class_ref, id_clearPrefs);
			} finally {
			}
		}

		static IntPtr id_saveToPrefs_Ljava_lang_String_;
		// metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='AccountInfoService']/method[@name='saveToPrefs' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("saveToPrefs", "(Ljava/lang/String;)V", "")]
		public void SaveToPrefs (string p0)
		{
			if (id_saveToPrefs_Ljava_lang_String_ == IntPtr.Zero)
				id_saveToPrefs_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "saveToPrefs", "(Ljava/lang/String;)V");
			// Creates a local Java string for p0, released in the finally block even if
			// saveToPrefs throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue[] __args = new JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod (Handle, id_saveToPrefs_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_loadFromNetwork_Ljava_lang_String_Z;
		// metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='AccountInfoService']/method[@name='loadFromNetwork' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("loadFromNetwork", "(Ljava/lang/String;Z)V", "")]
		public void LoadFromNetwork (string p0, bool p1)
		{
			if (id_loadFromNetwork_Ljava_lang_String_Z == IntPtr.Zero)
				id_loadFromNetwork_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "loadFromNetwork", "(Ljava/lang/String;Z)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue[] __args = new JValue [2];
				__args [0] = new JValue (native_p0);
				// The bool maps straight to the JNI Z argument, so only the string in slot 0 needs
				// freeing.
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (Handle, id_loadFromNetwork_Ljava_lang_String_Z, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_onEvent_Lcom_evtevel_sdk_core_messages_ServerListSetMessage_;
		// metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='AccountInfoService']/method[@name='onEvent' and count(parameter)=1 and parameter[1][@type='com.evtevel.sdk.core.messages.ServerListSetMessage']]"
		[Register ("onEvent", "(Lcom/evtevel/sdk/core/messages/ServerListSetMessage;)V", "")]
		public void OnEvent (global::Com.Evtevel.Sdk.Core.Messages.ServerListSetMessage p0)
		{
			if (id_onEvent_Lcom_evtevel_sdk_core_messages_ServerListSetMessage_ == IntPtr.Zero)
				id_onEvent_Lcom_evtevel_sdk_core_messages_ServerListSetMessage_ = JNIEnv.GetMethodID (class_ref, "onEvent", "(Lcom/evtevel/sdk/core/messages/ServerListSetMessage;)V");
			try {
				JValue[] __args = new JValue [1];
				// A null message is sent as IntPtr.Zero, which Java receives as null. Otherwise
				// the wrapper's existing Handle is passed, so nothing is created or freed here.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod (Handle, id_onEvent_Lcom_evtevel_sdk_core_messages_ServerListSetMessage_, __args);
			} finally {
			}
		}

		static IntPtr id_postInit;
		// metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='AccountInfoService']/method[@name='postInit' and count(parameter)=0]"
		[Register ("postInit", "()V", "")]
		public override void PostInit ()
		{
			if (id_postInit == IntPtr.Zero)
				id_postInit = JNIEnv.GetMethodID (class_ref, "postInit", "()V");
			try {
				// Overrides the base wrapper member and calls postInit virtually on the Java
				// object, so Java's own dispatch picks the implementation.
				JNIEnv.CallVoidMethod (Handle, id_postInit);
			} finally {
			}
		}

		static IntPtr id_restoreInstanceState;
		// metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='AccountInfoService']/method[@name='restoreInstanceState' and count(parameter)=0]"
		[Register ("restoreInstanceState", "()V", "")]
		protected override void RestoreInstanceState ()
		{
			if (id_restoreInstanceState == IntPtr.Zero)
				id_restoreInstanceState = JNIEnv.GetMethodID (class_ref, "restoreInstanceState", "()V");
			try {
				// Protected override that forwards to the Java restoreInstanceState through this
				// class's cached method ID.
				JNIEnv.CallVoidMethod (Handle, id_restoreInstanceState);
			} finally {
			}
		}

		static IntPtr id_saveInstanceState;
		// metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='AccountInfoService']/method[@name='saveInstanceState' and count(parameter)=0]"
		[Register ("saveInstanceState", "()V", "")]
		public override void SaveInstanceState ()
		{
			if (id_saveInstanceState == IntPtr.Zero)
				id_saveInstanceState = JNIEnv.GetMethodID (class_ref, "saveInstanceState", "()V");
			try {
				// Forwards to the Java saveInstanceState through this class's cached method ID,
				// with no arguments and no result.
				JNIEnv.CallVoidMethod (Handle, id_saveInstanceState);
			} finally {
			}
		}
	}
}
