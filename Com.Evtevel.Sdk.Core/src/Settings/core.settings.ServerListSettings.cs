/*
 * Binds a Java settings class reached through the static Instance property, and implements
 * IStorableJSON by forwarding FromLocalDevice, SharedPrefs, Clear and SaveToPrefs to the Java
 * object. Instance members resolve IDs with GetMethodID and call them on this wrapper's Handle.
 * Instance and ClearPrefs use GetStaticMethodID on the class reference, so they work before any
 * wrapper exists. Every method ID is resolved once and cached in a static field; the class
 * reference is cached in java_class_handle.
 */
using System;
using Android.Runtime;

namespace Com.Evtevel.Sdk.Core.Settings
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.core.settings']/class[@name='ServerListSettings']"
    [global::Android.Runtime.Register ("com/evtevel/sdk/core/settings/ServerListSettings", DoNotGenerateAcw=true)]
    public sealed partial class ServerListSettings : global::Com.Evtevel.Sdk.Core.Settings.BaseSettings, global::Com.Evtevel.Sdk.Core.Common.IStorableJSON {

        /// <summary>
        /// Holds the Java class reference that FindClass stores on the first read of class_ref.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Cached JNI method IDs; IntPtr.Zero means the method has not been resolved yet.
        /// </summary>
        static IntPtr id_getAccountInfoUrl;
        static IntPtr id_getFromLocalDevice;
        static IntPtr id_getInstance;
        static IntPtr id_getSharedPrefs;
        static IntPtr id_clear;
        static IntPtr id_clearPrefs;
        static IntPtr id_init;
        static IntPtr id_notifyServerListSet_Lcom_evtevel_sdk_core_messages_ServerListSetMessage_;
        static IntPtr id_saveToPrefs_Ljava_lang_String_;

        /// <summary>
        /// Used to wrap an existing Java reference, for example when GetObject builds a wrapper for
        /// the object that getInstance returns.
        /// </summary>
        internal ServerListSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/evtevel/sdk/core/settings/ServerListSettings", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override Type ThresholdType {
            get { return typeof (ServerListSettings); }
        }

        /// <summary>
        /// An instance getter: it calls through Handle and so needs a live Java object. GetString
        /// converts the returned Java string and releases its local reference.
        /// </summary>
        public string AccountInfoUrl {
            [Register ("getAccountInfoUrl", "()Ljava/lang/String;", "GetGetAccountInfoUrlHandler")]
            get {
                if (id_getAccountInfoUrl == IntPtr.Zero)
                    id_getAccountInfoUrl = JNIEnv.GetMethodID (class_ref, "getAccountInfoUrl", "()Ljava/lang/String;");
                try {
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAccountInfoUrl), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Returns whatever object getFromLocalDevice produces, wrapped as a plain
        /// Java.Lang.Object; callers must cast or convert it themselves.
        /// </summary>
        public global::Java.Lang.Object FromLocalDevice {
            [Register ("getFromLocalDevice", "()Ljava/lang/Object;", "GetGetFromLocalDeviceHandler")]
            get {
                if (id_getFromLocalDevice == IntPtr.Zero)
                    id_getFromLocalDevice = JNIEnv.GetMethodID (class_ref, "getFromLocalDevice", "()Ljava/lang/Object;");
                try {
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_getFromLocalDevice), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Calls the static Java getInstance, then GetObject wraps the result as
        /// ServerListSettings. When a new wrapper is needed, it uses the internal (IntPtr,
        /// JniHandleOwnership) constructor.
        /// </summary>
        public static ServerListSettings Instance {
            [Register ("getInstance", "()Lcom/evtevel/sdk/core/settings/ServerListSettings;", "GetGetInstanceHandler")]
            get {
                if (id_getInstance == IntPtr.Zero)
                    id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/evtevel/sdk/core/settings/ServerListSettings;");
                try {
                    return global::Java.Lang.Object.GetObject<ServerListSettings> (JNIEnv.CallStaticObjectMethod (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        public global::Android.Content.ISharedPreferences SharedPrefs {
            [Register ("getSharedPrefs", "()Landroid/content/SharedPreferences;", "GetGetSharedPrefsHandler")]
            get {
                if (id_getSharedPrefs == IntPtr.Zero)
                    id_getSharedPrefs = JNIEnv.GetMethodID (class_ref, "getSharedPrefs", "()Landroid/content/SharedPreferences;");
                try {
                    return global::Java.Lang.Object.GetObject<global::Android.Content.ISharedPreferences> (JNIEnv.CallObjectMethod (Handle, id_getSharedPrefs), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Clear is the instance member that IStorableJSON requires. ClearPrefs below is a separate
        /// static Java method that needs no instance.
        /// </summary>
        [Register ("clear", "()V", "")]
        public void Clear ()
        {
            if (id_clear == IntPtr.Zero)
                id_clear = JNIEnv.GetMethodID (class_ref, "clear", "()V");
            try {
                JNIEnv.CallVoidMethod (Handle, id_clear);
            } finally {
            }
        }

        [Register ("clearPrefs", "()V", "")]
        public static void ClearPrefs ()
        {
            if (id_clearPrefs == IntPtr.Zero)
                id_clearPrefs = JNIEnv.GetStaticMethodID (class_ref, "clearPrefs", "()V");
            try {
                JNIEnv.CallStaticVoidMethod (class_ref, id_clearPrefs);
            } finally {
            }
        }

        /// <summary>
        /// Calls the Java init method on this object; it takes no arguments and returns nothing.
        /// </summary>
        [Register ("init", "()V", "")]
        public void Init ()
        {
            if (id_init == IntPtr.Zero)
                id_init = JNIEnv.GetMethodID (class_ref, "init", "()V");
            try {
                JNIEnv.CallVoidMethod (Handle, id_init);
            } finally {
            }
        }


        [Register ("saveToPrefs", "(Ljava/lang/String;)V", "")]
        public unsafe void SaveToPrefs (string p0)
        {
            if (id_saveToPrefs_Ljava_lang_String_ == IntPtr.Zero)
                id_saveToPrefs_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "saveToPrefs", "(Ljava/lang/String;)V");
            // NewString copies p0 into a new Java string and returns a local reference to it,
            // which this method must release itself.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                // The single argument goes into a one-element JValue array on the stack, matching
                // the one String parameter in the (Ljava/lang/String;)V signature.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                JNIEnv.CallVoidMethod  (Handle, id_saveToPrefs_Ljava_lang_String_, __args);
            } finally {
                // The local reference from NewString is deleted in finally, even when the Java
                // call throws, so repeated saves do not pile up entries in the JNI local reference
                // table.
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }
    }
}
