/*
 * Exposes a Java ad class to managed code through JNI, in both directions. Managed reads and
 * writes of the properties look up and cache Java method IDs, then call the Java getters and
 * setters. The call is virtual when the object's runtime type equals ThresholdType, and nonvirtual
 * on ThresholdClass otherwise. Java calls into overridden members arrive at the static n_
 * callbacks, which the Register attributes reach through the Get…Handler methods; each callback
 * recovers the managed peer from its handle and forwards to the virtual property. Method IDs, the
 * field ID, the class handle and the callback delegates sit in static fields shared by all
 * instances and are filled in on first use.
 */
using Android.Runtime;
using Java.Lang;
using System;
using System.Text;

namespace SynoRen.Android
{
    [Register("com/synoren/android/MMAdImpl", DoNotGenerateAcw = true)]
    public abstract partial class MMAdImpl : Java.Lang.Object, IMMAd
    {
        /// <summary>
        /// Field ID of the Java field mmRequest, looked up on the first get or set of MmRequest;
        /// IntPtr.Zero means it has not been looked up yet.
        /// </summary>
        static IntPtr mmRequest_jfieldId;
        /// <summary>
        /// Java class reference that JNIEnv.FindClass fills in through class_ref on first use and
        /// returns from then on.
        /// </summary>
        internal static IntPtr java_class_handle;
        static IntPtr id_ctor_Landroid_content_Context_;
        /// <summary>
        /// Each cb_ field keeps the delegate that its Get…Handler method creates, so the delegate
        /// is built once and stays referenced for as long as Java may call it.
        /// </summary>
        static Delegate cb_getApid;
        static Delegate cb_setApid_Ljava_lang_String_;
        /// <summary>
        /// Each id_ field caches a Java method ID found by name and JNI signature through class_ref
        /// on the first managed call; IntPtr.Zero means not yet looked up.
        /// </summary>
        static IntPtr id_getApid;
        static IntPtr id_setApid_Ljava_lang_String_;
        static Delegate cb_hasCachedVideoSupport;
        static IntPtr id_hasCachedVideoSupport;
        static Delegate cb_getIgnoresDensityScaling;
        static Delegate cb_setIgnoresDensityScaling_Z;
        static IntPtr id_getIgnoresDensityScaling;
        static IntPtr id_setIgnoresDensityScaling_Z;
        static Delegate cb_isBanner;
        static IntPtr id_isBanner;
        static Delegate cb_getListener;
        static Delegate cb_setListener_Lcom_synoren_android_RequestListener_;
        static IntPtr id_getListener;
        static IntPtr id_setListener_Lcom_synoren_android_RequestListener_;
        static Delegate cb_getMMRequest;
        static Delegate cb_setMMRequest_Lcom_synoren_android_MMRequest_;
        static IntPtr id_getMMRequest;
        static IntPtr id_setMMRequest_Lcom_synoren_android_MMRequest_;

        /// <summary>
        /// Wraps an existing Java object; transfer tells the base class whether this wrapper takes
        /// over the given reference or leaves it to the caller.
        /// </summary>
        protected MMAdImpl(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Reads and writes the Java field directly with GetObjectField and SetField, without
        /// calling getMMRequest or setMMRequest, so no Java or managed override of those methods is
        /// involved.
        /// </summary>
        [Register("mmRequest")]
        protected MMRequest MmRequest
        {
            get
            {
                if (mmRequest_jfieldId == IntPtr.Zero)
                    mmRequest_jfieldId = JNIEnv.GetFieldID(class_ref, "mmRequest", "Lcom/synoren/android/MMRequest;");
                // GetObjectField returns a new local reference; TransferLocalRef lets GetObject
                // release it after wrapping, so repeated reads do not pile up local references.
                IntPtr __ret = JNIEnv.GetObjectField(Handle, mmRequest_jfieldId);
                return Java.Lang.Object.GetObject<MMRequest>(__ret, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (mmRequest_jfieldId == IntPtr.Zero)
                    mmRequest_jfieldId = JNIEnv.GetFieldID(class_ref, "mmRequest", "Lcom/synoren/android/MMRequest;");
                // The local reference made for value is deleted in the finally block after
                // SetField, even if SetField throws; a null value gives IntPtr.Zero and stores a
                // Java null.
                IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    JNIEnv.SetField(Handle, mmRequest_jfieldId, native_value);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Resolves the Java class by its JNI name, caching the result in java_class_handle so
        /// later calls skip the lookup.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("com/synoren/android/MMAdImpl", ref java_class_handle);
            }
        }

        /// <summary>
        /// Together with ThresholdType, tells each property accessor whether a call may dispatch
        /// virtually or must go to this Java class's own implementation.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// For a managed subclass that does not override this, GetType() differs from
        /// typeof(MMAdImpl), so the accessors take the nonvirtual path.
        /// </summary>
        protected override Type ThresholdType
        {
            get { return typeof(MMAdImpl); }
        }

        /// <summary>
        /// Named as the connector in the getApid Register attribute; wraps n_GetApid with
        /// JNINativeWrapper.CreateDelegate so Java can call it as a native method.
        /// </summary>
        static Delegate GetGetApidHandler()
        {
            if (cb_getApid == null)
                cb_getApid = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetApid);
            return cb_getApid;
        }

        /// <summary>
        /// Entry point when Java calls getApid on an object whose managed type supplies Apid;
        /// DoNotTransfer because native__this still belongs to the Java caller, and NewString hands
        /// Java a fresh local reference as the return value.
        /// </summary>
        static IntPtr n_GetApid(IntPtr jnienv, IntPtr native__this)
        {
            MMAdImpl __this = Java.Lang.Object.GetObject<MMAdImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Apid);
        }

        static Delegate GetSetApid_Ljava_lang_String_Handler()
        {
            if (cb_setApid_Ljava_lang_String_ == null)
                cb_setApid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetApid_Ljava_lang_String_);
            return cb_setApid_Ljava_lang_String_;
        }

        /// <summary>
        /// The incoming string reference is read with DoNotTransfer, leaving its release to Java,
        /// then assigned to the virtual Apid.
        /// </summary>
        static void n_SetApid_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            MMAdImpl __this = Java.Lang.Object.GetObject<MMAdImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Apid = p0;
        }

        public virtual string Apid
        {
            [Register("getApid", "()Ljava/lang/String;", "GetGetApidHandler")]
            get
            {
                if (id_getApid == IntPtr.Zero)
                    id_getApid = JNIEnv.GetMethodID(class_ref, "getApid", "()Ljava/lang/String;");
                try
                {
                    // Example: for a managed subclass overriding Apid, GetType() is that subclass,
                    // so the Java getApid of this class is called nonvirtually; a virtual call
                    // would reach the Java override, come back through n_GetApid into the managed
                    // override, and loop. The nonvirtual path looks up its method ID on every call
                    // rather than using id_getApid.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getApid), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getApid", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register ("setApid", "(Ljava/lang/String;)V", "GetSetApid_Ljava_lang_String_Handler")]
            set {
                if (id_setApid_Ljava_lang_String_ == IntPtr.Zero)
                    id_setApid_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setApid", "(Ljava/lang/String;)V");
                // NewString creates a local reference that the finally block deletes once the Java
                // call has returned or thrown.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    // One JValue, matching the single String parameter in the signature
                    // (Ljava/lang/String;)V.
                    JValue[] __args = new JValue [1];
                    __args [0] = new JValue (native_value);
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod  (Handle, id_setApid_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setApid", "(Ljava/lang/String;)V"), __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Connector for hasCachedVideoSupport; the property is read-only, so there is no setter
        /// handler.
        /// </summary>
        static Delegate GetHasCachedVideoSupportHandler()
        {
            if (cb_hasCachedVideoSupport == null)
                cb_hasCachedVideoSupport = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_HasCachedVideoSupport);
            return cb_hasCachedVideoSupport;
        }

        /// <summary>
        /// Called from Java; the managed bool result is passed straight back as the Java boolean.
        /// </summary>
        static bool n_HasCachedVideoSupport(IntPtr jnienv, IntPtr native__this)
        {
            MMAdImpl __this = Java.Lang.Object.GetObject<MMAdImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.HasCachedVideoSupport;
        }

        public virtual bool HasCachedVideoSupport
        {
            [Register("hasCachedVideoSupport", "()Z", "GetHasCachedVideoSupportHandler")]
            get
            {
                if (id_hasCachedVideoSupport == IntPtr.Zero)
                    id_hasCachedVideoSupport = JNIEnv.GetMethodID(class_ref, "hasCachedVideoSupport", "()Z");
                try
                {
                    // Same virtual-or-nonvirtual choice as Apid, returning the Java boolean
                    // directly with no reference to release.
                    if (GetType() == ThresholdType)
                        return JNIEnv.CallBooleanMethod(Handle, id_hasCachedVideoSupport);
                    else
                        return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "hasCachedVideoSupport", "()Z"));
                }
                finally
                {
                }
            }
        }

        static Delegate GetGetIgnoresDensityScalingHandler()
        {
            if (cb_getIgnoresDensityScaling == null)
                cb_getIgnoresDensityScaling = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_GetIgnoresDensityScaling);
            return cb_getIgnoresDensityScaling;
        }

        /// <summary>
        /// Forwards a Java call of getIgnoresDensityScaling to the managed property, which a
        /// subclass may override.
        /// </summary>
        static bool n_GetIgnoresDensityScaling(IntPtr jnienv, IntPtr native__this)
        {
            MMAdImpl __this = Java.Lang.Object.GetObject<MMAdImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IgnoresDensityScaling;
        }

        static Delegate GetSetIgnoresDensityScaling_ZHandler()
        {
            if (cb_setIgnoresDensityScaling_Z == null)
                cb_setIgnoresDensityScaling_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetIgnoresDensityScaling_Z);
            return cb_setIgnoresDensityScaling_Z;
        }

        /// <summary>
        /// The Java boolean arrives already converted to bool, so no reference handling is needed
        /// before assigning.
        /// </summary>
        static void n_SetIgnoresDensityScaling_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            MMAdImpl __this = Java.Lang.Object.GetObject<MMAdImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.IgnoresDensityScaling = p0;
        }

        public virtual bool IgnoresDensityScaling
        {
            [Register("getIgnoresDensityScaling", "()Z", "GetGetIgnoresDensityScalingHandler")]
            get
            {
                if (id_getIgnoresDensityScaling == IntPtr.Zero)
                    id_getIgnoresDensityScaling = JNIEnv.GetMethodID(class_ref, "getIgnoresDensityScaling", "()Z");
                try
                {
                    if (GetType() == ThresholdType)
                        return JNIEnv.CallBooleanMethod(Handle, id_getIgnoresDensityScaling);
                    else
                        return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getIgnoresDensityScaling", "()Z"));
                }
                finally
                {
                }
            }
            [Register ("setIgnoresDensityScaling", "(Z)V", "GetSetIgnoresDensityScaling_ZHandler")]
            set {
                if (id_setIgnoresDensityScaling_Z == IntPtr.Zero)
                    id_setIgnoresDensityScaling_Z = JNIEnv.GetMethodID (class_ref, "setIgnoresDensityScaling", "(Z)V");
                // A boolean argument needs no local reference, so nothing has to be released
                // afterwards.
                try {
                    JValue[] __args = new JValue [1];
                    __args [0] = new JValue (value);
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod  (Handle, id_setIgnoresDensityScaling_Z, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIgnoresDensityScaling", "(Z)V"), __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Connector for isBanner, which has no setter.
        /// </summary>
        static Delegate GetIsBannerHandler()
        {
            if (cb_isBanner == null)
                cb_isBanner = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsBanner);
            return cb_isBanner;
        }

        static bool n_IsBanner(IntPtr jnienv, IntPtr native__this)
        {
            MMAdImpl __this = Java.Lang.Object.GetObject<MMAdImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsBanner;
        }

        public virtual bool IsBanner
        {
            [Register("isBanner", "()Z", "GetIsBannerHandler")]
            get
            {
                if (id_isBanner == IntPtr.Zero)
                    id_isBanner = JNIEnv.GetMethodID(class_ref, "isBanner", "()Z");
                try
                {
                    // Returns the Java isBanner result, virtually or nonvirtually as chosen by the
                    // type comparison.
                    if (GetType() == ThresholdType)
                        return JNIEnv.CallBooleanMethod(Handle, id_isBanner);
                    else
                        return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isBanner", "()Z"));
                }
                finally
                {
                }
            }
        }

        static Delegate GetGetListenerHandler()
        {
            if (cb_getListener == null)
                cb_getListener = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetListener);
            return cb_getListener;
        }

        static IntPtr n_GetListener(IntPtr jnienv, IntPtr native__this)
        {
            MMAdImpl __this = Java.Lang.Object.GetObject<MMAdImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java a new local reference to the listener's Java object as
            // the return value.
            return JNIEnv.ToLocalJniHandle(__this.Listener);
        }

        static Delegate GetSetListener_Lcom_synoren_android_RequestListener_Handler()
        {
            if (cb_setListener_Lcom_synoren_android_RequestListener_ == null)
                cb_setListener_Lcom_synoren_android_RequestListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetListener_Lcom_synoren_android_RequestListener_);
            return cb_setListener_Lcom_synoren_android_RequestListener_;
        }

        static void n_SetListener_Lcom_synoren_android_RequestListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            MMAdImpl __this = Java.Lang.Object.GetObject<MMAdImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the incoming listener reference without taking ownership, since Java still
            // holds it.
            IRequestListener p0 = Java.Lang.Object.GetObject<IRequestListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Listener = p0;
        }

        public virtual IRequestListener Listener
        {
            [Register("getListener", "()Lcom/synoren/android/RequestListener;", "GetGetListenerHandler")]
            get
            {
                if (id_getListener == IntPtr.Zero)
                    id_getListener = JNIEnv.GetMethodID(class_ref, "getListener", "()Lcom/synoren/android/RequestListener;");
                try
                {
                    // TransferLocalRef lets the wrapper take over and release the local reference
                    // returned by getListener.
                    if (GetType() == ThresholdType)
                        return Java.Lang.Object.GetObject<IRequestListener>(JNIEnv.CallObjectMethod(Handle, id_getListener), JniHandleOwnership.TransferLocalRef);
                    else
                        return Java.Lang.Object.GetObject<IRequestListener>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getListener", "()Lcom/synoren/android/RequestListener;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register ("setListener", "(Lcom/synoren/android/RequestListener;)V", "GetSetListener_Lcom_synoren_android_RequestListener_Handler")]
            set {
                if (id_setListener_Lcom_synoren_android_RequestListener_ == IntPtr.Zero)
                    id_setListener_Lcom_synoren_android_RequestListener_ = JNIEnv.GetMethodID (class_ref, "setListener", "(Lcom/synoren/android/RequestListener;)V");
                try {
                    JValue[] __args = new JValue [1];
                    // The listener is passed straight into the JValue, so the finally block has no
                    // reference of its own to delete.
                    __args [0] = new JValue (value);
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod  (Handle, id_setListener_Lcom_synoren_android_RequestListener_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setListener", "(Lcom/synoren/android/RequestListener;)V"), __args);
                } finally {
                }
            }
        }

        static Delegate GetGetMMRequestHandler()
        {
            if (cb_getMMRequest == null)
                cb_getMMRequest = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetMMRequest);
            return cb_getMMRequest;
        }

        static IntPtr n_GetMMRequest(IntPtr jnienv, IntPtr native__this)
        {
            MMAdImpl __this = Java.Lang.Object.GetObject<MMAdImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns whatever the managed MMRequest getter yields as a new local reference for
            // Java.
            return JNIEnv.ToLocalJniHandle(__this.MMRequest);
        }

        static Delegate GetSetMMRequest_Lcom_synoren_android_MMRequest_Handler()
        {
            if (cb_setMMRequest_Lcom_synoren_android_MMRequest_ == null)
                cb_setMMRequest_Lcom_synoren_android_MMRequest_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetMMRequest_Lcom_synoren_android_MMRequest_);
            return cb_setMMRequest_Lcom_synoren_android_MMRequest_;
        }

        static void n_SetMMRequest_Lcom_synoren_android_MMRequest_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            MMAdImpl __this = Java.Lang.Object.GetObject<MMAdImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the incoming request reference without taking ownership before assigning it to
            // the virtual property.
            MMRequest p0 = Java.Lang.Object.GetObject<MMRequest>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.MMRequest = p0;
        }

        /// <summary>
        /// Goes through Java getMMRequest and setMMRequest, so overrides apply here, unlike the
        /// field-based MmRequest.
        /// </summary>
        public virtual MMRequest MMRequest
        {
            [Register("getMMRequest", "()Lcom/synoren/android/MMRequest;", "GetGetMMRequestHandler")]
            get
            {
                if (id_getMMRequest == IntPtr.Zero)
                    id_getMMRequest = JNIEnv.GetMethodID(class_ref, "getMMRequest", "()Lcom/synoren/android/MMRequest;");
                try
                {
                    // TransferLocalRef hands the returned local reference to the wrapper to
                    // release.
                    if (GetType() == ThresholdType)
                        return Java.Lang.Object.GetObject<MMRequest>(JNIEnv.CallObjectMethod(Handle, id_getMMRequest), JniHandleOwnership.TransferLocalRef);
                    else
                        return Java.Lang.Object.GetObject<MMRequest>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getMMRequest", "()Lcom/synoren/android/MMRequest;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register ("setMMRequest", "(Lcom/synoren/android/MMRequest;)V", "GetSetMMRequest_Lcom_synoren_android_MMRequest_Handler")]
            set {
                if (id_setMMRequest_Lcom_synoren_android_MMRequest_ == IntPtr.Zero)
                    id_setMMRequest_Lcom_synoren_android_MMRequest_ = JNIEnv.GetMethodID (class_ref, "setMMRequest", "(Lcom/synoren/android/MMRequest;)V");
                try {
                    JValue[] __args = new JValue [1];
                    // The request is passed straight into the JValue, with nothing to delete in
                    // the finally block.
                    __args [0] = new JValue (value);
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod  (Handle, id_setMMRequest_Lcom_synoren_android_MMRequest_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMMRequest", "(Lcom/synoren/android/MMRequest;)V"), __args);
                } finally {
                }
            }
        }

        IRequestListenerImplementor __CreateIRequestListenerImplementor()
        {
            return new IRequestListenerImplementor(this);
        }
    }

    /// <summary>
    /// Concrete subclass used to wrap Java instances of the abstract class that have no managed
    /// subclass of their own.
    /// </summary>
    [Register("com/synoren/android/MMAdImpl", DoNotGenerateAcw = true)]
    internal class MMAdImplInvoker : MMAdImpl
    {
        public MMAdImplInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <summary>
        /// Returning the invoker's own type makes GetType() equal ThresholdType for invoker
        /// instances, so the property accessors call virtually and reach any Java override.
        /// </summary>
        protected override Type ThresholdType
        {
            get { return typeof(MMAdImplInvoker); }
        }
    }
}
