/*
 * Exposes a Java event telemetry object to C# as a binding wrapper, with every property and method
 * forwarding through JNI to the Java object behind Handle. Each member has three parts. A lazily
 * cached method ID is used for calls from C# into Java. A static n_ callback is used for calls
 * from Java into C#. A Get...Handler connector builds and caches the delegate that the Register
 * attribute names. Calls from C# compare GetType() with ThresholdType: calls on an exact EventData
 * dispatch virtually, while calls on a managed subclass call the EventData Java implementation
 * non-virtually. The constructor must attach a Java peer before any member is used, because every
 * call goes through Handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Microsoft.Applicationinsights.Contracts
{
    [global::Android.Runtime.Register ("com/microsoft/applicationinsights/contracts/EventData", DoNotGenerateAcw=true)]
    public partial class EventData : global::Com.Microsoft.Telemetry.ITelemetry
    {
        /// <summary>
        /// Holds the Java class reference, which JNIEnv.FindClass fills on first use through the
        /// ref parameter and returns on later calls.
        /// </summary>
        internal static IntPtr java_class_handle;

        /// <summary>
        /// Each id_ field caches a JNI method ID. IntPtr.Zero means it has not been looked up yet,
        /// so the lookup happens once per field and is then reused.
        /// </summary>
        static IntPtr id_ctor;
        /// <summary>
        /// Each cb_ field caches the delegate that its Get...Handler connector creates, so Java
        /// callbacks reuse one wrapper instead of allocating a new one each time.
        /// </summary>
        static Delegate cb_getBaseType;
        
        static IntPtr id_getBaseType;
        static Delegate cb_getEnvelopeName;
        
        static IntPtr id_getEnvelopeName;
        static Delegate cb_getMeasurements;
        /// <summary>
        /// Setter callbacks keep their own delegate and ID fields, separate from the getter ones,
        /// because they have a different JNI signature with one extra argument.
        /// </summary>
        static Delegate cb_setMeasurements_Ljava_util_Map_;
        static IntPtr id_getMeasurements;
        static IntPtr id_setMeasurements_Ljava_util_Map_;
        static Delegate cb_getName;
        static Delegate cb_setName_Ljava_lang_String_;
        static IntPtr id_getName;
        static IntPtr id_setName_Ljava_lang_String_;
        static Delegate cb_getProperties;
        static Delegate cb_setProperties_Ljava_util_Map_;
        static IntPtr id_getProperties;
        static IntPtr id_setProperties_Ljava_util_Map_;
        
        static Delegate cb_getVer;
        
        static IntPtr id_getVer;
        static Delegate cb_SetupAttributes;
        
        static IntPtr id_SetupAttributes;
        static Delegate cb_setVer_I;
        static IntPtr id_setVer_I;
        

        /// <summary>
        /// Wraps an existing Java object. The transfer value decides whether this wrapper takes
        /// over the reference or leaves its lifetime to the caller.
        /// </summary>
        protected EventData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
        
        
          /// <summary>
          /// The base call passes IntPtr.Zero, so the body must create the Java object itself
          /// unless a peer was already attached during construction.
          /// </summary>
          [global::Android.Runtime.Register(".ctor", "()V", "")]
          public EventData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
          {
            // A non-zero handle means a Java peer already exists for this instance, so creating
            // another one would orphan it.
            if (Handle != IntPtr.Zero)
              return;
    
            try {
                // For a managed subclass, the Java object is created from the subclass's own Java
                // type. Its overridden methods can then call back into C#, which an instance of
                // the plain EventData Java class could not do.
                if (GetType () != typeof (EventData)) {
                    SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }

                // Only the exact EventData path uses the cached no-argument constructor ID; the
                // subclass path above resolves its constructor by signature.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                // TransferLocalRef hands the new local reference to the wrapper, which then owns
                // and releases it.
                SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }

        /// <summary>
        /// Resolved on each access, but FindClass returns the cached java_class_handle after the
        /// first lookup.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/microsoft/applicationinsights/contracts/EventData", ref java_class_handle);
            }
        }

        /// <summary>
        /// Names the Java class used for non-virtual calls when the runtime type is a subclass.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared with GetType() in every member to choose between virtual and non-virtual
        /// dispatch.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (EventData); }
        }


            /// <summary>
            /// Connector named in the Register attribute on BaseType. The runtime calls it to
            /// obtain the native callback when Java code needs the managed implementation.
            /// </summary>
            static Delegate GetGetBaseTypeHandler ()
            {
                if (cb_getBaseType == null)
                    cb_getBaseType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBaseType);
                return cb_getBaseType;
            }

            /// <summary>
            /// Called from Java. DoNotTransfer is used because the caller still owns native__this,
            /// so the wrapper must not release it.
            /// </summary>
            static IntPtr n_GetBaseType (IntPtr jnienv, IntPtr native__this)
            {
                Com.Microsoft.Applicationinsights.Contracts.EventData __this = global::Java.Lang.Object.GetObject<Com.Microsoft.Applicationinsights.Contracts.EventData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // NewString returns a new Java string reference that goes back to the Java caller
                // as the return value.
                return JNIEnv.NewString (__this.BaseType);
            }

            public override unsafe string BaseType {
                [Register ("getBaseType", "()Ljava/lang/String;", "GetGetBaseTypeHandler")]
                get {
                    // The ID is taken from class_ref, so it refers to the EventData Java method
                    // and is valid for any subclass instance too.
                    if (id_getBaseType == IntPtr.Zero)
                        id_getBaseType = JNIEnv.GetMethodID (class_ref, "getBaseType", "()Ljava/lang/String;");
                    try {
                        // For example, with a managed subclass overriding BaseType, a virtual Java
                        // call would land in the subclass's Java override, which calls
                        // n_GetBaseType and then this override again. Calling the EventData Java
                        // method non-virtually breaks that loop. That branch resolves the method
                        // ID on every call instead of using the cache.
                        if (GetType () == ThresholdType)
                            return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBaseType), JniHandleOwnership.TransferLocalRef);
                        else
                            return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBaseType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
            }
        
        
            /// <summary>
            /// Same connector pattern as for BaseType, for the envelope-name getter.
            /// </summary>
            static Delegate GetGetEnvelopeNameHandler ()
            {
                if (cb_getEnvelopeName == null)
                    cb_getEnvelopeName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEnvelopeName);
                return cb_getEnvelopeName;
            }

            /// <summary>
            /// Mirrors n_GetBaseType: reads the managed EnvelopeName and hands Java a new string
            /// reference.
            /// </summary>
            static IntPtr n_GetEnvelopeName (IntPtr jnienv, IntPtr native__this)
            {
                Com.Microsoft.Applicationinsights.Contracts.EventData __this = global::Java.Lang.Object.GetObject<Com.Microsoft.Applicationinsights.Contracts.EventData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.NewString (__this.EnvelopeName);
            }

            public override unsafe string EnvelopeName {
                [Register ("getEnvelopeName", "()Ljava/lang/String;", "GetGetEnvelopeNameHandler")]
                get {
                    if (id_getEnvelopeName == IntPtr.Zero)
                        id_getEnvelopeName = JNIEnv.GetMethodID (class_ref, "getEnvelopeName", "()Ljava/lang/String;");
                    try {
                        if (GetType () == ThresholdType)
                            return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getEnvelopeName), JniHandleOwnership.TransferLocalRef);
                        else
                            return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEnvelopeName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
            }
        
        
            /// <summary>
            /// Connector for the measurements getter callback, whose delegate returns a Java map
            /// handle.
            /// </summary>
            static Delegate GetGetMeasurementsHandler ()
            {
                if (cb_getMeasurements == null)
                    cb_getMeasurements = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMeasurements);
                return cb_getMeasurements;
            }

            static IntPtr n_GetMeasurements (IntPtr jnienv, IntPtr native__this)
            {
                Com.Microsoft.Applicationinsights.Contracts.EventData __this = global::Java.Lang.Object.GetObject<Com.Microsoft.Applicationinsights.Contracts.EventData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Converts the managed dictionary into a new local Java map reference, which is
                // returned to the Java caller.
                return JavaDictionary<string, Java.Lang.Double>.ToLocalJniHandle (__this.Measurements);
            }

            static Delegate GetSetMeasurements_Ljava_util_Map_Handler ()
            {
                if (cb_setMeasurements_Ljava_util_Map_ == null)
                    cb_setMeasurements_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMeasurements_Ljava_util_Map_);
                return cb_setMeasurements_Ljava_util_Map_;
            }

            /// <summary>
            /// Called when Java sets measurements on a managed subclass instance. The map is
            /// wrapped without taking ownership, because Java still owns native_p0.
            /// </summary>
            static void n_SetMeasurements_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                Com.Microsoft.Applicationinsights.Contracts.EventData __this = global::Java.Lang.Object.GetObject<Com.Microsoft.Applicationinsights.Contracts.EventData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::System.Collections.Generic.IDictionary<string, Java.Lang.Double> p0 = JavaDictionary<string, Java.Lang.Double>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.Measurements = p0;
            }

            /// <summary>
            /// Maps string keys to boxed Java doubles. The getter wraps the returned Java map
            /// instead of copying it into a managed collection.
            /// </summary>
            public virtual unsafe global::System.Collections.Generic.IDictionary<string, Java.Lang.Double> Measurements {
                [Register ("getMeasurements", "()Ljava/util/Map;", "GetGetMeasurementsHandler")]
                get {
                    if (id_getMeasurements == IntPtr.Zero)
                        id_getMeasurements = JNIEnv.GetMethodID (class_ref, "getMeasurements", "()Ljava/util/Map;");
                    try {
                        // TransferLocalRef lets the returned dictionary wrapper own the local
                        // reference produced by the Java call.
                        if (GetType () == ThresholdType)
                            return JavaDictionary<string, Java.Lang.Double>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getMeasurements), JniHandleOwnership.TransferLocalRef);
                        else
                            return JavaDictionary<string, Java.Lang.Double>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMeasurements", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
                // Setter connector and ID mirror the getter but use the (Ljava/util/Map;)V
                // signature.
                [Register ("setMeasurements", "(Ljava/util/Map;)V", "GetSetMeasurements_Ljava_util_Map_Handler")]
                set {
                    if (id_setMeasurements_Ljava_util_Map_ == IntPtr.Zero)
                        id_setMeasurements_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setMeasurements", "(Ljava/util/Map;)V");
                    // The value is converted into a local Java map reference before the try block,
                    // so the finally block can release it.
                    IntPtr native_value = global::Android.Runtime.JavaDictionary<string, Java.Lang.Double>.ToLocalJniHandle (value);
                    try {
                        JValue[] __args = new JValue [1];
                        __args [0] = new JValue (native_value);
                        if (GetType () == ThresholdType)
                            JNIEnv.CallVoidMethod  (Handle, id_setMeasurements_Ljava_util_Map_, __args);
                        else
                            JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMeasurements", "(Ljava/util/Map;)V"), __args);
                    } finally {
                        // Releases the local reference even if the Java call throws, so repeated
                        // setter calls do not pile up local references.
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }
        
        
            /// <summary>
            /// Connector for the name getter callback.
            /// </summary>
            static Delegate GetGetNameHandler ()
            {
                if (cb_getName == null)
                    cb_getName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetName);
                return cb_getName;
            }

            static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
            {
                Com.Microsoft.Applicationinsights.Contracts.EventData __this = global::Java.Lang.Object.GetObject<Com.Microsoft.Applicationinsights.Contracts.EventData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.NewString (__this.Name);
            }

            static Delegate GetSetName_Ljava_lang_String_Handler ()
            {
                if (cb_setName_Ljava_lang_String_ == null)
                    cb_setName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetName_Ljava_lang_String_);
                return cb_setName_Ljava_lang_String_;
            }

            /// <summary>
            /// Converts the incoming Java string to a managed string without taking ownership and
            /// then runs the managed Name setter, which may be a subclass override.
            /// </summary>
            static void n_SetName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                Com.Microsoft.Applicationinsights.Contracts.EventData __this = global::Java.Lang.Object.GetObject<Com.Microsoft.Applicationinsights.Contracts.EventData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.Name = p0;
            }

            public virtual unsafe string Name {
                [Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
                get {
                    if (id_getName == IntPtr.Zero)
                        id_getName = JNIEnv.GetMethodID (class_ref, "getName", "()Ljava/lang/String;");
                    try {
                        if (GetType () == ThresholdType)
                            return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getName), JniHandleOwnership.TransferLocalRef);
                        else
                            return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
                // Name has both a getter and a setter bound, each with its own cached method ID.
                [Register ("setName", "(Ljava/lang/String;)V", "GetSetName_Ljava_lang_String_Handler")]
                set {
                    if (id_setName_Ljava_lang_String_ == IntPtr.Zero)
                        id_setName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setName", "(Ljava/lang/String;)V");
                    // NewString creates a local Java string reference that is passed as the single
                    // JValue argument and deleted afterwards.
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        JValue[] __args = new JValue [1];
                        __args [0] = new JValue (native_value);
                        if (GetType () == ThresholdType)
                            JNIEnv.CallVoidMethod  (Handle, id_setName_Ljava_lang_String_, __args);
                        else
                            JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setName", "(Ljava/lang/String;)V"), __args);
                    } finally {
                        // Deleted only after the call has returned, since Java reads the argument
                        // during the call.
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }
        
        
            /// <summary>
            /// Connector for the properties getter callback, whose map has string keys and string
            /// values.
            /// </summary>
            static Delegate GetGetPropertiesHandler ()
            {
                if (cb_getProperties == null)
                    cb_getProperties = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProperties);
                return cb_getProperties;
            }

            static IntPtr n_GetProperties (IntPtr jnienv, IntPtr native__this)
            {
                Com.Microsoft.Applicationinsights.Contracts.EventData __this = global::Java.Lang.Object.GetObject<Com.Microsoft.Applicationinsights.Contracts.EventData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Produces a new local Java map from the managed Properties value for the Java
                // caller.
                return JavaDictionary<string, string>.ToLocalJniHandle (__this.Properties);
            }

            static Delegate GetSetProperties_Ljava_util_Map_Handler ()
            {
                if (cb_setProperties_Ljava_util_Map_ == null)
                    cb_setProperties_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetProperties_Ljava_util_Map_);
                return cb_setProperties_Ljava_util_Map_;
            }

            /// <summary>
            /// Wraps the incoming Java map without owning it and assigns it through the managed
            /// Properties member.
            /// </summary>
            static void n_SetProperties_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                Com.Microsoft.Applicationinsights.Contracts.EventData __this = global::Java.Lang.Object.GetObject<Com.Microsoft.Applicationinsights.Contracts.EventData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::System.Collections.Generic.IDictionary<string, string> p0 = JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.Properties = p0;
            }

            /// <summary>
            /// The getter wraps the returned Java map as a string-to-string dictionary, using the
            /// same dispatch rule as the other getters.
            /// </summary>
            public override unsafe global::System.Collections.Generic.IDictionary<string, string> Properties {
                [Register ("getProperties", "()Ljava/util/Map;", "GetGetPropertiesHandler")]
                get {
                    if (id_getProperties == IntPtr.Zero)
                        id_getProperties = JNIEnv.GetMethodID (class_ref, "getProperties", "()Ljava/util/Map;");
                    try {
                        if (GetType () == ThresholdType)
                            return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getProperties), JniHandleOwnership.TransferLocalRef);
                        else
                            return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProperties", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
            }
        
        
            /// <summary>
            /// Connector for the version getter. Its delegate returns int directly, because Java
            /// int maps to C# int with no marshaling.
            /// </summary>
            static Delegate GetGetVerHandler ()
            {
                if (cb_getVer == null)
                    cb_getVer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVer);
                return cb_getVer;
            }

            /// <summary>
            /// Returns the managed Ver value to Java unchanged; no reference handling is needed for
            /// a primitive.
            /// </summary>
            static int n_GetVer (IntPtr jnienv, IntPtr native__this)
            {
                Com.Microsoft.Applicationinsights.Contracts.EventData __this = global::Java.Lang.Object.GetObject<Com.Microsoft.Applicationinsights.Contracts.EventData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.Ver;
            }

            /// <summary>
            /// Reads the Java int through CallIntMethod, so no local reference is created or
            /// released.
            /// </summary>
            public virtual unsafe int Ver {
                [Register ("getVer", "()I", "GetGetVerHandler")]
                get {
                    if (id_getVer == IntPtr.Zero)
                        id_getVer = JNIEnv.GetMethodID (class_ref, "getVer", "()I");
                    try {
                        // Non-virtual dispatch for subclasses again keeps a managed Ver override
                        // from being re-entered through Java.
                        if (GetType () == ThresholdType)
                            return JNIEnv.CallIntMethod  (Handle, id_getVer);
                        else
                            return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVer", "()I"));
                    } finally {
                    }
                }
            }
        
        
            /// <summary>
            /// Connector for the SetupAttributes callback, whose delegate takes no arguments and
            /// returns nothing.
            /// </summary>
            static Delegate GetSetupAttributesHandler ()
            {
                if (cb_SetupAttributes == null)
                    cb_SetupAttributes = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetupAttributes);
                return cb_SetupAttributes;
            }

            /// <summary>
            /// Called from Java and forwarded to the managed SetupAttributes, so a subclass
            /// override runs.
            /// </summary>
            static void n_SetupAttributes (IntPtr jnienv, IntPtr native__this)
            {
                Com.Microsoft.Applicationinsights.Contracts.EventData __this = global::Java.Lang.Object.GetObject<Com.Microsoft.Applicationinsights.Contracts.EventData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.SetupAttributes ();
            }

            /// <summary>
            /// Invokes the Java SetupAttributes method with no arguments. The cached ID comes from
            /// class_ref, and the usual virtual or non-virtual choice follows.
            /// </summary>
            [Register ("SetupAttributes", "()V", "GetSetupAttributesHandler")]
            public virtual unsafe void SetupAttributes ()
            {
                if (id_SetupAttributes == IntPtr.Zero)
                    id_SetupAttributes = JNIEnv.GetMethodID (class_ref, "SetupAttributes", "()V");
                try {

                    // Virtual dispatch only when the runtime type is exactly EventData; a subclass
                    // reaches the EventData Java implementation instead.
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod  (Handle, id_SetupAttributes);
                    else
                        JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "SetupAttributes", "()V"));
                } finally {
                }
            }
        
        
            /// <summary>
            /// Connector for the setVer callback, whose delegate takes the int argument directly.
            /// </summary>
            static Delegate GetSetVer_IHandler ()
            {
                if (cb_setVer_I == null)
                    cb_setVer_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetVer_I);
                return cb_setVer_I;
            }

            /// <summary>
            /// Called from Java with a primitive int, so p0 needs no conversion before it is passed
            /// on.
            /// </summary>
            static void n_SetVer_I (IntPtr jnienv, IntPtr native__this, int p0)
            {
                Com.Microsoft.Applicationinsights.Contracts.EventData __this = global::Java.Lang.Object.GetObject<Com.Microsoft.Applicationinsights.Contracts.EventData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Forwards to the managed SetVer method so that a subclass override receives the
                // new version.
                __this.SetVer (p0);
            }
        
    }
}
