/*
 * Lets C# code use a Java object of class com/microsoft/applicationinsights/contracts/Internal:
 * read and write its agent and SDK version strings, run its field setup, copy values into a map,
 * and serialize it to a java.io.Writer. Each C# member calls into Java through JNI, using a method
 * ID that is looked up on first use and kept in a static field. When the instance is a C#
 * subclass, calls go non-virtually to the Java class's own method. The Register attributes name
 * handler methods that build delegates, cached in the cb_ fields, which let Java call back into
 * C#. Those n_ callbacks find the C# wrapper for the Java reference and dispatch to its virtual
 * member, so C# overrides are seen from Java.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Microsoft.Applicationinsights.Contracts
{
    [Register("com/microsoft/applicationinsights/contracts/Internal", DoNotGenerateAcw = true)]
    public partial class Internal : Java.Lang.Object, Com.Microsoft.Telemetry.IJsonSerializable
    {
        /// <summary>
        /// Class reference that FindClass fills on the first read of class_ref and reuses after
        /// that; it is shared by every instance.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Each id_ field is a JNI method ID that stays zero until the member first runs. Each cb_
        /// field stays null until its handler method first builds the delegate.
        /// </summary>
        private static IntPtr id_ctor;
        private static Delegate cb_getAgentVersion;
        private static Delegate cb_setAgentVersion_Ljava_lang_String_;
        private static IntPtr id_getAgentVersion;
        private static IntPtr id_setAgentVersion_Ljava_lang_String_;
        private static Delegate cb_getSdkVersion;
        private static Delegate cb_setSdkVersion_Ljava_lang_String_;
        private static IntPtr id_getSdkVersion;
        private static IntPtr id_setSdkVersion_Ljava_lang_String_;
        private static Delegate cb_InitializeFields;
        private static IntPtr id_InitializeFields;
        private static Delegate cb_addToHashMap_Ljava_util_Map_;
        private static IntPtr id_addToHashMap_Ljava_util_Map_;
        private static Delegate cb_serialize_Ljava_io_Writer_;
        private static IntPtr id_serialize_Ljava_io_Writer_;
        private static Delegate cb_serializeContent_Ljava_io_Writer_;
        private static IntPtr id_serializeContent_Ljava_io_Writer_;

        /// <summary>
        /// Wraps a Java reference that already exists; transfer says whether this wrapper takes
        /// over that reference or leaves it with the caller.
        /// </summary>
        protected Internal(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object and attaches it to this wrapper; the base call starts with no
        /// handle.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public Internal()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already attached to this wrapper, so
            // creating one here would leave a second, orphaned Java object.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // For a C# subclass, the Java object is created from the type the runtime maps to
                // GetType(), so Java calls reach the subclass overrides. The cached id_ctor
                // belongs to the base Java class and is not used on this path.
                if (GetType() != typeof(Internal))
                {
                    SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, "()V", new JValue[0]);
                    return;
                }

                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");

                // StartCreateInstance allocates the object and FinishCreateInstance runs its
                // no-argument constructor. TransferLocalRef hands the returned local reference to
                // the wrapper.
                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, new JValue[0]), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, new JValue[0]);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Calls FindClass with java_class_handle by reference, so the first read fills the cache
        /// and later reads reuse it.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/microsoft/applicationinsights/contracts/Internal", ref java_class_handle); }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType name the Java class and C# type that this wrapper's
        /// calls dispatch against. Each member compares GetType() with ThresholdType to choose a
        /// virtual or non-virtual call.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(Internal); }
        }

        /// <summary>
        /// Builds the callback delegate once; the static field keeps that single delegate for every
        /// later registration request.
        /// </summary>
        private static Delegate GetGetAgentVersionHandler()
        {
            if (cb_getAgentVersion == null)
                cb_getAgentVersion = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetAgentVersion));
            return cb_getAgentVersion;
        }

        /// <summary>
        /// Java-to-C# entry for getAgentVersion: it looks up the existing wrapper without taking
        /// ownership of native__this, reads the virtual property so an override applies, and
        /// returns a new Java string.
        /// </summary>
        private static IntPtr n_GetAgentVersion(IntPtr jnienv, IntPtr native__this)
        {
            Internal __this = Java.Lang.Object.GetObject<Internal>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.AgentVersion);
        }

        private static Delegate GetSetAgentVersion_Ljava_lang_String_Handler()
        {
            if (cb_setAgentVersion_Ljava_lang_String_ == null)
                cb_setAgentVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetAgentVersion_Ljava_lang_String_));
            return cb_setAgentVersion_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-C# entry for setAgentVersion: it converts the Java string without freeing the
        /// caller's reference, then assigns it through the virtual setter.
        /// </summary>
        private static void n_SetAgentVersion_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Internal __this = Java.Lang.Object.GetObject<Internal>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AgentVersion = p0;
        }

        public virtual string AgentVersion
        {
            [Register("getAgentVersion", "()Ljava/lang/String;", "GetGetAgentVersionHandler")]
            get
            {
                if (id_getAgentVersion == IntPtr.Zero)
                    id_getAgentVersion = JNIEnv.GetMethodID(class_ref, "getAgentVersion", "()Ljava/lang/String;");
                try
                {
                    // A plain Internal uses a virtual call with the cached ID. A subclass calls
                    // the Java method non-virtually, and that ID is looked up on every call. For
                    // example, a getter override that returns base.AgentVersion plus a suffix
                    // would loop through n_GetAgentVersion forever if this call were virtual.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getAgentVersion), JniHandleOwnership.TransferLocalRef);
                    return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getAgentVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register ("setAgentVersion", "(Ljava/lang/String;)V", "GetSetAgentVersion_Ljava_lang_String_Handler")]
            set {
                if (id_setAgentVersion_Ljava_lang_String_ == IntPtr.Zero)
                    id_setAgentVersion_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAgentVersion", "(Ljava/lang/String;)V");
                // NewString creates a local reference for the argument, and the finally block
                // deletes it even when the Java call throws.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JValue[] __args = new JValue [1];
                    __args [0] = new JValue (native_value);
                    // Same virtual and non-virtual split as the getter, so that a setter override
                    // calling base does not re-enter itself through Java.
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod  (Handle, id_setAgentVersion_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAgentVersion", "(Ljava/lang/String;)V"), __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Callback plumbing for getSdkVersion, laid out the same way as the agent version handlers
        /// above.
        /// </summary>
        private static Delegate GetGetSdkVersionHandler()
        {
            if (cb_getSdkVersion == null)
                cb_getSdkVersion = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetSdkVersion));
            return cb_getSdkVersion;
        }

        /// <summary>
        /// Returns the possibly overridden SdkVersion to Java as a new Java string.
        /// </summary>
        private static IntPtr n_GetSdkVersion(IntPtr jnienv, IntPtr native__this)
        {
            Internal __this = Java.Lang.Object.GetObject<Internal>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.SdkVersion);
        }

        private static Delegate GetSetSdkVersion_Ljava_lang_String_Handler()
        {
            if (cb_setSdkVersion_Ljava_lang_String_ == null)
                cb_setSdkVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetSdkVersion_Ljava_lang_String_));
            return cb_setSdkVersion_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the incoming Java string without taking ownership, then assigns it through the
        /// virtual setter.
        /// </summary>
        private static void n_SetSdkVersion_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Internal __this = Java.Lang.Object.GetObject<Internal>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SdkVersion = p0;
        }

        /// <summary>
        /// Wraps getSdkVersion and setSdkVersion with the same caching, dispatch and reference
        /// cleanup as AgentVersion.
        /// </summary>
        public virtual string SdkVersion
        {
            [Register("getSdkVersion", "()Ljava/lang/String;", "GetGetSdkVersionHandler")]
            get
            {
                if (id_getSdkVersion == IntPtr.Zero)
                    id_getSdkVersion = JNIEnv.GetMethodID(class_ref, "getSdkVersion", "()Ljava/lang/String;");
                try
                {
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getSdkVersion), JniHandleOwnership.TransferLocalRef);
                    return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSdkVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register ("setSdkVersion", "(Ljava/lang/String;)V", "GetSetSdkVersion_Ljava_lang_String_Handler")]
            set {
                if (id_setSdkVersion_Ljava_lang_String_ == IntPtr.Zero)
                    id_setSdkVersion_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSdkVersion", "(Ljava/lang/String;)V");
                // The local string reference is freed in finally whichever dispatch path runs.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JValue[] __args = new JValue [1];
                    __args [0] = new JValue (native_value);
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod  (Handle, id_setSdkVersion_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSdkVersion", "(Ljava/lang/String;)V"), __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        private static Delegate GetInitializeFieldsHandler()
        {
            if (cb_InitializeFields == null)
                cb_InitializeFields = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_InitializeFields));
            return cb_InitializeFields;
        }

        /// <summary>
        /// Lets Java's InitializeFields reach a C# override of the method.
        /// </summary>
        private static void n_InitializeFields(IntPtr jnienv, IntPtr native__this)
        {
            Internal __this = Java.Lang.Object.GetObject<Internal>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.InitializeFields();
        }

        /// <summary>
        /// Runs the Java object's InitializeFields. It takes no arguments, so there is no local
        /// reference to release.
        /// </summary>
        [Register("InitializeFields", "()V", "GetInitializeFieldsHandler")]
        protected virtual void InitializeFields()
        {
            if (id_InitializeFields == IntPtr.Zero)
                id_InitializeFields = JNIEnv.GetMethodID(class_ref, "InitializeFields", "()V");
            try
            {
                // A subclass calls the Java implementation non-virtually, so an override that
                // calls base does not recurse.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_InitializeFields);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "InitializeFields", "()V"));
            }
            finally
            {
            }
        }

        private static Delegate GetAddToHashMap_Ljava_util_Map_Handler()
        {
            if (cb_addToHashMap_Ljava_util_Map_ == null)
                cb_addToHashMap_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_AddToHashMap_Ljava_util_Map_));
            return cb_addToHashMap_Ljava_util_Map_;
        }

        /// <summary>
        /// Wraps the incoming Java map as an IDictionary without owning its reference, then passes
        /// it to the virtual AddToHashMap.
        /// </summary>
        private static void n_AddToHashMap_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Internal __this = Java.Lang.Object.GetObject<Internal>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IDictionary<string, string> map = JavaDictionary<string, string>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AddToHashMap(map);
        }

        private static Delegate GetSerialize_Ljava_io_Writer_Handler()
        {
            if (cb_serialize_Ljava_io_Writer_ == null)
                cb_serialize_Ljava_io_Writer_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_Serialize_Ljava_io_Writer_));
            return cb_serialize_Ljava_io_Writer_;
        }

        /// <summary>
        /// Finds the wrappers for this object and for the writer without taking ownership of
        /// either, then dispatches to the virtual Serialize.
        /// </summary>
        private static void n_Serialize_Ljava_io_Writer_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Internal __this = Java.Lang.Object.GetObject<Internal>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Java.IO.Writer writer = Java.Lang.Object.GetObject<Java.IO.Writer>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Serialize(writer);
        }

        private static Delegate GetSerializeContent_Ljava_io_Writer_Handler()
        {
            if (cb_serializeContent_Ljava_io_Writer_ == null)
                cb_serializeContent_Ljava_io_Writer_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_SerializeContent_Ljava_io_Writer_));
            return cb_serializeContent_Ljava_io_Writer_;
        }

        /// <summary>
        /// Runs the possibly overridden SerializeContent and returns its result to Java as a new
        /// Java string.
        /// </summary>
        private static IntPtr n_SerializeContent_Ljava_io_Writer_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Internal __this = Java.Lang.Object.GetObject<Internal>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Java.IO.Writer writer = Java.Lang.Object.GetObject<Java.IO.Writer>(native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.NewString(__this.SerializeContent(writer));
            return __ret;
        }


        [Register ("addToHashMap", "(Ljava/util/Map;)V", "GetAddToHashMap_Ljava_util_Map_Handler")]
        public virtual unsafe void AddToHashMap (global::System.Collections.Generic.IDictionary<string, string> p0)
        {
            if (id_addToHashMap_Ljava_util_Map_ == IntPtr.Zero)
                id_addToHashMap_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "addToHashMap", "(Ljava/util/Map;)V");
            // ToLocalJniHandle turns the dictionary into a Java map local reference. The finally
            // block deletes that reference after the call.
            IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
            try {
                // The single JNI argument is built on the stack, which is why the method is marked
                // unsafe.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_addToHashMap_Ljava_util_Map_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addToHashMap", "(Ljava/util/Map;)V"), __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// Passes the writer's existing Java handle straight through. The writer stays owned by the
        /// caller, so there is nothing to delete afterwards.
        /// </summary>
        [Register ("serialize", "(Ljava/io/Writer;)V", "GetSerialize_Ljava_io_Writer_Handler")]
        public virtual unsafe void Serialize (global::Java.IO.Writer p0)
        {
            if (id_serialize_Ljava_io_Writer_ == IntPtr.Zero)
                id_serialize_Ljava_io_Writer_ = JNIEnv.GetMethodID (class_ref, "serialize", "(Ljava/io/Writer;)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_serialize_Ljava_io_Writer_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "serialize", "(Ljava/io/Writer;)V"), __args);
            } finally {
            }
        }

        /// <summary>
        /// Calls serializeContent with the writer and returns its string result. GetString with
        /// TransferLocalRef converts the returned Java string and releases its local reference.
        /// </summary>
        [Register ("serializeContent", "(Ljava/io/Writer;)Ljava/lang/String;", "GetSerializeContent_Ljava_io_Writer_Handler")]
        public virtual unsafe string SerializeContent (global::Java.IO.Writer p0)
        {
            if (id_serializeContent_Ljava_io_Writer_ == IntPtr.Zero)
                id_serializeContent_Ljava_io_Writer_ = JNIEnv.GetMethodID (class_ref, "serializeContent", "(Ljava/io/Writer;)Ljava/lang/String;");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                // A subclass takes the non-virtual path here as well, with the method ID looked up
                // on each call.
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_serializeContent_Ljava_io_Writer_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "serializeContent", "(Ljava/io/Writer;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }
    }
}
