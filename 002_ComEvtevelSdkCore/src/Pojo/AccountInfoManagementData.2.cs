using System;
using Android.Runtime;
using Java.Lang;

namespace Com.Evtevel.Sdk.Core.Pojo
{
    public partial class AccountInfoManagementData : global::Java.Lang.Object
    {
        /// <summary>
        /// Wraps an existing Java object; transfer states whether this wrapper takes over the JNI
        /// reference or only borrows it.
        /// </summary>
        protected AccountInfoManagementData(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Parameterless constructor, registered so Java code calling "new
        /// AccountInfoManagementData()" maps to this managed constructor.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public AccountInfoManagementData() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle here means the Java peer already exists and this constructor is
            // running on behalf of an object built from the Java side; creating a second instance
            // would orphan it.
            if (Handle != IntPtr.Zero)
                return;
            try
            {
                // A managed subclass needs a Java peer of its own generated class, so creation
                // goes through the runtime type and returns before the cached constructor of
                // AccountInfoManagementData is touched.
                if (GetType() != typeof(AccountInfoManagementData))
                {
                    // TransferLocalRef lets the wrapper take over the local reference returned by
                    // StartCreateInstance, so it is not released twice or leaked.
                    SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
                    // FinishCreateInstance must follow SetHandle: it runs the Java constructor on
                    // the handle that now belongs to this wrapper.
                    JNIEnv.FinishCreateInstance(Handle, "()V", new JValue[0]);
                    return;
                }
                // The constructor method ID is looked up once and reused; a zero value means it
                // has not been resolved yet.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, new JValue[0]), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, new JValue[0]);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Each read resolves the Java class through FindClass, which fills java_class_handle on
        /// first use, so later calls reuse the cached class reference.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/evtevel/sdk/core/pojo/AccountInfoManagementData", ref java_class_handle); }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType mark the boundary between this bound class and any
        /// managed subclass; the property getters compare GetType() against ThresholdType to choose
        /// virtual or non-virtual dispatch.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(AccountInfoManagementData); }
        }

        /// <summary>
        /// Builds the delegate that Java invokes for getAdcolonyKey when a managed subclass
        /// overrides AdcolonyKey. It is created on first request and cached in a static field so
        /// the same delegate stays reachable.
        /// </summary>
        private static Delegate GetGetAdcolonyKeyHandler()
        {
            if (cb_getAdcolonyKey == null)
                cb_getAdcolonyKey = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetAdcolonyKey);
            return cb_getAdcolonyKey;
        }

        /// <summary>
        /// Native entry point for getAdcolonyKey: finds the managed wrapper for the Java object
        /// without taking over its reference, then returns the managed value as a new Java string.
        /// </summary>
        private static IntPtr n_GetAdcolonyKey(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A null AdcolonyKey goes back to Java as a null string reference.
            return JNIEnv.NewString(__this.AdcolonyKey);
        }

        /// <summary>
        /// Delegate for the Java setter setAdcolonyKey(String); like the getter delegate it is
        /// created once and cached.
        /// </summary>
        private static Delegate GetSetAdcolonyKey_Ljava_lang_String_Handler()
        {
            if (cb_setAdcolonyKey_Ljava_lang_String_ == null)
                cb_setAdcolonyKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetAdcolonyKey_Ljava_lang_String_);
            return cb_setAdcolonyKey_Ljava_lang_String_;
        }

        /// <summary>
        /// Native entry point for setAdcolonyKey: both incoming references belong to the Java
        /// caller, so they are read with DoNotTransfer and are not released here.
        /// </summary>
        private static void n_SetAdcolonyKey_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AdcolonyKey = p0;
        }

        /// <summary>
        /// Read-only from managed code. The Register attribute ties the getter to the Java method
        /// name and signature, and names the handler that Java calls when a subclass overrides the
        /// getter.
        /// </summary>
        public virtual string AdcolonyKey
        {
            [Register("getAdcolonyKey", "()Ljava/lang/String;", "GetGetAdcolonyKeyHandler")]
            get
            {
                // The method ID is resolved once against class_ref and cached; only the exact-type
                // branch below uses it.
                if (id_getAdcolonyKey == IntPtr.Zero)
                    id_getAdcolonyKey = JNIEnv.GetMethodID(class_ref, "getAdcolonyKey", "()Ljava/lang/String;");
                try
                {
                    // Calls through the cached method ID only when this object is exactly
                    // AccountInfoManagementData; for a managed subclass a virtual call would
                    // re-enter the subclass override, so the other branch makes a non-virtual call
                    // to the Java getter of this class.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getAdcolonyKey), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getAdcolonyKey", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        private static Delegate GetGetAdcolonyonHandler()
        {
            if (cb_getAdcolonyon == null)
                cb_getAdcolonyon = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetAdcolonyon);
            return cb_getAdcolonyon;
        }

        /// <summary>
        /// Returns the Boolean as a local JNI reference that the Java caller takes over; a null
        /// Adcolonyon goes back as a null reference.
        /// </summary>
        private static IntPtr n_GetAdcolonyon(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle produces a fresh local reference, so the managed wrapper keeps its
            // own reference.
            return JNIEnv.ToLocalJniHandle(__this.Adcolonyon);
        }

        private static Delegate GetSetAdcolonyon_Ljava_lang_Boolean_Handler()
        {
            if (cb_setAdcolonyon_Ljava_lang_Boolean_ == null)
                cb_setAdcolonyon_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetAdcolonyon_Ljava_lang_Boolean_);
            return cb_setAdcolonyon_Ljava_lang_Boolean_;
        }

        /// <summary>
        /// The Java Boolean argument is wrapped with DoNotTransfer because the caller still owns
        /// the reference.
        /// </summary>
        private static void n_SetAdcolonyon_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A null argument reaches the managed setter as null, which keeps the three states of
            // a boxed Boolean: true, false and unset.
            global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Adcolonyon = p0;
        }

        /// <summary>
        /// Typed as Java.Lang.Boolean rather than bool because the Java getter returns a boxed
        /// Boolean that may be null.
        /// </summary>
        public virtual global::Java.Lang.Boolean Adcolonyon
        {
            [Register("getAdcolonyon", "()Ljava/lang/Boolean;", "GetGetAdcolonyonHandler")]
            get
            {
                if (id_getAdcolonyon == IntPtr.Zero)
                    id_getAdcolonyon = JNIEnv.GetMethodID(class_ref, "getAdcolonyon", "()Ljava/lang/Boolean;");
                try
                {
                    // The returned local reference is handed to the wrapper with TransferLocalRef,
                    // so the wrapper owns and later releases it.
                    if (GetType() == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallObjectMethod(Handle, id_getAdcolonyon), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getAdcolonyon", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Delegate for getAndroidgoogleprojectnum; it follows the same create-once-then-cache rule
        /// as the other handlers.
        /// </summary>
        private static Delegate GetGetAndroidgoogleprojectnumHandler()
        {
            if (cb_getAndroidgoogleprojectnum == null)
                cb_getAndroidgoogleprojectnum = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetAndroidgoogleprojectnum);
            return cb_getAndroidgoogleprojectnum;
        }

        private static IntPtr n_GetAndroidgoogleprojectnum(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Androidgoogleprojectnum);
        }

        private static Delegate GetSetAndroidgoogleprojectnum_Ljava_lang_String_Handler()
        {
            if (cb_setAndroidgoogleprojectnum_Ljava_lang_String_ == null)
                cb_setAndroidgoogleprojectnum_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetAndroidgoogleprojectnum_Ljava_lang_String_);
            return cb_setAndroidgoogleprojectnum_Ljava_lang_String_;
        }

        private static void n_SetAndroidgoogleprojectnum_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Androidgoogleprojectnum = p0;
        }

        /// <summary>
        /// Exposed as a string, not a number, because the Java getter's signature returns
        /// java.lang.String.
        /// </summary>
        public virtual string Androidgoogleprojectnum
        {
            [Register("getAndroidgoogleprojectnum", "()Ljava/lang/String;", "GetGetAndroidgoogleprojectnumHandler")]
            get
            {
                if (id_getAndroidgoogleprojectnum == IntPtr.Zero)
                    id_getAndroidgoogleprojectnum = JNIEnv.GetMethodID(class_ref, "getAndroidgoogleprojectnum", "()Ljava/lang/String;");
                try
                {
                    // Same dispatch rule as AdcolonyKey: a virtual call for the exact type, a
                    // non-virtual call through ThresholdClass for subclasses.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getAndroidgoogleprojectnum), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getAndroidgoogleprojectnum", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Delegate for getComscoreCustomerId, created once and cached in a static field.
        /// </summary>
        private static Delegate GetGetComscoreCustomerIdHandler()
        {
            if (cb_getComscoreCustomerId == null)
                cb_getComscoreCustomerId = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetComscoreCustomerId);
            return cb_getComscoreCustomerId;
        }

        private static IntPtr n_GetComscoreCustomerId(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.ComscoreCustomerId);
        }

        private static Delegate GetSetComscoreCustomerId_Ljava_lang_String_Handler()
        {
            if (cb_setComscoreCustomerId_Ljava_lang_String_ == null)
                cb_setComscoreCustomerId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetComscoreCustomerId_Ljava_lang_String_);
            return cb_setComscoreCustomerId_Ljava_lang_String_;
        }

        private static void n_SetComscoreCustomerId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ComscoreCustomerId = p0;
        }

        public virtual string ComscoreCustomerId
        {
            [Register("getComscoreCustomerId", "()Ljava/lang/String;", "GetGetComscoreCustomerIdHandler")]
            get
            {
                if (id_getComscoreCustomerId == IntPtr.Zero)
                    id_getComscoreCustomerId = JNIEnv.GetMethodID(class_ref, "getComscoreCustomerId", "()Ljava/lang/String;");
                try
                {
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getComscoreCustomerId), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getComscoreCustomerId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Delegate for getComscoreSecretKey, created once and cached.
        /// </summary>
        private static Delegate GetGetComscoreSecretKeyHandler()
        {
            if (cb_getComscoreSecretKey == null)
                cb_getComscoreSecretKey = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetComscoreSecretKey);
            return cb_getComscoreSecretKey;
        }

        private static IntPtr n_GetComscoreSecretKey(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.ComscoreSecretKey);
        }

        private static Delegate GetSetComscoreSecretKey_Ljava_lang_String_Handler()
        {
            if (cb_setComscoreSecretKey_Ljava_lang_String_ == null)
                cb_setComscoreSecretKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetComscoreSecretKey_Ljava_lang_String_);
            return cb_setComscoreSecretKey_Ljava_lang_String_;
        }

        /// <summary>
        /// The string is copied out of the Java reference before it is assigned, so the managed
        /// value does not depend on the caller's reference after it returns.
        /// </summary>
        private static void n_SetComscoreSecretKey_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ComscoreSecretKey = p0;
        }

        /// <summary>
        /// Returns the value from the Java object on every read; nothing is cached on the managed
        /// side.
        /// </summary>
        public virtual string ComscoreSecretKey
        {
            [Register("getComscoreSecretKey", "()Ljava/lang/String;", "GetGetComscoreSecretKeyHandler")]
            get
            {
                if (id_getComscoreSecretKey == IntPtr.Zero)
                    id_getComscoreSecretKey = JNIEnv.GetMethodID(class_ref, "getComscoreSecretKey", "()Ljava/lang/String;");
                try
                {
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getComscoreSecretKey), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getComscoreSecretKey", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Delegate for getComscoreon; it follows the same pattern as Adcolonyon and returns a
        /// boxed Boolean.
        /// </summary>
        private static Delegate GetGetComscoreonHandler()
        {
            if (cb_getComscoreon == null)
                cb_getComscoreon = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetComscoreon);
            return cb_getComscoreon;
        }

        private static IntPtr n_GetComscoreon(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Comscoreon);
        }

        private static Delegate GetSetComscoreon_Ljava_lang_Boolean_Handler()
        {
            if (cb_setComscoreon_Ljava_lang_Boolean_ == null)
                cb_setComscoreon_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetComscoreon_Ljava_lang_Boolean_);
            return cb_setComscoreon_Ljava_lang_Boolean_;
        }

        private static void n_SetComscoreon_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Comscoreon = p0;
        }

        /// <summary>
        /// A nullable boxed Boolean read from Java; callers must handle null as well as true and
        /// false.
        /// </summary>
        public virtual global::Java.Lang.Boolean Comscoreon
        {
            [Register("getComscoreon", "()Ljava/lang/Boolean;", "GetGetComscoreonHandler")]
            get
            {
                if (id_getComscoreon == IntPtr.Zero)
                    id_getComscoreon = JNIEnv.GetMethodID(class_ref, "getComscoreon", "()Ljava/lang/Boolean;");
                try
                {
                    if (GetType() == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallObjectMethod(Handle, id_getComscoreon), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getComscoreon", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Delegate for getCrashreportingserviceKey, created once and cached.
        /// </summary>
        private static Delegate GetGetCrashreportingserviceKeyHandler()
        {
            if (cb_getCrashreportingserviceKey == null)
                cb_getCrashreportingserviceKey = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetCrashreportingserviceKey);
            return cb_getCrashreportingserviceKey;
        }

        private static IntPtr n_GetCrashreportingserviceKey(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.CrashreportingserviceKey);
        }

        private static Delegate GetSetCrashreportingserviceKey_Ljava_lang_String_Handler()
        {
            if (cb_setCrashreportingserviceKey_Ljava_lang_String_ == null)
                cb_setCrashreportingserviceKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetCrashreportingserviceKey_Ljava_lang_String_);
            return cb_setCrashreportingserviceKey_Ljava_lang_String_;
        }

        private static void n_SetCrashreportingserviceKey_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.CrashreportingserviceKey = p0;
        }

        /// <summary>
        /// String setting read from the Java object on each access.
        /// </summary>
        public virtual string CrashreportingserviceKey
        {
            [Register("getCrashreportingserviceKey", "()Ljava/lang/String;", "GetGetCrashreportingserviceKeyHandler")]
            get
            {
                if (id_getCrashreportingserviceKey == IntPtr.Zero)
                    id_getCrashreportingserviceKey = JNIEnv.GetMethodID(class_ref, "getCrashreportingserviceKey", "()Ljava/lang/String;");
                try
                {
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getCrashreportingserviceKey), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getCrashreportingserviceKey", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Delegate for getCrashreportingserviceName, created once and cached.
        /// </summary>
        private static Delegate GetGetCrashreportingserviceNameHandler()
        {
            if (cb_getCrashreportingserviceName == null)
                cb_getCrashreportingserviceName = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetCrashreportingserviceName);
            return cb_getCrashreportingserviceName;
        }

        private static IntPtr n_GetCrashreportingserviceName(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.CrashreportingserviceName);
        }

        private static Delegate GetSetCrashreportingserviceName_Ljava_lang_String_Handler()
        {
            if (cb_setCrashreportingserviceName_Ljava_lang_String_ == null)
                cb_setCrashreportingserviceName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetCrashreportingserviceName_Ljava_lang_String_);
            return cb_setCrashreportingserviceName_Ljava_lang_String_;
        }

        private static void n_SetCrashreportingserviceName_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.CrashreportingserviceName = p0;
        }

        public virtual string CrashreportingserviceName
        {
            [Register("getCrashreportingserviceName", "()Ljava/lang/String;", "GetGetCrashreportingserviceNameHandler")]
            get
            {
                if (id_getCrashreportingserviceName == IntPtr.Zero)
                    id_getCrashreportingserviceName = JNIEnv.GetMethodID(class_ref, "getCrashreportingserviceName", "()Ljava/lang/String;");
                try
                {
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getCrashreportingserviceName), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getCrashreportingserviceName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Delegate for getCrashreportingserviceon, the Boolean flag for crash reporting.
        /// </summary>
        private static Delegate GetGetCrashreportingserviceonHandler()
        {
            if (cb_getCrashreportingserviceon == null)
                cb_getCrashreportingserviceon = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetCrashreportingserviceon);
            return cb_getCrashreportingserviceon;
        }

        private static IntPtr n_GetCrashreportingserviceon(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Crashreportingserviceon);
        }

        private static Delegate GetSetCrashreportingserviceon_Ljava_lang_Boolean_Handler()
        {
            if (cb_setCrashreportingserviceon_Ljava_lang_Boolean_ == null)
                cb_setCrashreportingserviceon_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetCrashreportingserviceon_Ljava_lang_Boolean_);
            return cb_setCrashreportingserviceon_Ljava_lang_Boolean_;
        }

        private static void n_SetCrashreportingserviceon_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Crashreportingserviceon = p0;
        }

        /// <summary>
        /// Boxed Boolean that may be null, handled like the other "on" flags.
        /// </summary>
        public virtual global::Java.Lang.Boolean Crashreportingserviceon
        {
            [Register("getCrashreportingserviceon", "()Ljava/lang/Boolean;", "GetGetCrashreportingserviceonHandler")]
            get
            {
                if (id_getCrashreportingserviceon == IntPtr.Zero)
                    id_getCrashreportingserviceon = JNIEnv.GetMethodID(class_ref, "getCrashreportingserviceon", "()Ljava/lang/Boolean;");
                try
                {
                    if (GetType() == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallObjectMethod(Handle, id_getCrashreportingserviceon), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getCrashreportingserviceon", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Delegate for getDisqusForumnamenew, created once and cached.
        /// </summary>
        private static Delegate GetGetDisqusForumnamenewHandler()
        {
            if (cb_getDisqusForumnamenew == null)
                cb_getDisqusForumnamenew = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetDisqusForumnamenew);
            return cb_getDisqusForumnamenew;
        }

        /// <summary>
        /// Returns DisqusForumnamenew to Java as a new string; a null value maps to a null
        /// reference.
        /// </summary>
        private static IntPtr n_GetDisqusForumnamenew(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.DisqusForumnamenew);
        }

        private static Delegate GetSetDisqusForumnamenew_Ljava_lang_String_Handler()
        {
            if (cb_setDisqusForumnamenew_Ljava_lang_String_ == null)
                cb_setDisqusForumnamenew_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetDisqusForumnamenew_Ljava_lang_String_);
            return cb_setDisqusForumnamenew_Ljava_lang_String_;
        }

        /// <summary>
        /// Handler for setDisqusForumnamenew(String); the incoming references are only borrowed
        /// from the Java caller.
        /// </summary>
        private static void n_SetDisqusForumnamenew_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.DisqusForumnamenew = p0;
        }
    }
}
