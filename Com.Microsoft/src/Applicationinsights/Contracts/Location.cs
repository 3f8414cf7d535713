/*
 * Location wraps a Java Location object so that managed code can use its Ip property, field
 * initialization, map filling and writer-based serialization through JNI. Calls from managed code
 * look up cached method IDs on the Java class from class_ref and invoke the Java methods. Calls
 * from Java into a managed subclass come back through the n_ callbacks, which the runtime finds by
 * the handler names in each Register attribute. All instances share the static class reference,
 * method IDs and callback delegates.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Microsoft.Applicationinsights.Contracts
{
    [Register("com/microsoft/applicationinsights/contracts/Location", DoNotGenerateAcw = true)]
    public partial class Location : Java.Lang.Object, Com.Microsoft.Telemetry.IJsonSerializable
    {
        /// <summary>
        /// This uses the same caching scheme as Internal: each handle is looked up or created on
        /// first use and then reused.
        /// </summary>
        internal static IntPtr java_class_handle;
        private static IntPtr id_ctor;
        /// <summary>
        /// Each cb_ field holds the delegate for one Get...Handler method and its n_ callback. Each
        /// id_ field holds the Java method ID for one managed-to-Java call below.
        /// </summary>
        private static Delegate cb_getIp;
        private static Delegate cb_setIp_Ljava_lang_String_;
        private static IntPtr id_getIp;
        private static IntPtr id_setIp_Ljava_lang_String_;
        private static Delegate cb_InitializeFields;
        private static IntPtr id_InitializeFields;
        private static Delegate cb_addToHashMap_Ljava_util_Map_;
        private static IntPtr id_addToHashMap_Ljava_util_Map_;
        private static Delegate cb_serialize_Ljava_io_Writer_;
        private static IntPtr id_serialize_Ljava_io_Writer_;
        private static Delegate cb_serializeContent_Ljava_io_Writer_;
        private static IntPtr id_serializeContent_Ljava_io_Writer_;

        /// <summary>
        /// Wraps an existing Java Location. transfer decides who owns the reference.
        /// </summary>
        protected Location(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// This constructor pairs with Java's no-argument "()V" constructor. Its empty third
        /// argument names no handler method, unlike the members below.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public Location()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The handle is already set when Java created the object and a managed peer is being
            // attached. Building a second Java instance would split the pair.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // Subclasses go through their own Java type so that Java calls reach their
                // overrides.
                if (GetType() != typeof(Location))
                {
                    // The Java class is resolved from the subclass's managed Type, so that type
                    // must have a Java counterpart with a no-argument constructor.
                    SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, "()V", new JValue[0]);
                    return;
                }

                // Reading class_ref here also fills java_class_handle on first use, so the class
                // is resolved before the ID lookup needs it.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");

                // Allocation comes before construction, so the handle exists if the Java
                // constructor calls back into managed code.
                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, new JValue[0]), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, new JValue[0]);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Every method ID lookup and ThresholdClass go through this property. Any member can
        /// therefore run first and still find the class.
        /// </summary>
        internal static IntPtr class_ref
        {
            // The class reference is looked up once and stored in java_class_handle.
            get { return JNIEnv.FindClass("com/microsoft/applicationinsights/contracts/Location", ref java_class_handle); }
        }

        /// <summary>
        /// The nonvirtual calls below name this class, so they run Location's own Java code even
        /// when the instance is a subclass.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Only an instance whose runtime type is exactly Location takes the virtual path. For
        /// example, an instance of a class derived from Location makes GetType() differ from this
        /// value, so every call takes the nonvirtual path.
        /// </summary>
        protected override Type ThresholdType
        {
            get { return typeof(Location); }
        }

        /// <summary>
        /// The Register attribute on Ip's getter refers to this method by name. The static field
        /// keeps a single delegate alive for Java to call.
        /// </summary>
        private static Delegate GetGetIpHandler()
        {
            // JNINativeWrapper.CreateDelegate wraps n_GetIp so that a managed exception is handled
            // at the JNI boundary instead of unwinding through Java frames.
            if (cb_getIp == null)
                cb_getIp = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetIp));
            return cb_getIp;
        }

        /// <summary>
        /// The parameters match the JNI form of Java's getIp. The returned IntPtr is a new string
        /// reference that Java receives.
        /// </summary>
        private static IntPtr n_GetIp(IntPtr jnienv, IntPtr native__this)
        {
            Location __this = Java.Lang.Object.GetObject<Location>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Hands Java a new string reference. The caller's reference to this object is not
            // taken over.
            return JNIEnv.NewString(__this.Ip);
        }

        private static Delegate GetSetIp_Ljava_lang_String_Handler()
        {
            if (cb_setIp_Ljava_lang_String_ == null)
                cb_setIp_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetIp_Ljava_lang_String_));
            return cb_setIp_Ljava_lang_String_;
        }

        /// <summary>
        /// The parameters match Java's setIp. native_p0 is the incoming Java string reference.
        /// </summary>
        private static void n_SetIp_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Location __this = Java.Lang.Object.GetObject<Location>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the caller's Java string without taking over its reference.
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            // Assigning through the virtual property runs a managed override if there is one. If
            // that override calls base, the setter below forwards to Java nonvirtually.
            __this.Ip = p0;
        }

        /// <summary>
        /// Each accessor forwards to Java's getIp or setIp. A subclass that overrides Ip also
        /// receives Java's own calls to those methods through n_GetIp and n_SetIp.
        /// </summary>
        public virtual string Ip
        {
            [Register("getIp", "()Ljava/lang/String;", "GetGetIpHandler")]
            get
            {
                if (id_getIp == IntPtr.Zero)
                    id_getIp = JNIEnv.GetMethodID(class_ref, "getIp", "()Ljava/lang/String;");
                try
                {
                    // The exact type uses a virtual call. A managed subclass needs the nonvirtual
                    // call so that an override calling base does not bounce back into itself.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getIp), JniHandleOwnership.TransferLocalRef);
                    // Unlike the virtual path, this path looks up the method ID on every call
                    // instead of caching it in id_getIp.
                    return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getIp", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register ("setIp", "(Ljava/lang/String;)V", "GetSetIp_Ljava_lang_String_Handler")]
            set {
                if (id_setIp_Ljava_lang_String_ == IntPtr.Zero)
                    id_setIp_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setIp", "(Ljava/lang/String;)V");
                // NewString creates a local reference that this setter owns. The finally block
                // below must release it.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JValue[] __args = new JValue [1];
                    __args [0] = new JValue (native_value);
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod  (Handle, id_setIp_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIp", "(Ljava/lang/String;)V"), __args);
                } finally {
                    // The reference is released in finally, so a Java exception from setIp still
                    // frees it. Java's local reference table is limited in size, so each call that
                    // skipped this would leave one more entry.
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

        private static void n_InitializeFields(IntPtr jnienv, IntPtr native__this)
        {
            Location __this = Java.Lang.Object.GetObject<Location>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.InitializeFields();
        }

        /// <summary>
        /// The method is protected, so managed callers outside the class hierarchy cannot call it.
        /// Java code still reaches a managed override through n_InitializeFields.
        /// </summary>
        [Register("InitializeFields", "()V", "GetInitializeFieldsHandler")]
        protected virtual void InitializeFields()
        {
            if (id_InitializeFields == IntPtr.Zero)
                id_InitializeFields = JNIEnv.GetMethodID(class_ref, "InitializeFields", "()V");
            try
            {
                // Uses the same call-path rule as Ip, for the same reason.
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
        /// The map travels from Java to managed code here, so a managed AddToHashMap override
        /// receives the same Java map as an IDictionary.
        /// </summary>
        private static void n_AddToHashMap_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Location __this = Java.Lang.Object.GetObject<Location>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The map reference stays with the Java caller.
            IDictionary<string, string> map = JavaDictionary<string, string>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AddToHashMap(map);
        }

        private static Delegate GetSerialize_Ljava_io_Writer_Handler()
        {
            if (cb_serialize_Ljava_io_Writer_ == null)
                cb_serialize_Ljava_io_Writer_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_Serialize_Ljava_io_Writer_));
            return cb_serialize_Ljava_io_Writer_;
        }

        private static void n_Serialize_Ljava_io_Writer_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Location __this = Java.Lang.Object.GetObject<Location>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The writer reference stays with the Java caller.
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
        /// This is the only callback in both directions that carries a return value besides
        /// n_GetIp. The writer comes in, and the result string goes back out.
        /// </summary>
        private static IntPtr n_SerializeContent_Ljava_io_Writer_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Location __this = Java.Lang.Object.GetObject<Location>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Java.IO.Writer writer = Java.Lang.Object.GetObject<Java.IO.Writer>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The managed result becomes a new Java string for the caller.
            IntPtr __ret = JNIEnv.NewString(__this.SerializeContent(writer));
            // Java receives this new local reference as the method's return value.
            return __ret;
        }


        [Register ("addToHashMap", "(Ljava/util/Map;)V", "GetAddToHashMap_Ljava_util_Map_Handler")]
        public virtual unsafe void AddToHashMap (global::System.Collections.Generic.IDictionary<string, string> p0)
        {
            if (id_addToHashMap_Ljava_util_Map_ == IntPtr.Zero)
                id_addToHashMap_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "addToHashMap", "(Ljava/util/Map;)V");
            // Java receives a Java map reference for p0, not the managed dictionary itself. This
            // method owns that reference until the finally block deletes it.
            IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
            try {
                // stackalloc gives one JValue on the stack with no heap allocation. It lives only
                // until this method returns, which is long enough because the JNI call completes
                // before then.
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

        [Register ("serialize", "(Ljava/io/Writer;)V", "GetSerialize_Ljava_io_Writer_Handler")]
        public virtual unsafe void Serialize (global::Java.IO.Writer p0)
        {
            if (id_serialize_Ljava_io_Writer_ == IntPtr.Zero)
                id_serialize_Ljava_io_Writer_ = JNIEnv.GetMethodID (class_ref, "serialize", "(Ljava/io/Writer;)V");
            try {
                JValue* __args = stackalloc JValue [1];
                // The writer's existing handle is passed directly, so no new local reference is
                // created. That is why, unlike AddToHashMap and the Ip setter, nothing is deleted
                // in finally.
                __args [0] = new JValue (p0);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_serialize_Ljava_io_Writer_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "serialize", "(Ljava/io/Writer;)V"), __args);
            } finally {
            }
        }

        [Register ("serializeContent", "(Ljava/io/Writer;)Ljava/lang/String;", "GetSerializeContent_Ljava_io_Writer_Handler")]
        public virtual unsafe string SerializeContent (global::Java.IO.Writer p0)
        {
            if (id_serializeContent_Ljava_io_Writer_ == IntPtr.Zero)
                id_serializeContent_Ljava_io_Writer_ = JNIEnv.GetMethodID (class_ref, "serializeContent", "(Ljava/io/Writer;)Ljava/lang/String;");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                // GetString with TransferLocalRef converts the returned Java string and releases
                // its local reference, so only the managed string remains.
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_serializeContent_Ljava_io_Writer_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "serializeContent", "(Ljava/io/Writer;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }
    }
}
