/*
 * Wraps a Java settings class whose state is reached through static getters: ad identifier,
 * ad-tracking and opt-out flags, production mode, session timing and count, and a
 * SharedPreferences store. Each static property resolves its JNI method ID once, caches it in a
 * static field, then calls it on the class reference that class_ref finds and caches. Java strings
 * become managed strings, and longs, ints and booleans pass straight through. The preferences
 * object is wrapped as ISharedPreferences. The public constructor creates a new Java instance,
 * while the internal one wraps an existing reference.
 */
using System;
using Android.Runtime;

namespace Com.Evtevel.Sdk.Core.Settings
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.core.settings']/class[@name='GeneralSettings']"
    [global::Android.Runtime.Register ("com/evtevel/sdk/core/settings/GeneralSettings", DoNotGenerateAcw=true)]
    public sealed class GeneralSettings : global::Com.Evtevel.Sdk.Core.Settings.BaseSettings {

        /// <summary>
        /// Register exposes this constant under the Java field name SESSION_THRESHOLD_IN_MILLIS.
        /// 120000 ms is 120 seconds, or two minutes. As a C# const, its value is copied into
        /// calling assemblies at build time, so changing it means rebuilding those callers.
        /// </summary>
        [Register ("SESSION_THRESHOLD_IN_MILLIS")]
        public const int SessionThresholdInMillis = 120000;

        /// <summary>
        /// Holds the Java class reference. FindClass fills it on the first read of class_ref, and
        /// later reads reuse it.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Cached JNI method IDs, one per Java method or constructor signature. Each starts as
        /// IntPtr.Zero, meaning not yet looked up, and is set on first use. The suffix encodes
        /// parameter types (_J long, _Z boolean, _I int), so getters and setters of one name get
        /// separate fields.
        /// </summary>
        static IntPtr id_ctor;
        static IntPtr id_getADID;
        static IntPtr id_setADID_Ljava_lang_String_;
        static IntPtr id_isLimitAdTrackingEnabled;
        static IntPtr id_setIsLimitAdTrackingEnabled_Z;
        static IntPtr id_isOptOut;
        static IntPtr id_setIsOptOut_Z;
        static IntPtr id_isProduction;
        static IntPtr id_setIsProduction_Z;
        static IntPtr id_isProductionPrefExist;
        static IntPtr id_getLastActivityTime;
        static IntPtr id_setLastActivityTime_J;
        static IntPtr id_getLastOnStopEvent;
        static IntPtr id_setLastOnStopEvent_J;
        static IntPtr id_getSessionCount;
        static IntPtr id_setSessionCount_I;
        static IntPtr id_getSessionExpiryInMillis;
        static IntPtr id_setSessionExpiryInMillis_J;
        static IntPtr id_getSessionID;
        static IntPtr id_setSessionID_Ljava_lang_String_;
        static IntPtr id_getSessionStart;
        static IntPtr id_setSessionStart_J;
        static IntPtr id_getSharedPrefs;
        static IntPtr id_contains_Ljava_lang_String_;
        static IntPtr id_getBoolean_Ljava_lang_String_Z;
        static IntPtr id_getInt_Ljava_lang_String_I;
        static IntPtr id_getLong_Ljava_lang_String_J;
        static IntPtr id_getString_Ljava_lang_String_;
        static IntPtr id_putBoolean_Ljava_lang_String_Z;
        static IntPtr id_putInt_Ljava_lang_String_I;
        static IntPtr id_putLong_Ljava_lang_String_J;
        static IntPtr id_putString_Ljava_lang_String_Ljava_lang_String_;

        /// <summary>
        /// Wraps an existing Java object; transfer says whether this wrapper takes over the JNI
        /// reference or leaves it with the caller.
        /// </summary>
        internal GeneralSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "()V", "")]
        public GeneralSettings () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java object is already attached, the constructor returns without creating a
            // second one.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // When the runtime type is not exactly GeneralSettings, the Java object is built
                // from that runtime type's own Java class with the no-argument signature, rather
                // than from class_ref.
                if (GetType () != typeof (GeneralSettings)) {
                    // StartCreateInstance allocates the Java object and returns a local reference,
                    // which TransferLocalRef hands to this wrapper. FinishCreateInstance then runs
                    // the Java constructor on it, so the two calls must stay in this order.
                    SetHandle (
                            JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]),
                            JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
                    return;
                }

                // Looks up the no-argument constructor once, using the JNI constructor name <init>
                // and signature ()V.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                SetHandle (
                        JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
            } finally {
            }
        }

        /// <summary>
        /// FindClass is given java_class_handle by ref, so it searches for the class only when that
        /// field is still empty and returns the cached reference afterwards.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/evtevel/sdk/core/settings/GeneralSettings", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report to the base binding the Java class and managed
        /// type this wrapper stands for.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override Type ThresholdType {
            get { return typeof (GeneralSettings); }
        }

        /// <summary>
        /// Looks up the static getter once with GetStaticMethodID and calls it on the class, with
        /// no instance needed. The call returns a local reference to a Java string, and GetString
        /// turns it into a managed string while taking over and releasing that reference.
        /// </summary>
        public static string ADID {
            [Register ("getADID", "()Ljava/lang/String;", "GetGetADIDHandler")]
            get {
                if (id_getADID == IntPtr.Zero)
                    id_getADID = JNIEnv.GetStaticMethodID (class_ref, "getADID", "()Ljava/lang/String;");
                try {
                    return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_getADID), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// CallStaticBooleanMethod returns the Java boolean directly as bool; no reference is
        /// created, so nothing needs releasing.
        /// </summary>
        public static bool IsLimitAdTrackingEnabled {
            [Register ("isLimitAdTrackingEnabled", "()Z", "GetIsLimitAdTrackingEnabledHandler")]
            get {
                if (id_isLimitAdTrackingEnabled == IntPtr.Zero)
                    id_isLimitAdTrackingEnabled = JNIEnv.GetStaticMethodID (class_ref, "isLimitAdTrackingEnabled", "()Z");
                try {
                    return JNIEnv.CallStaticBooleanMethod (class_ref, id_isLimitAdTrackingEnabled);
                } finally {
                }
            }
        }

        public static bool IsOptOut {
            [Register ("isOptOut", "()Z", "GetIsOptOutHandler")]
            get {
                if (id_isOptOut == IntPtr.Zero)
                    id_isOptOut = JNIEnv.GetStaticMethodID (class_ref, "isOptOut", "()Z");
                try {
                    return JNIEnv.CallStaticBooleanMethod (class_ref, id_isOptOut);
                } finally {
                }
            }
        }

        public static bool IsProduction {
            [Register ("isProduction", "()Z", "GetIsProductionHandler")]
            get {
                if (id_isProduction == IntPtr.Zero)
                    id_isProduction = JNIEnv.GetStaticMethodID (class_ref, "isProduction", "()Z");
                try {
                    return JNIEnv.CallStaticBooleanMethod (class_ref, id_isProduction);
                } finally {
                }
            }
        }

        public static bool IsProductionPrefExist {
            [Register ("isProductionPrefExist", "()Z", "GetIsProductionPrefExistHandler")]
            get {
                if (id_isProductionPrefExist == IntPtr.Zero)
                    id_isProductionPrefExist = JNIEnv.GetStaticMethodID (class_ref, "isProductionPrefExist", "()Z");
                try {
                    return JNIEnv.CallStaticBooleanMethod (class_ref, id_isProductionPrefExist);
                } finally {
                }
            }
        }

        /// <summary>
        /// The ()J signature means a 64-bit Java long, read with CallStaticLongMethod.
        /// LastOnStopEvent, SessionExpiryInMillis and SessionStart work the same way.
        /// </summary>
        public static long LastActivityTime {
            [Register ("getLastActivityTime", "()J", "GetGetLastActivityTimeHandler")]
            get {
                if (id_getLastActivityTime == IntPtr.Zero)
                    id_getLastActivityTime = JNIEnv.GetStaticMethodID (class_ref, "getLastActivityTime", "()J");
                try {
                    return JNIEnv.CallStaticLongMethod (class_ref, id_getLastActivityTime);
                } finally {
                }
            }
        }

        public static long LastOnStopEvent {
            [Register ("getLastOnStopEvent", "()J", "GetGetLastOnStopEventHandler")]
            get {
                if (id_getLastOnStopEvent == IntPtr.Zero)
                    id_getLastOnStopEvent = JNIEnv.GetStaticMethodID (class_ref, "getLastOnStopEvent", "()J");
                try {
                    return JNIEnv.CallStaticLongMethod (class_ref, id_getLastOnStopEvent);
                } finally {
                }
            }
        }

        public static int SessionCount {
            [Register ("getSessionCount", "()I", "GetGetSessionCountHandler")]
            get {
                if (id_getSessionCount == IntPtr.Zero)
                    id_getSessionCount = JNIEnv.GetStaticMethodID (class_ref, "getSessionCount", "()I");
                try {
                    return JNIEnv.CallStaticIntMethod (class_ref, id_getSessionCount);
                } finally {
                }
            }
        }

        public static long SessionExpiryInMillis {
            [Register ("getSessionExpiryInMillis", "()J", "GetGetSessionExpiryInMillisHandler")]
            get {
                if (id_getSessionExpiryInMillis == IntPtr.Zero)
                    id_getSessionExpiryInMillis = JNIEnv.GetStaticMethodID (class_ref, "getSessionExpiryInMillis", "()J");
                try {
                    return JNIEnv.CallStaticLongMethod (class_ref, id_getSessionExpiryInMillis);
                } finally {
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as ADID: the Java string result is converted by GetString, and
        /// its local reference is released in the process.
        /// </summary>
        public static string SessionID {
            [Register ("getSessionID", "()Ljava/lang/String;", "GetGetSessionIDHandler")]
            get {
                if (id_getSessionID == IntPtr.Zero)
                    id_getSessionID = JNIEnv.GetStaticMethodID (class_ref, "getSessionID", "()Ljava/lang/String;");
                try {
                    return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_getSessionID), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        public static long SessionStart {
            [Register ("getSessionStart", "()J", "GetGetSessionStartHandler")]
            get {
                if (id_getSessionStart == IntPtr.Zero)
                    id_getSessionStart = JNIEnv.GetStaticMethodID (class_ref, "getSessionStart", "()J");
                try {
                    return JNIEnv.CallStaticLongMethod (class_ref, id_getSessionStart);
                } finally {
                }
            }
        }

        /// <summary>
        /// GetObject wraps the returned Java object as ISharedPreferences. TransferLocalRef lets
        /// the wrapper take over the local reference that the static call produced.
        /// </summary>
        public static global::Android.Content.ISharedPreferences SharedPrefs {
            [Register ("getSharedPrefs", "()Landroid/content/SharedPreferences;", "GetGetSharedPrefsHandler")]
            get {
                if (id_getSharedPrefs == IntPtr.Zero)
                    id_getSharedPrefs = JNIEnv.GetStaticMethodID (class_ref, "getSharedPrefs", "()Landroid/content/SharedPreferences;");
                try {
                    return global::Java.Lang.Object.GetObject<global::Android.Content.ISharedPreferences> (JNIEnv.CallStaticObjectMethod (class_ref, id_getSharedPrefs), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }
    }
}
