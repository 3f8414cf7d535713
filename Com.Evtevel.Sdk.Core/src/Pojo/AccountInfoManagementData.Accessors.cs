/*
 * Binds a Java data object that holds string and boxed-Boolean values, so C# code can read and
 * write it through JNI and managed subclasses can override its accessors. Each property accessor
 * looks up a JNI method ID on the class handle from class_ref, caches it, and calls the Java
 * getter or setter. Strings cross the boundary through NewString and GetString, and Booleans
 * through GetObject and the object's own handle. The ThresholdType check sends calls from managed
 * subclasses through nonvirtual JNI calls, so the Java method body runs instead of the override.
 * In the other direction, each Get...Handler builds a cached delegate to an n_ callback that Java
 * invokes on overriding subclasses; the callback finds the managed peer and forwards to the C#
 * property.
 */
using System;
using Android.Runtime;
using Java.Lang;

namespace Com.Evtevel.Sdk.Core.Pojo
{
    public partial class AccountInfoManagementData : global::Java.Lang.Object
    {
        /// <summary>
        /// Wraps a Java object that already exists: the handle and its ownership mode go straight
        /// to the base class, and no Java constructor runs.
        /// </summary>
        protected AccountInfoManagementData(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object through the no-argument constructor "()V" and binds it to this
        /// managed instance. The base call starts with a zero handle, so the body below decides how
        /// the Java side gets built.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public AccountInfoManagementData() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java peer is already attached to this instance, so creating
            // a second Java object here would leave two Java objects for one managed wrapper.
            if (Handle != IntPtr.Zero)
                return;
            try
            {
                // A managed subclass needs its own Java class to route overridden calls back into
                // C#, so creation goes by the runtime type; building from class_ref here would
                // give a plain base object that knows nothing of the overrides.
                if (GetType() != typeof(AccountInfoManagementData))
                {
                    // StartCreateInstance allocates the object for the Java class of the runtime
                    // type and returns a local reference; TransferLocalRef makes this instance the
                    // owner of that reference, so it is not released separately.
                    SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
                    // The Java constructor runs only after SetHandle, so this instance already
                    // holds its handle before any constructor code executes.
                    JNIEnv.FinishCreateInstance(Handle, "()V", new JValue[0]);
                    return;
                }
                // The constructor ID is resolved once and kept in a static field; a JNI method ID
                // stays valid while its class is loaded, so every later instance reuses it.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
                // For the exact type the cached class handle and constructor ID are used directly,
                // which skips resolving a Java class from the managed type.
                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, new JValue[0]), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, new JValue[0]);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Class handle for com/evtevel/sdk/core/pojo/AccountInfoManagementData. FindClass receives
        /// java_class_handle by ref, so it can fill that static field and give the same handle to
        /// every accessor and instance.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/evtevel/sdk/core/pojo/AccountInfoManagementData", ref java_class_handle); }
        }

        /// <summary>
        /// The Java class whose own method bodies the nonvirtual calls in the accessors reach; here
        /// it is always class_ref.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Every accessor compares GetType() with this. If they are equal, the instance is exactly
        /// this class and an ordinary virtual JNI call is correct. Any other value marks a managed
        /// subclass.
        /// </summary>
        protected override Type ThresholdType
        {
            get { return typeof(AccountInfoManagementData); }
        }

        /// <summary>
        /// Builds the JNI-callable delegate for getAdcolonyKey on first request. The Register
        /// attribute on the getter names this method as its handler source, so renaming it breaks
        /// the link between the Java method and the managed override.
        /// </summary>
        private static Delegate GetGetAdcolonyKeyHandler()
        {
            // Cached in a static field, so every registration reuses one wrapper instead of
            // building a new one each time it is requested.
            if (cb_getAdcolonyKey == null)
                cb_getAdcolonyKey = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetAdcolonyKey);
            return cb_getAdcolonyKey;
        }

        /// <summary>
        /// Entry point from Java when getAdcolonyKey is called on an object backed by a managed
        /// subclass. The peer is looked up with DoNotTransfer because the receiver reference still
        /// belongs to the Java caller.
        /// </summary>
        private static IntPtr n_GetAdcolonyKey(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads through the virtual C# property, so an override's value is what Java sees;
            // NewString turns it into a fresh Java string reference that becomes the method's
            // return value.
            return JNIEnv.NewString(__this.AdcolonyKey);
        }

        /// <summary>
        /// Delegate factory for setAdcolonyKey(String), named by the setter's Register attribute.
        /// The Action shape is the JNI environment, the receiver and one object argument.
        /// </summary>
        private static Delegate GetSetAdcolonyKey_Ljava_lang_String_Handler()
        {
            if (cb_setAdcolonyKey_Ljava_lang_String_ == null)
                cb_setAdcolonyKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetAdcolonyKey_Ljava_lang_String_);
            return cb_setAdcolonyKey_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-side entry for setAdcolonyKey. Both incoming references are only borrowed, so each
        /// is read with DoNotTransfer and neither is released here.
        /// </summary>
        private static void n_SetAdcolonyKey_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java text into a managed string; the argument reference stays with the
            // caller.
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AdcolonyKey = p0;
        }

        /// <summary>
        /// Virtual so a managed subclass can override it; Java callers then reach the override
        /// through the registered n_ callbacks instead of the Java method.
        /// </summary>
        public virtual string AdcolonyKey
        {
            // The JNI name and signature must match the Java method exactly:
            // "()Ljava/lang/String;" means no parameters and a String result, and any mismatch
            // makes the method lookup fail.
            [Register("getAdcolonyKey", "()Ljava/lang/String;", "GetGetAdcolonyKeyHandler")]
            get
            {
                // Resolved against class_ref on first use only, then kept in a static field shared
                // by all instances.
                if (id_getAdcolonyKey == IntPtr.Zero)
                    id_getAdcolonyKey = JNIEnv.GetMethodID(class_ref, "getAdcolonyKey", "()Ljava/lang/String;");
                // GetString receives TransferLocalRef, so the local reference returned by the JNI
                // call is released once its text has been copied, leaving nothing to clean up
                // here.
                try
                {
                    // Example: on a plain AccountInfoManagementData, GetType() equals
                    // ThresholdType and a normal virtual call runs. On a managed subclass that
                    // overrides AdcolonyKey and calls base.AdcolonyKey, a virtual call would
                    // dispatch back into the override and recurse, so the nonvirtual call on
                    // ThresholdClass runs the Java body instead.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getAdcolonyKey), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getAdcolonyKey", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            // Registers setAdcolonyKey with signature "(Ljava/lang/String;)V": one String
            // parameter and a void result.
            [Register("setAdcolonyKey", "(Ljava/lang/String;)V", "GetSetAdcolonyKey_Ljava_lang_String_Handler")]
            set
            {
                // Same lazy static caching as the getter, but a separate field, because getter and
                // setter are different Java methods with different IDs.
                if (id_setAdcolonyKey_Ljava_lang_String_ == IntPtr.Zero)
                    id_setAdcolonyKey_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setAdcolonyKey", "(Ljava/lang/String;)V");
                // The managed string becomes a Java local reference before the try block, so the
                // finally clause always has a valid reference to release.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    // One slot, matching the single parameter in the JNI signature.
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setAdcolonyKey_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setAdcolonyKey", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Runs even if the Java setter throws. Without it, each call would leave a
                    // local reference behind, and many calls on one thread without returning to
                    // Java could fill the local reference table.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Creates the delegate for getAdcolonyon on first request and caches it; the getter's
        /// Register attribute finds it by this method name.
        /// </summary>
        private static Delegate GetGetAdcolonyonHandler()
        {
            if (cb_getAdcolonyon == null)
                cb_getAdcolonyon = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetAdcolonyon);
            return cb_getAdcolonyon;
        }

        /// <summary>
        /// Called from Java for an overriding subclass. The managed peer is found without taking
        /// ownership of the receiver reference, and the overridable C# getter supplies the value.
        /// </summary>
        private static IntPtr n_GetAdcolonyon(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle yields a local reference to the Java object behind the returned
            // Boolean, which Java receives as the method result.
            return JNIEnv.ToLocalJniHandle(__this.Adcolonyon);
        }

        /// <summary>
        /// Factory for the setAdcolonyon(Boolean) callback; the Action takes the environment, the
        /// receiver and the one Boolean reference.
        /// </summary>
        private static Delegate GetSetAdcolonyon_Ljava_lang_Boolean_Handler()
        {
            if (cb_setAdcolonyon_Ljava_lang_Boolean_ == null)
                cb_setAdcolonyon_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetAdcolonyon_Ljava_lang_Boolean_);
            return cb_setAdcolonyon_Ljava_lang_Boolean_;
        }

        /// <summary>
        /// Routes a Java call to setAdcolonyon into the managed setter. The argument is wrapped
        /// with DoNotTransfer, so the wrapper does not take over Java's reference.
        /// </summary>
        private static void n_SetAdcolonyon_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Adcolonyon = p0;
        }

        /// <summary>
        /// Typed as java.lang.Boolean, not bool, so the value is a reference type that can also be
        /// null besides true and false.
        /// </summary>
        public virtual global::Java.Lang.Boolean Adcolonyon
        {
            // Signature "()Ljava/lang/Boolean;" returns the boxed object type, which matches the
            // property type.
            [Register("getAdcolonyon", "()Ljava/lang/Boolean;", "GetGetAdcolonyonHandler")]
            get
            {
                if (id_getAdcolonyon == IntPtr.Zero)
                    id_getAdcolonyon = JNIEnv.GetMethodID(class_ref, "getAdcolonyon", "()Ljava/lang/Boolean;");
                try
                {
                    // GetObject with TransferLocalRef hands the returned local reference to the
                    // managed wrapper. Instances of a subclass take the nonvirtual path so the
                    // Java getter runs rather than their own override.
                    if (GetType() == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallObjectMethod(Handle, id_getAdcolonyon), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getAdcolonyon", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            // Registers setAdcolonyon with signature "(Ljava/lang/Boolean;)V", one boxed Boolean
            // in and nothing out.
            [Register("setAdcolonyon", "(Ljava/lang/Boolean;)V", "GetSetAdcolonyon_Ljava_lang_Boolean_Handler")]
            set
            {
                if (id_setAdcolonyon_Ljava_lang_Boolean_ == IntPtr.Zero)
                    id_setAdcolonyon_Ljava_lang_Boolean_ = JNIEnv.GetMethodID(class_ref, "setAdcolonyon", "(Ljava/lang/Boolean;)V");
                try
                {
                    JValue[] __args = new JValue[1];
                    // The JValue is built straight from the Boolean's existing Java handle, so
                    // unlike the string setters no new local reference is made and the finally
                    // block has nothing to delete.
                    __args[0] = new JValue(value);
                    // Virtual call for the exact class, nonvirtual call on ThresholdClass for
                    // subclasses, so a subclass setter that calls base does not loop back into
                    // itself.
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setAdcolonyon_Ljava_lang_Boolean_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setAdcolonyon", "(Ljava/lang/Boolean;)V"), __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Lazily builds and caches the JNI-callable delegate for getAndroidgoogleprojectnum; the
        /// runtime finds it by the name given in the getter's Register attribute.
        /// </summary>
        private static Delegate GetGetAndroidgoogleprojectnumHandler()
        {
            if (cb_getAndroidgoogleprojectnum == null)
                cb_getAndroidgoogleprojectnum = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetAndroidgoogleprojectnum);
            return cb_getAndroidgoogleprojectnum;
        }

        /// <summary>
        /// Called from Java with the JNI environment and the receiver. The receiver is mapped back
        /// to its managed peer so the C# getter, possibly overridden, produces the value.
        /// </summary>
        private static IntPtr n_GetAndroidgoogleprojectnum(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The handle returned is a new local reference; Java takes it as the String result of
            // getAndroidgoogleprojectnum.
            return JNIEnv.NewString(__this.Androidgoogleprojectnum);
        }

        private static Delegate GetSetAndroidgoogleprojectnum_Ljava_lang_String_Handler()
        {
            if (cb_setAndroidgoogleprojectnum_Ljava_lang_String_ == null)
                cb_setAndroidgoogleprojectnum_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetAndroidgoogleprojectnum_Ljava_lang_String_);
            return cb_setAndroidgoogleprojectnum_Ljava_lang_String_;
        }

        /// <summary>
        /// Forwards a Java call of setAndroidgoogleprojectnum into the managed setter, so a
        /// subclass override sees the new value.
        /// </summary>
        private static void n_SetAndroidgoogleprojectnum_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Androidgoogleprojectnum = p0;
        }

        /// <summary>
        /// String property bound to getAndroidgoogleprojectnum and setAndroidgoogleprojectnum. Each
        /// access crosses into Java; this accessor keeps no managed copy of the value.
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
                    // Exact-type instances use the cached ID with a virtual call; subclass
                    // instances resolve the ID on ThresholdClass on every call and invoke it
                    // nonvirtually.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getAndroidgoogleprojectnum), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getAndroidgoogleprojectnum", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setAndroidgoogleprojectnum", "(Ljava/lang/String;)V", "GetSetAndroidgoogleprojectnum_Ljava_lang_String_Handler")]
            set
            {
                if (id_setAndroidgoogleprojectnum_Ljava_lang_String_ == IntPtr.Zero)
                    id_setAndroidgoogleprojectnum_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setAndroidgoogleprojectnum", "(Ljava/lang/String;)V");
                // Creates the Java string for the argument. It is a local reference owned by this
                // setter, which must free it.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setAndroidgoogleprojectnum_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setAndroidgoogleprojectnum", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Frees the argument's local reference whether the Java call returned normally
                    // or threw.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Delegate factory for getComscoreCustomerId, built once and then served from the static
        /// cb_ field.
        /// </summary>
        private static Delegate GetGetComscoreCustomerIdHandler()
        {
            if (cb_getComscoreCustomerId == null)
                cb_getComscoreCustomerId = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetComscoreCustomerId);
            return cb_getComscoreCustomerId;
        }

        /// <summary>
        /// Java reaches this when an overriding subclass receives getComscoreCustomerId; the value
        /// comes from the virtual C# property and leaves as a new Java string.
        /// </summary>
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

        /// <summary>
        /// Receives setComscoreCustomerId calls from Java. The string is copied without releasing
        /// Java's reference, then assigned through the overridable property.
        /// </summary>
        private static void n_SetComscoreCustomerId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ComscoreCustomerId = p0;
        }

        /// <summary>
        /// Each read and each write calls into Java through JNI, so a read always reflects the
        /// current Java-side value.
        /// </summary>
        public virtual string ComscoreCustomerId
        {
            [Register("getComscoreCustomerId", "()Ljava/lang/String;", "GetGetComscoreCustomerIdHandler")]
            get
            {
                // Zero means not resolved yet; the first access on any instance fills the static
                // field used by all later ones.
                if (id_getComscoreCustomerId == IntPtr.Zero)
                    id_getComscoreCustomerId = JNIEnv.GetMethodID(class_ref, "getComscoreCustomerId", "()Ljava/lang/String;");
                try
                {
                    // Chooses virtual or nonvirtual dispatch by comparing the runtime type with
                    // ThresholdType; the nonvirtual form is what lets a subclass override call
                    // through to the Java implementation.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getComscoreCustomerId), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getComscoreCustomerId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setComscoreCustomerId", "(Ljava/lang/String;)V", "GetSetComscoreCustomerId_Ljava_lang_String_Handler")]
            set
            {
                // The setter has its own cached method ID, separate from the getter's.
                if (id_setComscoreCustomerId_Ljava_lang_String_ == IntPtr.Zero)
                    id_setComscoreCustomerId_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setComscoreCustomerId", "(Ljava/lang/String;)V");
                // Converted before the try block so the finally clause below always has a
                // reference to release.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setComscoreCustomerId_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setComscoreCustomerId", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Releases the temporary Java string; the Java method has already run, so the
                    // reference is no longer needed.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Builds the getComscoreSecretKey callback delegate on first request; later requests
        /// return the same cached instance.
        /// </summary>
        private static Delegate GetGetComscoreSecretKeyHandler()
        {
            if (cb_getComscoreSecretKey == null)
                cb_getComscoreSecretKey = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetComscoreSecretKey);
            return cb_getComscoreSecretKey;
        }

        /// <summary>
        /// Java-side entry for getComscoreSecretKey on a managed subclass. The receiver is borrowed
        /// (DoNotTransfer), and the result is a newly created Java string reference.
        /// </summary>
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
        /// Java-side entry for setComscoreSecretKey. The argument is copied into managed text and
        /// passed to the virtual setter, leaving the Java reference untouched.
        /// </summary>
        private static void n_SetComscoreSecretKey_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ComscoreSecretKey = p0;
        }

        /// <summary>
        /// Plain string property mapped to a Java getter and setter pair; the Register attributes
        /// below hold the exact JNI names.
        /// </summary>
        public virtual string ComscoreSecretKey
        {
            // "()Ljava/lang/String;" is the JNI form of a no-argument method returning
            // java.lang.String; the third argument names the handler factory above.
            [Register("getComscoreSecretKey", "()Ljava/lang/String;", "GetGetComscoreSecretKeyHandler")]
            get
            {
                if (id_getComscoreSecretKey == IntPtr.Zero)
                    id_getComscoreSecretKey = JNIEnv.GetMethodID(class_ref, "getComscoreSecretKey", "()Ljava/lang/String;");
                try
                {
                    // The local reference from the JNI call is given to GetString with
                    // TransferLocalRef, so it is freed right after conversion.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getComscoreSecretKey), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getComscoreSecretKey", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setComscoreSecretKey", "(Ljava/lang/String;)V", "GetSetComscoreSecretKey_Ljava_lang_String_Handler")]
            set
            {
                if (id_setComscoreSecretKey_Ljava_lang_String_ == IntPtr.Zero)
                    id_setComscoreSecretKey_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setComscoreSecretKey", "(Ljava/lang/String;)V");
                // A new local reference per call; it must be deleted, which the finally block
                // does.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    // JNI arguments go in a JValue array sized to the method's parameter count,
                    // here one.
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setComscoreSecretKey_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setComscoreSecretKey", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Deletes the temporary string even when the Java setter throws, so repeated
                    // writes do not build up local references.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Delegate factory for getComscoreon; the cb_ field keeps one wrapper for all
        /// registrations.
        /// </summary>
        private static Delegate GetGetComscoreonHandler()
        {
            if (cb_getComscoreon == null)
                cb_getComscoreon = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetComscoreon);
            return cb_getComscoreon;
        }

        /// <summary>
        /// Called by Java for a subclass that overrides getComscoreon. The managed getter's Boolean
        /// is returned as a local JNI reference.
        /// </summary>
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

        /// <summary>
        /// Maps the Java Boolean argument to its managed wrapper without taking ownership, then
        /// hands it to the overridable setter.
        /// </summary>
        private static void n_SetComscoreon_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Comscoreon = p0;
        }

        /// <summary>
        /// Boxed Java Boolean property; being a reference type, it can carry null as well as true
        /// and false.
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
                    // The returned Java object is wrapped by GetObject, which takes over the local
                    // reference because of TransferLocalRef.
                    if (GetType() == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallObjectMethod(Handle, id_getComscoreon), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getComscoreon", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            // "(Ljava/lang/Boolean;)V" means a single java.lang.Boolean parameter and no return
            // value.
            [Register("setComscoreon", "(Ljava/lang/Boolean;)V", "GetSetComscoreon_Ljava_lang_Boolean_Handler")]
            set
            {
                if (id_setComscoreon_Ljava_lang_Boolean_ == IntPtr.Zero)
                    id_setComscoreon_Ljava_lang_Boolean_ = JNIEnv.GetMethodID(class_ref, "setComscoreon", "(Ljava/lang/Boolean;)V");
                try
                {
                    JValue[] __args = new JValue[1];
                    // The existing handle of the Boolean goes straight into the argument slot, so
                    // this setter creates no temporary reference and has nothing to free.
                    __args[0] = new JValue(value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setComscoreon_Ljava_lang_Boolean_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setComscoreon", "(Ljava/lang/Boolean;)V"), __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Lazily created delegate for getCrashreportingserviceKey, looked up by the name in the
        /// getter's Register attribute.
        /// </summary>
        private static Delegate GetGetCrashreportingserviceKeyHandler()
        {
            if (cb_getCrashreportingserviceKey == null)
                cb_getCrashreportingserviceKey = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetCrashreportingserviceKey);
            return cb_getCrashreportingserviceKey;
        }

        /// <summary>
        /// Entry for Java calls to getCrashreportingserviceKey on a managed subclass; the C# value
        /// is turned into a new Java string for the return.
        /// </summary>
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

        /// <summary>
        /// Entry for setCrashreportingserviceKey from Java; copies the argument text and assigns it
        /// through the virtual property.
        /// </summary>
        private static void n_SetCrashreportingserviceKey_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.CrashreportingserviceKey = p0;
        }

        /// <summary>
        /// String property; both accessors go through JNI, and the Java object is the only place
        /// the value lives.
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
                    // Example: an instance whose type is exactly AccountInfoManagementData uses
                    // the cached ID; an instance of a derived class fetches the ID from
                    // ThresholdClass and calls it nonvirtually, reaching the Java getter even if
                    // the derived class overrides this property.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getCrashreportingserviceKey), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getCrashreportingserviceKey", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setCrashreportingserviceKey", "(Ljava/lang/String;)V", "GetSetCrashreportingserviceKey_Ljava_lang_String_Handler")]
            set
            {
                if (id_setCrashreportingserviceKey_Ljava_lang_String_ == IntPtr.Zero)
                    id_setCrashreportingserviceKey_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setCrashreportingserviceKey", "(Ljava/lang/String;)V");
                // The managed value is converted to a Java string held as a local reference.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setCrashreportingserviceKey_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setCrashreportingserviceKey", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Releases that local reference after the call, on both the normal and the
                    // exception path.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Builds and caches the delegate that lets Java call an overridden
        /// getCrashreportingserviceName.
        /// </summary>
        private static Delegate GetGetCrashreportingserviceNameHandler()
        {
            if (cb_getCrashreportingserviceName == null)
                cb_getCrashreportingserviceName = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetCrashreportingserviceName);
            return cb_getCrashreportingserviceName;
        }

        /// <summary>
        /// The receiver reference is borrowed from Java; the value comes from the virtual C# getter
        /// and is returned as a fresh Java string.
        /// </summary>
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

        /// <summary>
        /// Turns a Java call of setCrashreportingserviceName into a managed property assignment,
        /// keeping Java's reference owned by Java.
        /// </summary>
        private static void n_SetCrashreportingserviceName_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.CrashreportingserviceName = p0;
        }

        /// <summary>
        /// String property mapped to getCrashreportingserviceName and setCrashreportingserviceName.
        /// </summary>
        public virtual string CrashreportingserviceName
        {
            [Register("getCrashreportingserviceName", "()Ljava/lang/String;", "GetGetCrashreportingserviceNameHandler")]
            get
            {
                // First access looks up the method ID on class_ref; later accesses from any
                // instance reuse the static value.
                if (id_getCrashreportingserviceName == IntPtr.Zero)
                    id_getCrashreportingserviceName = JNIEnv.GetMethodID(class_ref, "getCrashreportingserviceName", "()Ljava/lang/String;");
                try
                {
                    // Nonvirtual dispatch for subclasses keeps a base call from an override from
                    // recursing into itself.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getCrashreportingserviceName), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getCrashreportingserviceName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setCrashreportingserviceName", "(Ljava/lang/String;)V", "GetSetCrashreportingserviceName_Ljava_lang_String_Handler")]
            set
            {
                if (id_setCrashreportingserviceName_Ljava_lang_String_ == IntPtr.Zero)
                    id_setCrashreportingserviceName_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setCrashreportingserviceName", "(Ljava/lang/String;)V");
                // The Java string created here is local to this call and is freed in the finally
                // block.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setCrashreportingserviceName_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setCrashreportingserviceName", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Keeps the local reference count flat across repeated writes.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Delegate factory for getCrashreportingserviceon, returning the same cached wrapper on
        /// every call.
        /// </summary>
        private static Delegate GetGetCrashreportingserviceonHandler()
        {
            if (cb_getCrashreportingserviceon == null)
                cb_getCrashreportingserviceon = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetCrashreportingserviceon);
            return cb_getCrashreportingserviceon;
        }

        /// <summary>
        /// Java invokes this for subclasses that override getCrashreportingserviceon; the managed
        /// Boolean leaves as a local JNI reference.
        /// </summary>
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

        /// <summary>
        /// Wraps the incoming Java Boolean without owning it and passes it to the virtual setter.
        /// </summary>
        private static void n_SetCrashreportingserviceon_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Crashreportingserviceon = p0;
        }

        /// <summary>
        /// Boxed Boolean, so besides true and false the property can hold null.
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
                    // TransferLocalRef: the wrapper created by GetObject becomes responsible for
                    // the local reference returned by Java.
                    if (GetType() == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallObjectMethod(Handle, id_getCrashreportingserviceon), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getCrashreportingserviceon", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setCrashreportingserviceon", "(Ljava/lang/Boolean;)V", "GetSetCrashreportingserviceon_Ljava_lang_Boolean_Handler")]
            set
            {
                if (id_setCrashreportingserviceon_Ljava_lang_Boolean_ == IntPtr.Zero)
                    id_setCrashreportingserviceon_Ljava_lang_Boolean_ = JNIEnv.GetMethodID(class_ref, "setCrashreportingserviceon", "(Ljava/lang/Boolean;)V");
                try
                {
                    JValue[] __args = new JValue[1];
                    // Passes the Boolean's own handle as the argument; no new reference is
                    // created, so none needs releasing.
                    __args[0] = new JValue(value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setCrashreportingserviceon_Ljava_lang_Boolean_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setCrashreportingserviceon", "(Ljava/lang/Boolean;)V"), __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Creates the getDisqusForumnamenew callback delegate on first request and keeps it in a
        /// static field.
        /// </summary>
        private static Delegate GetGetDisqusForumnamenewHandler()
        {
            if (cb_getDisqusForumnamenew == null)
                cb_getDisqusForumnamenew = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetDisqusForumnamenew);
            return cb_getDisqusForumnamenew;
        }

        /// <summary>
        /// For a managed subclass, Java's call to getDisqusForumnamenew lands here and reads the
        /// overridable C# getter.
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
        /// Java's setDisqusForumnamenew call is copied into a managed string and applied through
        /// the virtual setter; the argument reference is not released.
        /// </summary>
        private static void n_SetDisqusForumnamenew_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.DisqusForumnamenew = p0;
        }

        /// <summary>
        /// String property; reads and writes each make one JNI call on the wrapped object.
        /// </summary>
        public virtual string DisqusForumnamenew
        {
            [Register("getDisqusForumnamenew", "()Ljava/lang/String;", "GetGetDisqusForumnamenewHandler")]
            get
            {
                if (id_getDisqusForumnamenew == IntPtr.Zero)
                    id_getDisqusForumnamenew = JNIEnv.GetMethodID(class_ref, "getDisqusForumnamenew", "()Ljava/lang/String;");
                try
                {
                    // Example: with class Sub : AccountInfoManagementData, GetType() is Sub, not
                    // ThresholdType, so the call is nonvirtual and runs getDisqusForumnamenew as
                    // declared on the Java base class.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getDisqusForumnamenew), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getDisqusForumnamenew", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setDisqusForumnamenew", "(Ljava/lang/String;)V", "GetSetDisqusForumnamenew_Ljava_lang_String_Handler")]
            set
            {
                if (id_setDisqusForumnamenew_Ljava_lang_String_ == IntPtr.Zero)
                    id_setDisqusForumnamenew_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setDisqusForumnamenew", "(Ljava/lang/String;)V");
                // Converts the argument to a Java local reference ahead of the try, so cleanup
                // always has something valid to delete.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setDisqusForumnamenew_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setDisqusForumnamenew", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Deleted here whatever the outcome of the Java call.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Delegate factory for getDisqusPublickey, built lazily and cached for reuse.
        /// </summary>
        private static Delegate GetGetDisqusPublickeyHandler()
        {
            if (cb_getDisqusPublickey == null)
                cb_getDisqusPublickey = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetDisqusPublickey);
            return cb_getDisqusPublickey;
        }

        /// <summary>
        /// Reached from Java on an overriding subclass. The managed value becomes a new Java string
        /// returned as the result.
        /// </summary>
        private static IntPtr n_GetDisqusPublickey(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.DisqusPublickey);
        }

        private static Delegate GetSetDisqusPublickey_Ljava_lang_String_Handler()
        {
            if (cb_setDisqusPublickey_Ljava_lang_String_ == null)
                cb_setDisqusPublickey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetDisqusPublickey_Ljava_lang_String_);
            return cb_setDisqusPublickey_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the Java argument of setDisqusPublickey into managed text and assigns it
        /// through the property.
        /// </summary>
        private static void n_SetDisqusPublickey_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.DisqusPublickey = p0;
        }

        /// <summary>
        /// String property whose Java getter and setter are named in the Register attributes below.
        /// </summary>
        public virtual string DisqusPublickey
        {
            [Register("getDisqusPublickey", "()Ljava/lang/String;", "GetGetDisqusPublickeyHandler")]
            get
            {
                if (id_getDisqusPublickey == IntPtr.Zero)
                    id_getDisqusPublickey = JNIEnv.GetMethodID(class_ref, "getDisqusPublickey", "()Ljava/lang/String;");
                try
                {
                    // The result's local reference is consumed by GetString because of
                    // TransferLocalRef.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getDisqusPublickey), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getDisqusPublickey", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setDisqusPublickey", "(Ljava/lang/String;)V", "GetSetDisqusPublickey_Ljava_lang_String_Handler")]
            set
            {
                if (id_setDisqusPublickey_Ljava_lang_String_ == IntPtr.Zero)
                    id_setDisqusPublickey_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setDisqusPublickey", "(Ljava/lang/String;)V");
                // New local reference for the argument, owned by this setter until the finally
                // block.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setDisqusPublickey_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setDisqusPublickey", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Keeps repeated calls from accumulating local references on the calling
                    // thread.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Cached delegate factory for getDisqusRedirecturl.
        /// </summary>
        private static Delegate GetGetDisqusRedirecturlHandler()
        {
            if (cb_getDisqusRedirecturl == null)
                cb_getDisqusRedirecturl = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetDisqusRedirecturl);
            return cb_getDisqusRedirecturl;
        }

        /// <summary>
        /// Java-to-managed bridge for getDisqusRedirecturl; the receiver reference is borrowed and
        /// the result is a fresh Java string.
        /// </summary>
        private static IntPtr n_GetDisqusRedirecturl(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.DisqusRedirecturl);
        }

        private static Delegate GetSetDisqusRedirecturl_Ljava_lang_String_Handler()
        {
            if (cb_setDisqusRedirecturl_Ljava_lang_String_ == null)
                cb_setDisqusRedirecturl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetDisqusRedirecturl_Ljava_lang_String_);
            return cb_setDisqusRedirecturl_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed bridge for setDisqusRedirecturl; it copies the argument without
        /// releasing it and calls the virtual setter.
        /// </summary>
        private static void n_SetDisqusRedirecturl_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.DisqusRedirecturl = p0;
        }

        /// <summary>
        /// String property backed by the Java object; the accessors keep no managed copy.
        /// </summary>
        public virtual string DisqusRedirecturl
        {
            [Register("getDisqusRedirecturl", "()Ljava/lang/String;", "GetGetDisqusRedirecturlHandler")]
            get
            {
                if (id_getDisqusRedirecturl == IntPtr.Zero)
                    id_getDisqusRedirecturl = JNIEnv.GetMethodID(class_ref, "getDisqusRedirecturl", "()Ljava/lang/String;");
                try
                {
                    // The same type test as in every accessor: exact type means a virtual call
                    // with the cached ID, and a subclass means a nonvirtual call on
                    // ThresholdClass.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getDisqusRedirecturl), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getDisqusRedirecturl", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setDisqusRedirecturl", "(Ljava/lang/String;)V", "GetSetDisqusRedirecturl_Ljava_lang_String_Handler")]
            set
            {
                if (id_setDisqusRedirecturl_Ljava_lang_String_ == IntPtr.Zero)
                    id_setDisqusRedirecturl_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setDisqusRedirecturl", "(Ljava/lang/String;)V");
                // Creates the Java string that will be passed as the single argument.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setDisqusRedirecturl_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setDisqusRedirecturl", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Releases it in the finally block so an exception from Java does not leave it
                    // behind.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Lazily builds the delegate Java uses to reach an overridden getDisqusSecretkey.
        /// </summary>
        private static Delegate GetGetDisqusSecretkeyHandler()
        {
            if (cb_getDisqusSecretkey == null)
                cb_getDisqusSecretkey = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetDisqusSecretkey);
            return cb_getDisqusSecretkey;
        }

        /// <summary>
        /// Finds the managed peer for the Java receiver, reads the virtual getter and returns the
        /// text as a new Java string.
        /// </summary>
        private static IntPtr n_GetDisqusSecretkey(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.DisqusSecretkey);
        }

        private static Delegate GetSetDisqusSecretkey_Ljava_lang_String_Handler()
        {
            if (cb_setDisqusSecretkey_Ljava_lang_String_ == null)
                cb_setDisqusSecretkey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetDisqusSecretkey_Ljava_lang_String_);
            return cb_setDisqusSecretkey_Ljava_lang_String_;
        }

        /// <summary>
        /// Bridges setDisqusSecretkey from Java to the managed setter; Java keeps ownership of its
        /// argument reference.
        /// </summary>
        private static void n_SetDisqusSecretkey_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.DisqusSecretkey = p0;
        }

        /// <summary>
        /// String property; the Java method names and signatures are fixed by the Register
        /// attributes.
        /// </summary>
        public virtual string DisqusSecretkey
        {
            [Register("getDisqusSecretkey", "()Ljava/lang/String;", "GetGetDisqusSecretkeyHandler")]
            get
            {
                if (id_getDisqusSecretkey == IntPtr.Zero)
                    id_getDisqusSecretkey = JNIEnv.GetMethodID(class_ref, "getDisqusSecretkey", "()Ljava/lang/String;");
                try
                {
                    // Subclasses bypass their own override by calling the Java method nonvirtually
                    // on ThresholdClass.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getDisqusSecretkey), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getDisqusSecretkey", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setDisqusSecretkey", "(Ljava/lang/String;)V", "GetSetDisqusSecretkey_Ljava_lang_String_Handler")]
            set
            {
                if (id_setDisqusSecretkey_Ljava_lang_String_ == IntPtr.Zero)
                    id_setDisqusSecretkey_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setDisqusSecretkey", "(Ljava/lang/String;)V");
                // The Java copy of the value, held as a local reference for the duration of the
                // call.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setDisqusSecretkey_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setDisqusSecretkey", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Deleted on every path out of the setter.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Cached delegate factory for getDisquson.
        /// </summary>
        private static Delegate GetGetDisqusonHandler()
        {
            if (cb_getDisquson == null)
                cb_getDisquson = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetDisquson);
            return cb_getDisquson;
        }

        /// <summary>
        /// Java calls this for subclasses overriding getDisquson; the managed Boolean is handed
        /// back as a local JNI reference.
        /// </summary>
        private static IntPtr n_GetDisquson(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Disquson);
        }

        private static Delegate GetSetDisquson_Ljava_lang_Boolean_Handler()
        {
            if (cb_setDisquson_Ljava_lang_Boolean_ == null)
                cb_setDisquson_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetDisquson_Ljava_lang_Boolean_);
            return cb_setDisquson_Ljava_lang_Boolean_;
        }

        /// <summary>
        /// The Java Boolean argument is wrapped without transferring ownership, then assigned
        /// through the virtual setter.
        /// </summary>
        private static void n_SetDisquson_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Disquson = p0;
        }

        /// <summary>
        /// Boxed Java Boolean; may be null as well as true or false.
        /// </summary>
        public virtual global::Java.Lang.Boolean Disquson
        {
            [Register("getDisquson", "()Ljava/lang/Boolean;", "GetGetDisqusonHandler")]
            get
            {
                if (id_getDisquson == IntPtr.Zero)
                    id_getDisquson = JNIEnv.GetMethodID(class_ref, "getDisquson", "()Ljava/lang/Boolean;");
                try
                {
                    // Exact type uses the cached ID; subclasses call the Java getter nonvirtually
                    // so their override does not recurse.
                    if (GetType() == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallObjectMethod(Handle, id_getDisquson), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getDisquson", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setDisquson", "(Ljava/lang/Boolean;)V", "GetSetDisquson_Ljava_lang_Boolean_Handler")]
            set
            {
                if (id_setDisquson_Ljava_lang_Boolean_ == IntPtr.Zero)
                    id_setDisquson_Ljava_lang_Boolean_ = JNIEnv.GetMethodID(class_ref, "setDisquson", "(Ljava/lang/Boolean;)V");
                try
                {
                    JValue[] __args = new JValue[1];
                    // The argument is the Boolean's existing handle, so nothing is allocated and
                    // nothing needs freeing.
                    __args[0] = new JValue(value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setDisquson_Ljava_lang_Boolean_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setDisquson", "(Ljava/lang/Boolean;)V"), __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Builds the getEnablebookmarks callback delegate once; the getter's Register attribute
        /// refers to this factory by name.
        /// </summary>
        private static Delegate GetGetEnablebookmarksHandler()
        {
            if (cb_getEnablebookmarks == null)
                cb_getEnablebookmarks = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetEnablebookmarks);
            return cb_getEnablebookmarks;
        }

        /// <summary>
        /// Forwards Java's getEnablebookmarks call to the managed getter and returns the result as
        /// a local reference.
        /// </summary>
        private static IntPtr n_GetEnablebookmarks(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Enablebookmarks);
        }

        private static Delegate GetSetEnablebookmarks_Ljava_lang_Boolean_Handler()
        {
            if (cb_setEnablebookmarks_Ljava_lang_Boolean_ == null)
                cb_setEnablebookmarks_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetEnablebookmarks_Ljava_lang_Boolean_);
            return cb_setEnablebookmarks_Ljava_lang_Boolean_;
        }

        /// <summary>
        /// Forwards Java's setEnablebookmarks call to the managed setter, wrapping the argument
        /// without owning it.
        /// </summary>
        private static void n_SetEnablebookmarks_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Enablebookmarks = p0;
        }

        /// <summary>
        /// Boxed Boolean property mapped to getEnablebookmarks and setEnablebookmarks.
        /// </summary>
        public virtual global::Java.Lang.Boolean Enablebookmarks
        {
            [Register("getEnablebookmarks", "()Ljava/lang/Boolean;", "GetGetEnablebookmarksHandler")]
            get
            {
                if (id_getEnablebookmarks == IntPtr.Zero)
                    id_getEnablebookmarks = JNIEnv.GetMethodID(class_ref, "getEnablebookmarks", "()Ljava/lang/Boolean;");
                try
                {
                    // GetObject takes over the returned local reference because of
                    // TransferLocalRef.
                    if (GetType() == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallObjectMethod(Handle, id_getEnablebookmarks), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getEnablebookmarks", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setEnablebookmarks", "(Ljava/lang/Boolean;)V", "GetSetEnablebookmarks_Ljava_lang_Boolean_Handler")]
            set
            {
                if (id_setEnablebookmarks_Ljava_lang_Boolean_ == IntPtr.Zero)
                    id_setEnablebookmarks_Ljava_lang_Boolean_ = JNIEnv.GetMethodID(class_ref, "setEnablebookmarks", "(Ljava/lang/Boolean;)V");
                try
                {
                    JValue[] __args = new JValue[1];
                    // No temporary reference: the value's own handle is placed in the argument
                    // slot.
                    __args[0] = new JValue(value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setEnablebookmarks_Ljava_lang_Boolean_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setEnablebookmarks", "(Ljava/lang/Boolean;)V"), __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Delegate factory for getEnablegreyoutreadarticles, cached after first use.
        /// </summary>
        private static Delegate GetGetEnablegreyoutreadarticlesHandler()
        {
            if (cb_getEnablegreyoutreadarticles == null)
                cb_getEnablegreyoutreadarticles = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetEnablegreyoutreadarticles);
            return cb_getEnablegreyoutreadarticles;
        }

        /// <summary>
        /// Java enters here for an overriding subclass; the managed Boolean is returned as a local
        /// reference.
        /// </summary>
        private static IntPtr n_GetEnablegreyoutreadarticles(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Enablegreyoutreadarticles);
        }

        private static Delegate GetSetEnablegreyoutreadarticles_Ljava_lang_Boolean_Handler()
        {
            if (cb_setEnablegreyoutreadarticles_Ljava_lang_Boolean_ == null)
                cb_setEnablegreyoutreadarticles_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetEnablegreyoutreadarticles_Ljava_lang_Boolean_);
            return cb_setEnablegreyoutreadarticles_Ljava_lang_Boolean_;
        }

        /// <summary>
        /// Wraps the Java Boolean argument with DoNotTransfer and assigns it through the property.
        /// </summary>
        private static void n_SetEnablegreyoutreadarticles_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Enablegreyoutreadarticles = p0;
        }

        /// <summary>
        /// Boxed Boolean that can also hold null.
        /// </summary>
        public virtual global::Java.Lang.Boolean Enablegreyoutreadarticles
        {
            [Register("getEnablegreyoutreadarticles", "()Ljava/lang/Boolean;", "GetGetEnablegreyoutreadarticlesHandler")]
            get
            {
                if (id_getEnablegreyoutreadarticles == IntPtr.Zero)
                    id_getEnablegreyoutreadarticles = JNIEnv.GetMethodID(class_ref, "getEnablegreyoutreadarticles", "()Ljava/lang/Boolean;");
                try
                {
                    // Virtual call for the exact type, nonvirtual for subclasses, matching the
                    // other accessors in this class.
                    if (GetType() == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallObjectMethod(Handle, id_getEnablegreyoutreadarticles), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getEnablegreyoutreadarticles", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setEnablegreyoutreadarticles", "(Ljava/lang/Boolean;)V", "GetSetEnablegreyoutreadarticles_Ljava_lang_Boolean_Handler")]
            set
            {
                if (id_setEnablegreyoutreadarticles_Ljava_lang_Boolean_ == IntPtr.Zero)
                    id_setEnablegreyoutreadarticles_Ljava_lang_Boolean_ = JNIEnv.GetMethodID(class_ref, "setEnablegreyoutreadarticles", "(Ljava/lang/Boolean;)V");
                try
                {
                    JValue[] __args = new JValue[1];
                    // Passes the existing handle; unlike the string setters, there is no local
                    // reference to delete.
                    __args[0] = new JValue(value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setEnablegreyoutreadarticles_Ljava_lang_Boolean_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setEnablegreyoutreadarticles", "(Ljava/lang/Boolean;)V"), __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Builds the getFacebookCallbackurl callback delegate lazily and keeps it in a static
        /// field.
        /// </summary>
        private static Delegate GetGetFacebookCallbackurlHandler()
        {
            if (cb_getFacebookCallbackurl == null)
                cb_getFacebookCallbackurl = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetFacebookCallbackurl);
            return cb_getFacebookCallbackurl;
        }

        /// <summary>
        /// On an overriding subclass, Java's getFacebookCallbackurl arrives here; the value is read
        /// from the virtual property and returned as a new Java string.
        /// </summary>
        private static IntPtr n_GetFacebookCallbackurl(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.FacebookCallbackurl);
        }

        private static Delegate GetSetFacebookCallbackurl_Ljava_lang_String_Handler()
        {
            if (cb_setFacebookCallbackurl_Ljava_lang_String_ == null)
                cb_setFacebookCallbackurl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetFacebookCallbackurl_Ljava_lang_String_);
            return cb_setFacebookCallbackurl_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies Java's setFacebookCallbackurl argument into a managed string and assigns it,
        /// leaving Java's reference to Java.
        /// </summary>
        private static void n_SetFacebookCallbackurl_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.FacebookCallbackurl = p0;
        }

        /// <summary>
        /// String property; each access is one JNI call.
        /// </summary>
        public virtual string FacebookCallbackurl
        {
            [Register("getFacebookCallbackurl", "()Ljava/lang/String;", "GetGetFacebookCallbackurlHandler")]
            get
            {
                if (id_getFacebookCallbackurl == IntPtr.Zero)
                    id_getFacebookCallbackurl = JNIEnv.GetMethodID(class_ref, "getFacebookCallbackurl", "()Ljava/lang/String;");
                try
                {
                    // Example: a subclass override that returns base.FacebookCallbackurl reaches
                    // this getter with GetType() different from ThresholdType, so the nonvirtual
                    // call runs the Java body and the override is not called again.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getFacebookCallbackurl), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getFacebookCallbackurl", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setFacebookCallbackurl", "(Ljava/lang/String;)V", "GetSetFacebookCallbackurl_Ljava_lang_String_Handler")]
            set
            {
                if (id_setFacebookCallbackurl_Ljava_lang_String_ == IntPtr.Zero)
                    id_setFacebookCallbackurl_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setFacebookCallbackurl", "(Ljava/lang/String;)V");
                // A new Java string for the argument, freed below.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setFacebookCallbackurl_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setFacebookCallbackurl", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Freed on both success and exception.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Delegate factory for getFacebookDisplayname, built once.
        /// </summary>
        private static Delegate GetGetFacebookDisplaynameHandler()
        {
            if (cb_getFacebookDisplayname == null)
                cb_getFacebookDisplayname = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetFacebookDisplayname);
            return cb_getFacebookDisplayname;
        }

        /// <summary>
        /// Bridge from Java for getFacebookDisplayname on a subclass; the receiver is borrowed and
        /// the result is a fresh Java string.
        /// </summary>
        private static IntPtr n_GetFacebookDisplayname(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.FacebookDisplayname);
        }

        private static Delegate GetSetFacebookDisplayname_Ljava_lang_String_Handler()
        {
            if (cb_setFacebookDisplayname_Ljava_lang_String_ == null)
                cb_setFacebookDisplayname_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetFacebookDisplayname_Ljava_lang_String_);
            return cb_setFacebookDisplayname_Ljava_lang_String_;
        }

        /// <summary>
        /// Bridge from Java for setFacebookDisplayname; it copies the argument and calls the
        /// overridable setter.
        /// </summary>
        private static void n_SetFacebookDisplayname_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.FacebookDisplayname = p0;
        }

        /// <summary>
        /// String property mapped by the Register attributes to its Java getter and setter.
        /// </summary>
        public virtual string FacebookDisplayname
        {
            [Register("getFacebookDisplayname", "()Ljava/lang/String;", "GetGetFacebookDisplaynameHandler")]
            get
            {
                if (id_getFacebookDisplayname == IntPtr.Zero)
                    id_getFacebookDisplayname = JNIEnv.GetMethodID(class_ref, "getFacebookDisplayname", "()Ljava/lang/String;");
                try
                {
                    // The returned local reference is released by GetString after conversion.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getFacebookDisplayname), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getFacebookDisplayname", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setFacebookDisplayname", "(Ljava/lang/String;)V", "GetSetFacebookDisplayname_Ljava_lang_String_Handler")]
            set
            {
                if (id_setFacebookDisplayname_Ljava_lang_String_ == IntPtr.Zero)
                    id_setFacebookDisplayname_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setFacebookDisplayname", "(Ljava/lang/String;)V");
                // Temporary Java string for the argument.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setFacebookDisplayname_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setFacebookDisplayname", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Released after the call even if Java throws.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Lazily built, cached delegate for getFacebookKey.
        /// </summary>
        private static Delegate GetGetFacebookKeyHandler()
        {
            if (cb_getFacebookKey == null)
                cb_getFacebookKey = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetFacebookKey);
            return cb_getFacebookKey;
        }

        /// <summary>
        /// Java's getFacebookKey on a managed subclass lands here; the value comes from the virtual
        /// getter as a new Java string.
        /// </summary>
        private static IntPtr n_GetFacebookKey(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.FacebookKey);
        }

        private static Delegate GetSetFacebookKey_Ljava_lang_String_Handler()
        {
            if (cb_setFacebookKey_Ljava_lang_String_ == null)
                cb_setFacebookKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetFacebookKey_Ljava_lang_String_);
            return cb_setFacebookKey_Ljava_lang_String_;
        }

        /// <summary>
        /// Java's setFacebookKey on a managed subclass lands here; the argument is copied and
        /// assigned through the property.
        /// </summary>
        private static void n_SetFacebookKey_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.FacebookKey = p0;
        }

        /// <summary>
        /// String property read and written through JNI on every access.
        /// </summary>
        public virtual string FacebookKey
        {
            [Register("getFacebookKey", "()Ljava/lang/String;", "GetGetFacebookKeyHandler")]
            get
            {
                if (id_getFacebookKey == IntPtr.Zero)
                    id_getFacebookKey = JNIEnv.GetMethodID(class_ref, "getFacebookKey", "()Ljava/lang/String;");
                try
                {
                    // The subclass path resolves the method ID on ThresholdClass on each call
                    // instead of using the cached field.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getFacebookKey), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getFacebookKey", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setFacebookKey", "(Ljava/lang/String;)V", "GetSetFacebookKey_Ljava_lang_String_Handler")]
            set
            {
                if (id_setFacebookKey_Ljava_lang_String_ == IntPtr.Zero)
                    id_setFacebookKey_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setFacebookKey", "(Ljava/lang/String;)V");
                // Converts the value to a Java local reference owned by this setter.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setFacebookKey_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setFacebookKey", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Deleted in the finally block so repeated writes do not accumulate
                    // references.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Delegate factory for getFacebookSecretkey; later calls return the cached wrapper.
        /// </summary>
        private static Delegate GetGetFacebookSecretkeyHandler()
        {
            if (cb_getFacebookSecretkey == null)
                cb_getFacebookSecretkey = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetFacebookSecretkey);
            return cb_getFacebookSecretkey;
        }

        /// <summary>
        /// Handles Java calls of getFacebookSecretkey for overriding subclasses, returning the
        /// managed value as a new Java string.
        /// </summary>
        private static IntPtr n_GetFacebookSecretkey(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.FacebookSecretkey);
        }

        private static Delegate GetSetFacebookSecretkey_Ljava_lang_String_Handler()
        {
            if (cb_setFacebookSecretkey_Ljava_lang_String_ == null)
                cb_setFacebookSecretkey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetFacebookSecretkey_Ljava_lang_String_);
            return cb_setFacebookSecretkey_Ljava_lang_String_;
        }

        /// <summary>
        /// Handles Java calls of setFacebookSecretkey, copying the borrowed argument into managed
        /// text before assigning.
        /// </summary>
        private static void n_SetFacebookSecretkey_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.FacebookSecretkey = p0;
        }

        /// <summary>
        /// String property; its JNI names appear in the Register attributes.
        /// </summary>
        public virtual string FacebookSecretkey
        {
            [Register("getFacebookSecretkey", "()Ljava/lang/String;", "GetGetFacebookSecretkeyHandler")]
            get
            {
                if (id_getFacebookSecretkey == IntPtr.Zero)
                    id_getFacebookSecretkey = JNIEnv.GetMethodID(class_ref, "getFacebookSecretkey", "()Ljava/lang/String;");
                try
                {
                    // Virtual dispatch for the exact type, nonvirtual on ThresholdClass for
                    // subclasses.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getFacebookSecretkey), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getFacebookSecretkey", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setFacebookSecretkey", "(Ljava/lang/String;)V", "GetSetFacebookSecretkey_Ljava_lang_String_Handler")]
            set
            {
                if (id_setFacebookSecretkey_Ljava_lang_String_ == IntPtr.Zero)
                    id_setFacebookSecretkey_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setFacebookSecretkey", "(Ljava/lang/String;)V");
                // Creates the argument's Java string ahead of the try block.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setFacebookSecretkey_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setFacebookSecretkey", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Always releases that string, whatever the Java setter does.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Builds the getFacebookon callback delegate once and caches it.
        /// </summary>
        private static Delegate GetGetFacebookonHandler()
        {
            if (cb_getFacebookon == null)
                cb_getFacebookon = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetFacebookon);
            return cb_getFacebookon;
        }

        /// <summary>
        /// Java calls this for a subclass override of getFacebookon; the Boolean goes back as a
        /// local reference.
        /// </summary>
        private static IntPtr n_GetFacebookon(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Facebookon);
        }

        private static Delegate GetSetFacebookon_Ljava_lang_Boolean_Handler()
        {
            if (cb_setFacebookon_Ljava_lang_Boolean_ == null)
                cb_setFacebookon_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetFacebookon_Ljava_lang_Boolean_);
            return cb_setFacebookon_Ljava_lang_Boolean_;
        }

        /// <summary>
        /// Wraps the borrowed Java Boolean and passes it to the virtual setter.
        /// </summary>
        private static void n_SetFacebookon_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Facebookon = p0;
        }

        /// <summary>
        /// Boxed Boolean property that can be null.
        /// </summary>
        public virtual global::Java.Lang.Boolean Facebookon
        {
            [Register("getFacebookon", "()Ljava/lang/Boolean;", "GetGetFacebookonHandler")]
            get
            {
                if (id_getFacebookon == IntPtr.Zero)
                    id_getFacebookon = JNIEnv.GetMethodID(class_ref, "getFacebookon", "()Ljava/lang/Boolean;");
                try
                {
                    // TransferLocalRef lets the new wrapper own the returned reference.
                    if (GetType() == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallObjectMethod(Handle, id_getFacebookon), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getFacebookon", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setFacebookon", "(Ljava/lang/Boolean;)V", "GetSetFacebookon_Ljava_lang_Boolean_Handler")]
            set
            {
                if (id_setFacebookon_Ljava_lang_Boolean_ == IntPtr.Zero)
                    id_setFacebookon_Ljava_lang_Boolean_ = JNIEnv.GetMethodID(class_ref, "setFacebookon", "(Ljava/lang/Boolean;)V");
                try
                {
                    JValue[] __args = new JValue[1];
                    // Uses the Boolean's own handle directly, so nothing has to be cleaned up
                    // afterwards.
                    __args[0] = new JValue(value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setFacebookon_Ljava_lang_Boolean_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setFacebookon", "(Ljava/lang/Boolean;)V"), __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Delegate factory for getGanaliticson, cached in a static field.
        /// </summary>
        private static Delegate GetGetGanaliticsonHandler()
        {
            if (cb_getGanaliticson == null)
                cb_getGanaliticson = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetGanaliticson);
            return cb_getGanaliticson;
        }

        /// <summary>
        /// Returns the managed getter's Boolean to Java as a local reference when a subclass
        /// overrides getGanaliticson.
        /// </summary>
        private static IntPtr n_GetGanaliticson(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Ganaliticson);
        }

        private static Delegate GetSetGanaliticson_Ljava_lang_Boolean_Handler()
        {
            if (cb_setGanaliticson_Ljava_lang_Boolean_ == null)
                cb_setGanaliticson_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetGanaliticson_Ljava_lang_Boolean_);
            return cb_setGanaliticson_Ljava_lang_Boolean_;
        }

        /// <summary>
        /// Applies Java's setGanaliticson argument through the managed setter without taking
        /// ownership of it.
        /// </summary>
        private static void n_SetGanaliticson_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Ganaliticson = p0;
        }

        /// <summary>
        /// Boxed Java Boolean property.
        /// </summary>
        public virtual global::Java.Lang.Boolean Ganaliticson
        {
            [Register("getGanaliticson", "()Ljava/lang/Boolean;", "GetGetGanaliticsonHandler")]
            get
            {
                if (id_getGanaliticson == IntPtr.Zero)
                    id_getGanaliticson = JNIEnv.GetMethodID(class_ref, "getGanaliticson", "()Ljava/lang/Boolean;");
                try
                {
                    // Exact-type instances call virtually through the cached ID; subclass
                    // instances call the Java getter nonvirtually.
                    if (GetType() == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallObjectMethod(Handle, id_getGanaliticson), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getGanaliticson", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setGanaliticson", "(Ljava/lang/Boolean;)V", "GetSetGanaliticson_Ljava_lang_Boolean_Handler")]
            set
            {
                if (id_setGanaliticson_Ljava_lang_Boolean_ == IntPtr.Zero)
                    id_setGanaliticson_Ljava_lang_Boolean_ = JNIEnv.GetMethodID(class_ref, "setGanaliticson", "(Ljava/lang/Boolean;)V");
                try
                {
                    JValue[] __args = new JValue[1];
                    // The argument slot holds the existing handle; no reference is created, so
                    // there is none to delete.
                    __args[0] = new JValue(value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setGanaliticson_Ljava_lang_Boolean_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setGanaliticson", "(Ljava/lang/Boolean;)V"), __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Lazily creates the delegate for getGoogleanalyticsKey and keeps it for reuse.
        /// </summary>
        private static Delegate GetGetGoogleanalyticsKeyHandler()
        {
            if (cb_getGoogleanalyticsKey == null)
                cb_getGoogleanalyticsKey = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetGoogleanalyticsKey);
            return cb_getGoogleanalyticsKey;
        }

        /// <summary>
        /// Java enters here for an overriding subclass; the result is a new Java string made from
        /// the managed value.
        /// </summary>
        private static IntPtr n_GetGoogleanalyticsKey(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.GoogleanalyticsKey);
        }

        private static Delegate GetSetGoogleanalyticsKey_Ljava_lang_String_Handler()
        {
            if (cb_setGoogleanalyticsKey_Ljava_lang_String_ == null)
                cb_setGoogleanalyticsKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetGoogleanalyticsKey_Ljava_lang_String_);
            return cb_setGoogleanalyticsKey_Ljava_lang_String_;
        }

        /// <summary>
        /// Java enters here for setGoogleanalyticsKey; the argument text is copied and the virtual
        /// setter is called.
        /// </summary>
        private static void n_SetGoogleanalyticsKey_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.GoogleanalyticsKey = p0;
        }

        /// <summary>
        /// String property accessed through JNI each time.
        /// </summary>
        public virtual string GoogleanalyticsKey
        {
            [Register("getGoogleanalyticsKey", "()Ljava/lang/String;", "GetGetGoogleanalyticsKeyHandler")]
            get
            {
                if (id_getGoogleanalyticsKey == IntPtr.Zero)
                    id_getGoogleanalyticsKey = JNIEnv.GetMethodID(class_ref, "getGoogleanalyticsKey", "()Ljava/lang/String;");
                try
                {
                    // GetString consumes the returned local reference because of TransferLocalRef.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getGoogleanalyticsKey), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getGoogleanalyticsKey", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setGoogleanalyticsKey", "(Ljava/lang/String;)V", "GetSetGoogleanalyticsKey_Ljava_lang_String_Handler")]
            set
            {
                if (id_setGoogleanalyticsKey_Ljava_lang_String_ == IntPtr.Zero)
                    id_setGoogleanalyticsKey_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setGoogleanalyticsKey", "(Ljava/lang/String;)V");
                // Temporary Java string holding the value for the call.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setGoogleanalyticsKey_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setGoogleanalyticsKey", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Released in finally so it never outlives the call.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Cached delegate factory for getGoogleanalyticswebKey.
        /// </summary>
        private static Delegate GetGetGoogleanalyticswebKeyHandler()
        {
            if (cb_getGoogleanalyticswebKey == null)
                cb_getGoogleanalyticswebKey = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetGoogleanalyticswebKey);
            return cb_getGoogleanalyticswebKey;
        }

        /// <summary>
        /// Bridge for Java calls of getGoogleanalyticswebKey on a subclass: read the virtual
        /// property, return a new Java string.
        /// </summary>
        private static IntPtr n_GetGoogleanalyticswebKey(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.GoogleanalyticswebKey);
        }

        private static Delegate GetSetGoogleanalyticswebKey_Ljava_lang_String_Handler()
        {
            if (cb_setGoogleanalyticswebKey_Ljava_lang_String_ == null)
                cb_setGoogleanalyticswebKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetGoogleanalyticswebKey_Ljava_lang_String_);
            return cb_setGoogleanalyticswebKey_Ljava_lang_String_;
        }

        /// <summary>
        /// Bridge for Java calls of setGoogleanalyticswebKey: copy the borrowed argument, assign
        /// through the property.
        /// </summary>
        private static void n_SetGoogleanalyticswebKey_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.GoogleanalyticswebKey = p0;
        }

        /// <summary>
        /// String property named by its Register attributes in Java.
        /// </summary>
        public virtual string GoogleanalyticswebKey
        {
            [Register("getGoogleanalyticswebKey", "()Ljava/lang/String;", "GetGetGoogleanalyticswebKeyHandler")]
            get
            {
                if (id_getGoogleanalyticswebKey == IntPtr.Zero)
                    id_getGoogleanalyticswebKey = JNIEnv.GetMethodID(class_ref, "getGoogleanalyticswebKey", "()Ljava/lang/String;");
                try
                {
                    // Subclasses call nonvirtually on ThresholdClass so their override can reach
                    // the Java implementation through base.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getGoogleanalyticswebKey), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getGoogleanalyticswebKey", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setGoogleanalyticswebKey", "(Ljava/lang/String;)V", "GetSetGoogleanalyticswebKey_Ljava_lang_String_Handler")]
            set
            {
                if (id_setGoogleanalyticswebKey_Ljava_lang_String_ == IntPtr.Zero)
                    id_setGoogleanalyticswebKey_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setGoogleanalyticswebKey", "(Ljava/lang/String;)V");
                // New local reference for the argument.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setGoogleanalyticswebKey_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setGoogleanalyticswebKey", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Deleted after the call on every path.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Builds the getGoogleplayurl callback delegate once.
        /// </summary>
        private static Delegate GetGetGoogleplayurlHandler()
        {
            if (cb_getGoogleplayurl == null)
                cb_getGoogleplayurl = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetGoogleplayurl);
            return cb_getGoogleplayurl;
        }

        /// <summary>
        /// Handles getGoogleplayurl from Java on an overriding subclass and returns the managed
        /// text as a new Java string.
        /// </summary>
        private static IntPtr n_GetGoogleplayurl(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Googleplayurl);
        }

        private static Delegate GetSetGoogleplayurl_Ljava_lang_String_Handler()
        {
            if (cb_setGoogleplayurl_Ljava_lang_String_ == null)
                cb_setGoogleplayurl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetGoogleplayurl_Ljava_lang_String_);
            return cb_setGoogleplayurl_Ljava_lang_String_;
        }

        /// <summary>
        /// Handles setGoogleplayurl from Java: copies the argument without releasing it and calls
        /// the virtual setter.
        /// </summary>
        private static void n_SetGoogleplayurl_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Googleplayurl = p0;
        }

        /// <summary>
        /// String property; no managed-side storage in these accessors.
        /// </summary>
        public virtual string Googleplayurl
        {
            [Register("getGoogleplayurl", "()Ljava/lang/String;", "GetGetGoogleplayurlHandler")]
            get
            {
                if (id_getGoogleplayurl == IntPtr.Zero)
                    id_getGoogleplayurl = JNIEnv.GetMethodID(class_ref, "getGoogleplayurl", "()Ljava/lang/String;");
                try
                {
                    // Virtual call for the exact type, nonvirtual for subclasses, to avoid
                    // recursion through overrides.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getGoogleplayurl), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getGoogleplayurl", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setGoogleplayurl", "(Ljava/lang/String;)V", "GetSetGoogleplayurl_Ljava_lang_String_Handler")]
            set
            {
                if (id_setGoogleplayurl_Ljava_lang_String_ == IntPtr.Zero)
                    id_setGoogleplayurl_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setGoogleplayurl", "(Ljava/lang/String;)V");
                // Converts the value before the try so cleanup always has a valid reference.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setGoogleplayurl_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setGoogleplayurl", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Cleanup of the temporary argument string.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Delegate factory for getGroupon, created on first request.
        /// </summary>
        private static Delegate GetGetGrouponHandler()
        {
            if (cb_getGroupon == null)
                cb_getGroupon = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetGroupon);
            return cb_getGroupon;
        }

        /// <summary>
        /// Java-side getGroupon on a managed subclass: the virtual getter's value returns as a
        /// fresh Java string.
        /// </summary>
        private static IntPtr n_GetGroupon(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Groupon);
        }

        private static Delegate GetSetGroupon_Ljava_lang_String_Handler()
        {
            if (cb_setGroupon_Ljava_lang_String_ == null)
                cb_setGroupon_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetGroupon_Ljava_lang_String_);
            return cb_setGroupon_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-side setGroupon on a managed subclass: the argument is copied and assigned.
        /// </summary>
        private static void n_SetGroupon_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Groupon = p0;
        }

        /// <summary>
        /// String property backed by getGroupon and setGroupon; a separate boxed Boolean property,
        /// Grouponon, follows.
        /// </summary>
        public virtual string Groupon
        {
            [Register("getGroupon", "()Ljava/lang/String;", "GetGetGrouponHandler")]
            get
            {
                if (id_getGroupon == IntPtr.Zero)
                    id_getGroupon = JNIEnv.GetMethodID(class_ref, "getGroupon", "()Ljava/lang/String;");
                try
                {
                    // Returned reference released by GetString after copying.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getGroupon), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getGroupon", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setGroupon", "(Ljava/lang/String;)V", "GetSetGroupon_Ljava_lang_String_Handler")]
            set
            {
                if (id_setGroupon_Ljava_lang_String_ == IntPtr.Zero)
                    id_setGroupon_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setGroupon", "(Ljava/lang/String;)V");
                // Temporary Java string for the single argument.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setGroupon_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setGroupon", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Freed whether or not the Java call throws.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Cached delegate factory for getGrouponon.
        /// </summary>
        private static Delegate GetGetGroupononHandler()
        {
            if (cb_getGrouponon == null)
                cb_getGrouponon = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetGrouponon);
            return cb_getGrouponon;
        }

        /// <summary>
        /// Returns the overridable managed Boolean to Java as a local reference.
        /// </summary>
        private static IntPtr n_GetGrouponon(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Grouponon);
        }

        private static Delegate GetSetGrouponon_Ljava_lang_Boolean_Handler()
        {
            if (cb_setGrouponon_Ljava_lang_Boolean_ == null)
                cb_setGrouponon_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetGrouponon_Ljava_lang_Boolean_);
            return cb_setGrouponon_Ljava_lang_Boolean_;
        }

        /// <summary>
        /// Wraps Java's Boolean argument without owning it, then calls the virtual setter.
        /// </summary>
        private static void n_SetGrouponon_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Grouponon = p0;
        }

        /// <summary>
        /// Boxed Boolean property, null-capable.
        /// </summary>
        public virtual global::Java.Lang.Boolean Grouponon
        {
            [Register("getGrouponon", "()Ljava/lang/Boolean;", "GetGetGroupononHandler")]
            get
            {
                if (id_getGrouponon == IntPtr.Zero)
                    id_getGrouponon = JNIEnv.GetMethodID(class_ref, "getGrouponon", "()Ljava/lang/Boolean;");
                try
                {
                    // GetObject takes ownership of the returned local reference.
                    if (GetType() == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallObjectMethod(Handle, id_getGrouponon), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getGrouponon", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setGrouponon", "(Ljava/lang/Boolean;)V", "GetSetGrouponon_Ljava_lang_Boolean_Handler")]
            set
            {
                if (id_setGrouponon_Ljava_lang_Boolean_ == IntPtr.Zero)
                    id_setGrouponon_Ljava_lang_Boolean_ = JNIEnv.GetMethodID(class_ref, "setGrouponon", "(Ljava/lang/Boolean;)V");
                try
                {
                    JValue[] __args = new JValue[1];
                    // Argument is the existing handle of the value; no temporary reference is
                    // created.
                    __args[0] = new JValue(value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setGrouponon_Ljava_lang_Boolean_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setGrouponon", "(Ljava/lang/Boolean;)V"), __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Lazily built delegate for getItunesurl, reused after the first call.
        /// </summary>
        private static Delegate GetGetItunesurlHandler()
        {
            if (cb_getItunesurl == null)
                cb_getItunesurl = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetItunesurl);
            return cb_getItunesurl;
        }

        /// <summary>
        /// For an overriding subclass, Java's getItunesurl call is answered from the virtual C#
        /// getter as a new Java string.
        /// </summary>
        private static IntPtr n_GetItunesurl(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Itunesurl);
        }

        private static Delegate GetSetItunesurl_Ljava_lang_String_Handler()
        {
            if (cb_setItunesurl_Ljava_lang_String_ == null)
                cb_setItunesurl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetItunesurl_Ljava_lang_String_);
            return cb_setItunesurl_Ljava_lang_String_;
        }

        /// <summary>
        /// For an overriding subclass, Java's setItunesurl call is copied into managed text and
        /// assigned.
        /// </summary>
        private static void n_SetItunesurl_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Itunesurl = p0;
        }

        /// <summary>
        /// String property accessed through one JNI call per read or write.
        /// </summary>
        public virtual string Itunesurl
        {
            [Register("getItunesurl", "()Ljava/lang/String;", "GetGetItunesurlHandler")]
            get
            {
                if (id_getItunesurl == IntPtr.Zero)
                    id_getItunesurl = JNIEnv.GetMethodID(class_ref, "getItunesurl", "()Ljava/lang/String;");
                try
                {
                    // Exact type: cached ID, virtual call. Subclass: ID from ThresholdClass,
                    // nonvirtual call.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getItunesurl), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getItunesurl", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setItunesurl", "(Ljava/lang/String;)V", "GetSetItunesurl_Ljava_lang_String_Handler")]
            set
            {
                if (id_setItunesurl_Ljava_lang_String_ == IntPtr.Zero)
                    id_setItunesurl_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setItunesurl", "(Ljava/lang/String;)V");
                // The value becomes a Java local reference before the try.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setItunesurl_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setItunesurl", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // That reference is released here on every exit path.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Delegate factory for getKontagentKey, cached in a static field.
        /// </summary>
        private static Delegate GetGetKontagentKeyHandler()
        {
            if (cb_getKontagentKey == null)
                cb_getKontagentKey = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetKontagentKey);
            return cb_getKontagentKey;
        }

        /// <summary>
        /// Answers Java's getKontagentKey on a subclass with a new Java string built from the
        /// managed getter.
        /// </summary>
        private static IntPtr n_GetKontagentKey(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.KontagentKey);
        }

        private static Delegate GetSetKontagentKey_Ljava_lang_String_Handler()
        {
            if (cb_setKontagentKey_Ljava_lang_String_ == null)
                cb_setKontagentKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetKontagentKey_Ljava_lang_String_);
            return cb_setKontagentKey_Ljava_lang_String_;
        }

        /// <summary>
        /// Applies Java's setKontagentKey argument through the virtual setter after copying it.
        /// </summary>
        private static void n_SetKontagentKey_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.KontagentKey = p0;
        }

        /// <summary>
        /// String property mapped to its Java accessor pair.
        /// </summary>
        public virtual string KontagentKey
        {
            [Register("getKontagentKey", "()Ljava/lang/String;", "GetGetKontagentKeyHandler")]
            get
            {
                if (id_getKontagentKey == IntPtr.Zero)
                    id_getKontagentKey = JNIEnv.GetMethodID(class_ref, "getKontagentKey", "()Ljava/lang/String;");
                try
                {
                    // The local reference returned by Java is freed by GetString.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getKontagentKey), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getKontagentKey", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setKontagentKey", "(Ljava/lang/String;)V", "GetSetKontagentKey_Ljava_lang_String_Handler")]
            set
            {
                if (id_setKontagentKey_Ljava_lang_String_ == IntPtr.Zero)
                    id_setKontagentKey_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setKontagentKey", "(Ljava/lang/String;)V");
                // Temporary Java string, owned here.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setKontagentKey_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setKontagentKey", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Released after the call, including when Java throws.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Builds the getKontagenton callback delegate once.
        /// </summary>
        private static Delegate GetGetKontagentonHandler()
        {
            if (cb_getKontagenton == null)
                cb_getKontagenton = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetKontagenton);
            return cb_getKontagenton;
        }

        /// <summary>
        /// Returns the managed Boolean to Java as a local reference for a subclass override.
        /// </summary>
        private static IntPtr n_GetKontagenton(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Kontagenton);
        }

        private static Delegate GetSetKontagenton_Ljava_lang_Boolean_Handler()
        {
            if (cb_setKontagenton_Ljava_lang_Boolean_ == null)
                cb_setKontagenton_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetKontagenton_Ljava_lang_Boolean_);
            return cb_setKontagenton_Ljava_lang_Boolean_;
        }

        /// <summary>
        /// Wraps the borrowed Java Boolean and hands it to the setter.
        /// </summary>
        private static void n_SetKontagenton_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Kontagenton = p0;
        }

        /// <summary>
        /// Boxed Boolean property; may be null.
        /// </summary>
        public virtual global::Java.Lang.Boolean Kontagenton
        {
            [Register("getKontagenton", "()Ljava/lang/Boolean;", "GetGetKontagentonHandler")]
            get
            {
                if (id_getKontagenton == IntPtr.Zero)
                    id_getKontagenton = JNIEnv.GetMethodID(class_ref, "getKontagenton", "()Ljava/lang/Boolean;");
                try
                {
                    // Virtual or nonvirtual dispatch chosen by comparing GetType() with
                    // ThresholdType.
                    if (GetType() == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallObjectMethod(Handle, id_getKontagenton), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getKontagenton", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setKontagenton", "(Ljava/lang/Boolean;)V", "GetSetKontagenton_Ljava_lang_Boolean_Handler")]
            set
            {
                if (id_setKontagenton_Ljava_lang_Boolean_ == IntPtr.Zero)
                    id_setKontagenton_Ljava_lang_Boolean_ = JNIEnv.GetMethodID(class_ref, "setKontagenton", "(Ljava/lang/Boolean;)V");
                try
                {
                    JValue[] __args = new JValue[1];
                    // No new reference: the Boolean's handle is passed as is.
                    __args[0] = new JValue(value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setKontagenton_Ljava_lang_Boolean_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setKontagenton", "(Ljava/lang/Boolean;)V"), __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Delegate factory for getLivefyreDomain, built on first request.
        /// </summary>
        private static Delegate GetGetLivefyreDomainHandler()
        {
            if (cb_getLivefyreDomain == null)
                cb_getLivefyreDomain = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetLivefyreDomain);
            return cb_getLivefyreDomain;
        }

        /// <summary>
        /// Java calls this for subclasses overriding getLivefyreDomain; the result is a new Java
        /// string.
        /// </summary>
        private static IntPtr n_GetLivefyreDomain(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.LivefyreDomain);
        }

        private static Delegate GetSetLivefyreDomain_Ljava_lang_String_Handler()
        {
            if (cb_setLivefyreDomain_Ljava_lang_String_ == null)
                cb_setLivefyreDomain_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetLivefyreDomain_Ljava_lang_String_);
            return cb_setLivefyreDomain_Ljava_lang_String_;
        }

        /// <summary>
        /// Java calls this for setLivefyreDomain; the borrowed string is copied and assigned
        /// through the property.
        /// </summary>
        private static void n_SetLivefyreDomain_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.LivefyreDomain = p0;
        }

        /// <summary>
        /// String property; Java holds the value.
        /// </summary>
        public virtual string LivefyreDomain
        {
            [Register("getLivefyreDomain", "()Ljava/lang/String;", "GetGetLivefyreDomainHandler")]
            get
            {
                if (id_getLivefyreDomain == IntPtr.Zero)
                    id_getLivefyreDomain = JNIEnv.GetMethodID(class_ref, "getLivefyreDomain", "()Ljava/lang/String;");
                try
                {
                    // Subclasses call the Java getter nonvirtually so a base call from their
                    // override does not loop.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getLivefyreDomain), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getLivefyreDomain", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setLivefyreDomain", "(Ljava/lang/String;)V", "GetSetLivefyreDomain_Ljava_lang_String_Handler")]
            set
            {
                if (id_setLivefyreDomain_Ljava_lang_String_ == IntPtr.Zero)
                    id_setLivefyreDomain_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setLivefyreDomain", "(Ljava/lang/String;)V");
                // Java string created for the argument.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setLivefyreDomain_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setLivefyreDomain", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Deleted in finally to keep the local reference table from growing.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Cached delegate factory for getLivefyreSecretkey.
        /// </summary>
        private static Delegate GetGetLivefyreSecretkeyHandler()
        {
            if (cb_getLivefyreSecretkey == null)
                cb_getLivefyreSecretkey = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetLivefyreSecretkey);
            return cb_getLivefyreSecretkey;
        }

        /// <summary>
        /// Bridges getLivefyreSecretkey from Java to the virtual getter and returns a fresh Java
        /// string.
        /// </summary>
        private static IntPtr n_GetLivefyreSecretkey(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.LivefyreSecretkey);
        }

        private static Delegate GetSetLivefyreSecretkey_Ljava_lang_String_Handler()
        {
            if (cb_setLivefyreSecretkey_Ljava_lang_String_ == null)
                cb_setLivefyreSecretkey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetLivefyreSecretkey_Ljava_lang_String_);
            return cb_setLivefyreSecretkey_Ljava_lang_String_;
        }

        /// <summary>
        /// Bridges setLivefyreSecretkey from Java to the virtual setter, copying the argument
        /// first.
        /// </summary>
        private static void n_SetLivefyreSecretkey_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.LivefyreSecretkey = p0;
        }

        /// <summary>
        /// String property whose Java names are fixed by the Register attributes.
        /// </summary>
        public virtual string LivefyreSecretkey
        {
            [Register("getLivefyreSecretkey", "()Ljava/lang/String;", "GetGetLivefyreSecretkeyHandler")]
            get
            {
                if (id_getLivefyreSecretkey == IntPtr.Zero)
                    id_getLivefyreSecretkey = JNIEnv.GetMethodID(class_ref, "getLivefyreSecretkey", "()Ljava/lang/String;");
                try
                {
                    // GetString with TransferLocalRef frees the returned reference after copying.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getLivefyreSecretkey), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getLivefyreSecretkey", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setLivefyreSecretkey", "(Ljava/lang/String;)V", "GetSetLivefyreSecretkey_Ljava_lang_String_Handler")]
            set
            {
                if (id_setLivefyreSecretkey_Ljava_lang_String_ == IntPtr.Zero)
                    id_setLivefyreSecretkey_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setLivefyreSecretkey", "(Ljava/lang/String;)V");
                // New local reference for the argument value.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setLivefyreSecretkey_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setLivefyreSecretkey", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Freed on all paths.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Lazily creates and caches the getLivefyreon callback delegate.
        /// </summary>
        private static Delegate GetGetLivefyreonHandler()
        {
            if (cb_getLivefyreon == null)
                cb_getLivefyreon = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetLivefyreon);
            return cb_getLivefyreon;
        }

        /// <summary>
        /// Hands the managed Boolean back to Java as a local reference.
        /// </summary>
        private static IntPtr n_GetLivefyreon(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Livefyreon);
        }

        private static Delegate GetSetLivefyreon_Ljava_lang_Boolean_Handler()
        {
            if (cb_setLivefyreon_Ljava_lang_Boolean_ == null)
                cb_setLivefyreon_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetLivefyreon_Ljava_lang_Boolean_);
            return cb_setLivefyreon_Ljava_lang_Boolean_;
        }

        /// <summary>
        /// Wraps the Java Boolean argument with DoNotTransfer and assigns it.
        /// </summary>
        private static void n_SetLivefyreon_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Livefyreon = p0;
        }

        /// <summary>
        /// Boxed Boolean property that accepts null.
        /// </summary>
        public virtual global::Java.Lang.Boolean Livefyreon
        {
            [Register("getLivefyreon", "()Ljava/lang/Boolean;", "GetGetLivefyreonHandler")]
            get
            {
                if (id_getLivefyreon == IntPtr.Zero)
                    id_getLivefyreon = JNIEnv.GetMethodID(class_ref, "getLivefyreon", "()Ljava/lang/Boolean;");
                try
                {
                    // Exact type uses the cached ID; subclasses resolve on ThresholdClass and call
                    // nonvirtually.
                    if (GetType() == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallObjectMethod(Handle, id_getLivefyreon), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getLivefyreon", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setLivefyreon", "(Ljava/lang/Boolean;)V", "GetSetLivefyreon_Ljava_lang_Boolean_Handler")]
            set
            {
                if (id_setLivefyreon_Ljava_lang_Boolean_ == IntPtr.Zero)
                    id_setLivefyreon_Ljava_lang_Boolean_ = JNIEnv.GetMethodID(class_ref, "setLivefyreon", "(Ljava/lang/Boolean;)V");
                try
                {
                    JValue[] __args = new JValue[1];
                    // The existing handle is passed; there is no temporary reference to release.
                    __args[0] = new JValue(value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setLivefyreon_Ljava_lang_Boolean_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setLivefyreon", "(Ljava/lang/Boolean;)V"), __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Delegate factory for getLivingsocial, created once.
        /// </summary>
        private static Delegate GetGetLivingsocialHandler()
        {
            if (cb_getLivingsocial == null)
                cb_getLivingsocial = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetLivingsocial);
            return cb_getLivingsocial;
        }

        /// <summary>
        /// On an overriding subclass, Java's getLivingsocial returns the virtual getter's value as
        /// a new Java string.
        /// </summary>
        private static IntPtr n_GetLivingsocial(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Livingsocial);
        }

        private static Delegate GetSetLivingsocial_Ljava_lang_String_Handler()
        {
            if (cb_setLivingsocial_Ljava_lang_String_ == null)
                cb_setLivingsocial_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetLivingsocial_Ljava_lang_String_);
            return cb_setLivingsocial_Ljava_lang_String_;
        }

        /// <summary>
        /// On an overriding subclass, Java's setLivingsocial argument is copied and assigned
        /// through the property.
        /// </summary>
        private static void n_SetLivingsocial_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Livingsocial = p0;
        }

        /// <summary>
        /// String property; Livingsocialon below is its separate boxed Boolean counterpart.
        /// </summary>
        public virtual string Livingsocial
        {
            [Register("getLivingsocial", "()Ljava/lang/String;", "GetGetLivingsocialHandler")]
            get
            {
                if (id_getLivingsocial == IntPtr.Zero)
                    id_getLivingsocial = JNIEnv.GetMethodID(class_ref, "getLivingsocial", "()Ljava/lang/String;");
                try
                {
                    // Virtual call for the exact class, nonvirtual for subclasses.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getLivingsocial), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getLivingsocial", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setLivingsocial", "(Ljava/lang/String;)V", "GetSetLivingsocial_Ljava_lang_String_Handler")]
            set
            {
                if (id_setLivingsocial_Ljava_lang_String_ == IntPtr.Zero)
                    id_setLivingsocial_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setLivingsocial", "(Ljava/lang/String;)V");
                // Temporary Java string for the argument.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setLivingsocial_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setLivingsocial", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Released after the call regardless of outcome.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Cached delegate factory for getLivingsocialon.
        /// </summary>
        private static Delegate GetGetLivingsocialonHandler()
        {
            if (cb_getLivingsocialon == null)
                cb_getLivingsocialon = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetLivingsocialon);
            return cb_getLivingsocialon;
        }

        /// <summary>
        /// Returns the managed getter's Boolean to Java as a local reference.
        /// </summary>
        private static IntPtr n_GetLivingsocialon(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Livingsocialon);
        }

        private static Delegate GetSetLivingsocialon_Ljava_lang_Boolean_Handler()
        {
            if (cb_setLivingsocialon_Ljava_lang_Boolean_ == null)
                cb_setLivingsocialon_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetLivingsocialon_Ljava_lang_Boolean_);
            return cb_setLivingsocialon_Ljava_lang_Boolean_;
        }

        /// <summary>
        /// Wraps the borrowed Java Boolean argument and assigns it through the virtual setter.
        /// </summary>
        private static void n_SetLivingsocialon_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Livingsocialon = p0;
        }

        /// <summary>
        /// Boxed Boolean property, null-capable.
        /// </summary>
        public virtual global::Java.Lang.Boolean Livingsocialon
        {
            [Register("getLivingsocialon", "()Ljava/lang/Boolean;", "GetGetLivingsocialonHandler")]
            get
            {
                if (id_getLivingsocialon == IntPtr.Zero)
                    id_getLivingsocialon = JNIEnv.GetMethodID(class_ref, "getLivingsocialon", "()Ljava/lang/Boolean;");
                try
                {
                    // TransferLocalRef gives the returned reference to the new wrapper.
                    if (GetType() == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallObjectMethod(Handle, id_getLivingsocialon), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getLivingsocialon", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setLivingsocialon", "(Ljava/lang/Boolean;)V", "GetSetLivingsocialon_Ljava_lang_Boolean_Handler")]
            set
            {
                if (id_setLivingsocialon_Ljava_lang_Boolean_ == IntPtr.Zero)
                    id_setLivingsocialon_Ljava_lang_Boolean_ = JNIEnv.GetMethodID(class_ref, "setLivingsocialon", "(Ljava/lang/Boolean;)V");
                try
                {
                    JValue[] __args = new JValue[1];
                    // Passes the value's own handle; no cleanup needed.
                    __args[0] = new JValue(value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setLivingsocialon_Ljava_lang_Boolean_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setLivingsocialon", "(Ljava/lang/Boolean;)V"), __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Builds the getLocalyticsKey callback delegate on first request.
        /// </summary>
        private static Delegate GetGetLocalyticsKeyHandler()
        {
            if (cb_getLocalyticsKey == null)
                cb_getLocalyticsKey = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetLocalyticsKey);
            return cb_getLocalyticsKey;
        }

        /// <summary>
        /// Answers Java's getLocalyticsKey for a subclass from the virtual getter, as a new Java
        /// string.
        /// </summary>
        private static IntPtr n_GetLocalyticsKey(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.LocalyticsKey);
        }

        private static Delegate GetSetLocalyticsKey_Ljava_lang_String_Handler()
        {
            if (cb_setLocalyticsKey_Ljava_lang_String_ == null)
                cb_setLocalyticsKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetLocalyticsKey_Ljava_lang_String_);
            return cb_setLocalyticsKey_Ljava_lang_String_;
        }

        /// <summary>
        /// Applies Java's setLocalyticsKey argument after copying it into managed text.
        /// </summary>
        private static void n_SetLocalyticsKey_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.LocalyticsKey = p0;
        }

        /// <summary>
        /// String property read and written through JNI.
        /// </summary>
        public virtual string LocalyticsKey
        {
            [Register("getLocalyticsKey", "()Ljava/lang/String;", "GetGetLocalyticsKeyHandler")]
            get
            {
                if (id_getLocalyticsKey == IntPtr.Zero)
                    id_getLocalyticsKey = JNIEnv.GetMethodID(class_ref, "getLocalyticsKey", "()Ljava/lang/String;");
                try
                {
                    // The returned local reference is consumed by GetString.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getLocalyticsKey), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getLocalyticsKey", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setLocalyticsKey", "(Ljava/lang/String;)V", "GetSetLocalyticsKey_Ljava_lang_String_Handler")]
            set
            {
                if (id_setLocalyticsKey_Ljava_lang_String_ == IntPtr.Zero)
                    id_setLocalyticsKey_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setLocalyticsKey", "(Ljava/lang/String;)V");
                // New Java string for the argument, owned by this setter.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setLocalyticsKey_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setLocalyticsKey", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Deleted in finally so it is released even on exceptions.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Delegate factory for getLocalyticson, cached after creation.
        /// </summary>
        private static Delegate GetGetLocalyticsonHandler()
        {
            if (cb_getLocalyticson == null)
                cb_getLocalyticson = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetLocalyticson);
            return cb_getLocalyticson;
        }

        /// <summary>
        /// Returns the managed Boolean to Java for a subclass override of getLocalyticson.
        /// </summary>
        private static IntPtr n_GetLocalyticson(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Localyticson);
        }

        private static Delegate GetSetLocalyticson_Ljava_lang_Boolean_Handler()
        {
            if (cb_setLocalyticson_Ljava_lang_Boolean_ == null)
                cb_setLocalyticson_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetLocalyticson_Ljava_lang_Boolean_);
            return cb_setLocalyticson_Ljava_lang_Boolean_;
        }

        /// <summary>
        /// Wraps the incoming Java Boolean without owning it and passes it on.
        /// </summary>
        private static void n_SetLocalyticson_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Localyticson = p0;
        }

        /// <summary>
        /// Boxed Boolean property; may be null.
        /// </summary>
        public virtual global::Java.Lang.Boolean Localyticson
        {
            [Register("getLocalyticson", "()Ljava/lang/Boolean;", "GetGetLocalyticsonHandler")]
            get
            {
                if (id_getLocalyticson == IntPtr.Zero)
                    id_getLocalyticson = JNIEnv.GetMethodID(class_ref, "getLocalyticson", "()Ljava/lang/Boolean;");
                try
                {
                    // Exact type: virtual call with the cached ID. Subclass: nonvirtual call so
                    // the Java body runs.
                    if (GetType() == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallObjectMethod(Handle, id_getLocalyticson), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getLocalyticson", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setLocalyticson", "(Ljava/lang/Boolean;)V", "GetSetLocalyticson_Ljava_lang_Boolean_Handler")]
            set
            {
                if (id_setLocalyticson_Ljava_lang_Boolean_ == IntPtr.Zero)
                    id_setLocalyticson_Ljava_lang_Boolean_ = JNIEnv.GetMethodID(class_ref, "setLocalyticson", "(Ljava/lang/Boolean;)V");
                try
                {
                    JValue[] __args = new JValue[1];
                    // Uses the existing handle of the value; nothing is allocated.
                    __args[0] = new JValue(value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setLocalyticson_Ljava_lang_Boolean_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setLocalyticson", "(Ljava/lang/Boolean;)V"), __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Builds and caches the getOmnitureon callback delegate.
        /// </summary>
        private static Delegate GetGetOmnitureonHandler()
        {
            if (cb_getOmnitureon == null)
                cb_getOmnitureon = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetOmnitureon);
            return cb_getOmnitureon;
        }

        /// <summary>
        /// Hands the overridable managed Boolean back to Java as a local reference.
        /// </summary>
        private static IntPtr n_GetOmnitureon(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Omnitureon);
        }

        private static Delegate GetSetOmnitureon_Ljava_lang_Boolean_Handler()
        {
            if (cb_setOmnitureon_Ljava_lang_Boolean_ == null)
                cb_setOmnitureon_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetOmnitureon_Ljava_lang_Boolean_);
            return cb_setOmnitureon_Ljava_lang_Boolean_;
        }

        /// <summary>
        /// Wraps Java's Boolean argument with DoNotTransfer and calls the setter.
        /// </summary>
        private static void n_SetOmnitureon_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Omnitureon = p0;
        }

        /// <summary>
        /// Boxed Boolean property; no string companion property is bound for it in this class.
        /// </summary>
        public virtual global::Java.Lang.Boolean Omnitureon
        {
            [Register("getOmnitureon", "()Ljava/lang/Boolean;", "GetGetOmnitureonHandler")]
            get
            {
                if (id_getOmnitureon == IntPtr.Zero)
                    id_getOmnitureon = JNIEnv.GetMethodID(class_ref, "getOmnitureon", "()Ljava/lang/Boolean;");
                try
                {
                    // The returned local reference is owned by the GetObject wrapper.
                    if (GetType() == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallObjectMethod(Handle, id_getOmnitureon), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getOmnitureon", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setOmnitureon", "(Ljava/lang/Boolean;)V", "GetSetOmnitureon_Ljava_lang_Boolean_Handler")]
            set
            {
                if (id_setOmnitureon_Ljava_lang_Boolean_ == IntPtr.Zero)
                    id_setOmnitureon_Ljava_lang_Boolean_ = JNIEnv.GetMethodID(class_ref, "setOmnitureon", "(Ljava/lang/Boolean;)V");
                try
                {
                    JValue[] __args = new JValue[1];
                    // The Boolean's handle goes straight into the argument slot, so the finally
                    // block has nothing to release.
                    __args[0] = new JValue(value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setOmnitureon_Ljava_lang_Boolean_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setOmnitureon", "(Ljava/lang/Boolean;)V"), __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Delegate factory for getOoyalaon, created once.
        /// </summary>
        private static Delegate GetGetOoyalaonHandler()
        {
            if (cb_getOoyalaon == null)
                cb_getOoyalaon = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetOoyalaon);
            return cb_getOoyalaon;
        }

        /// <summary>
        /// Returns the managed Boolean to Java as a local reference when a subclass overrides
        /// getOoyalaon.
        /// </summary>
        private static IntPtr n_GetOoyalaon(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Ooyalaon);
        }

        private static Delegate GetSetOoyalaon_Ljava_lang_Boolean_Handler()
        {
            if (cb_setOoyalaon_Ljava_lang_Boolean_ == null)
                cb_setOoyalaon_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetOoyalaon_Ljava_lang_Boolean_);
            return cb_setOoyalaon_Ljava_lang_Boolean_;
        }

        /// <summary>
        /// Wraps the borrowed Java Boolean and assigns it through the virtual property.
        /// </summary>
        private static void n_SetOoyalaon_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Ooyalaon = p0;
        }

        /// <summary>
        /// Boxed Boolean property, null-capable.
        /// </summary>
        public virtual global::Java.Lang.Boolean Ooyalaon
        {
            [Register("getOoyalaon", "()Ljava/lang/Boolean;", "GetGetOoyalaonHandler")]
            get
            {
                if (id_getOoyalaon == IntPtr.Zero)
                    id_getOoyalaon = JNIEnv.GetMethodID(class_ref, "getOoyalaon", "()Ljava/lang/Boolean;");
                try
                {
                    // Virtual or nonvirtual dispatch, chosen by the runtime type as in every
                    // accessor here.
                    if (GetType() == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallObjectMethod(Handle, id_getOoyalaon), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getOoyalaon", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setOoyalaon", "(Ljava/lang/Boolean;)V", "GetSetOoyalaon_Ljava_lang_Boolean_Handler")]
            set
            {
                if (id_setOoyalaon_Ljava_lang_Boolean_ == IntPtr.Zero)
                    id_setOoyalaon_Ljava_lang_Boolean_ = JNIEnv.GetMethodID(class_ref, "setOoyalaon", "(Ljava/lang/Boolean;)V");
                try
                {
                    JValue[] __args = new JValue[1];
                    // Existing handle passed; no temporary reference.
                    __args[0] = new JValue(value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setOoyalaon_Ljava_lang_Boolean_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setOoyalaon", "(Ljava/lang/Boolean;)V"), __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached delegate factory for getOoyalapublishercode.
        /// </summary>
        private static Delegate GetGetOoyalapublishercodeHandler()
        {
            if (cb_getOoyalapublishercode == null)
                cb_getOoyalapublishercode = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetOoyalapublishercode);
            return cb_getOoyalapublishercode;
        }

        /// <summary>
        /// Java-side getOoyalapublishercode on a subclass: the virtual getter's value returns as a
        /// new Java string.
        /// </summary>
        private static IntPtr n_GetOoyalapublishercode(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Ooyalapublishercode);
        }

        private static Delegate GetSetOoyalapublishercode_Ljava_lang_String_Handler()
        {
            if (cb_setOoyalapublishercode_Ljava_lang_String_ == null)
                cb_setOoyalapublishercode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetOoyalapublishercode_Ljava_lang_String_);
            return cb_setOoyalapublishercode_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-side setOoyalapublishercode on a subclass: the argument is copied, then assigned.
        /// </summary>
        private static void n_SetOoyalapublishercode_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Ooyalapublishercode = p0;
        }

        /// <summary>
        /// String property mapped to its Java getter and setter.
        /// </summary>
        public virtual string Ooyalapublishercode
        {
            [Register("getOoyalapublishercode", "()Ljava/lang/String;", "GetGetOoyalapublishercodeHandler")]
            get
            {
                if (id_getOoyalapublishercode == IntPtr.Zero)
                    id_getOoyalapublishercode = JNIEnv.GetMethodID(class_ref, "getOoyalapublishercode", "()Ljava/lang/String;");
                try
                {
                    // GetString consumes the returned reference via TransferLocalRef.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getOoyalapublishercode), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getOoyalapublishercode", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setOoyalapublishercode", "(Ljava/lang/String;)V", "GetSetOoyalapublishercode_Ljava_lang_String_Handler")]
            set
            {
                if (id_setOoyalapublishercode_Ljava_lang_String_ == IntPtr.Zero)
                    id_setOoyalapublishercode_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setOoyalapublishercode", "(Ljava/lang/String;)V");
                // Temporary Java string for the call.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setOoyalapublishercode_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setOoyalapublishercode", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Released on every exit from the setter.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Builds the getPaywallpluson callback delegate once.
        /// </summary>
        private static Delegate GetGetPaywallplusonHandler()
        {
            if (cb_getPaywallpluson == null)
                cb_getPaywallpluson = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetPaywallpluson);
            return cb_getPaywallpluson;
        }

        /// <summary>
        /// Returns the managed Boolean to Java as a local reference.
        /// </summary>
        private static IntPtr n_GetPaywallpluson(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Paywallpluson);
        }

        private static Delegate GetSetPaywallpluson_Ljava_lang_Boolean_Handler()
        {
            if (cb_setPaywallpluson_Ljava_lang_Boolean_ == null)
                cb_setPaywallpluson_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetPaywallpluson_Ljava_lang_Boolean_);
            return cb_setPaywallpluson_Ljava_lang_Boolean_;
        }

        /// <summary>
        /// Wraps Java's Boolean argument without owning it and hands it to the setter.
        /// </summary>
        private static void n_SetPaywallpluson_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Paywallpluson = p0;
        }

        /// <summary>
        /// Boxed Boolean property; the three PaywallpluszoneAndroid, Ios and Web string properties
        /// follow it.
        /// </summary>
        public virtual global::Java.Lang.Boolean Paywallpluson
        {
            [Register("getPaywallpluson", "()Ljava/lang/Boolean;", "GetGetPaywallplusonHandler")]
            get
            {
                if (id_getPaywallpluson == IntPtr.Zero)
                    id_getPaywallpluson = JNIEnv.GetMethodID(class_ref, "getPaywallpluson", "()Ljava/lang/Boolean;");
                try
                {
                    // Exact type uses a virtual call; subclasses call nonvirtually on
                    // ThresholdClass.
                    if (GetType() == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallObjectMethod(Handle, id_getPaywallpluson), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getPaywallpluson", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setPaywallpluson", "(Ljava/lang/Boolean;)V", "GetSetPaywallpluson_Ljava_lang_Boolean_Handler")]
            set
            {
                if (id_setPaywallpluson_Ljava_lang_Boolean_ == IntPtr.Zero)
                    id_setPaywallpluson_Ljava_lang_Boolean_ = JNIEnv.GetMethodID(class_ref, "setPaywallpluson", "(Ljava/lang/Boolean;)V");
                try
                {
                    JValue[] __args = new JValue[1];
                    // Passes the existing handle, so no reference needs deleting.
                    __args[0] = new JValue(value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setPaywallpluson_Ljava_lang_Boolean_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setPaywallpluson", "(Ljava/lang/Boolean;)V"), __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Delegate factory for getPaywallpluszoneAndroid, cached after first use.
        /// </summary>
        private static Delegate GetGetPaywallpluszoneAndroidHandler()
        {
            if (cb_getPaywallpluszoneAndroid == null)
                cb_getPaywallpluszoneAndroid = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetPaywallpluszoneAndroid);
            return cb_getPaywallpluszoneAndroid;
        }

        /// <summary>
        /// For an overriding subclass, answers Java with a new Java string made from the virtual
        /// getter.
        /// </summary>
        private static IntPtr n_GetPaywallpluszoneAndroid(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.PaywallpluszoneAndroid);
        }

        private static Delegate GetSetPaywallpluszoneAndroid_Ljava_lang_String_Handler()
        {
            if (cb_setPaywallpluszoneAndroid_Ljava_lang_String_ == null)
                cb_setPaywallpluszoneAndroid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetPaywallpluszoneAndroid_Ljava_lang_String_);
            return cb_setPaywallpluszoneAndroid_Ljava_lang_String_;
        }

        /// <summary>
        /// For an overriding subclass, copies Java's argument and assigns it through the property.
        /// </summary>
        private static void n_SetPaywallpluszoneAndroid_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.PaywallpluszoneAndroid = p0;
        }

        /// <summary>
        /// String property accessed through JNI on every read and write.
        /// </summary>
        public virtual string PaywallpluszoneAndroid
        {
            [Register("getPaywallpluszoneAndroid", "()Ljava/lang/String;", "GetGetPaywallpluszoneAndroidHandler")]
            get
            {
                if (id_getPaywallpluszoneAndroid == IntPtr.Zero)
                    id_getPaywallpluszoneAndroid = JNIEnv.GetMethodID(class_ref, "getPaywallpluszoneAndroid", "()Ljava/lang/String;");
                try
                {
                    // The returned local reference is freed by GetString after conversion.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getPaywallpluszoneAndroid), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getPaywallpluszoneAndroid", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setPaywallpluszoneAndroid", "(Ljava/lang/String;)V", "GetSetPaywallpluszoneAndroid_Ljava_lang_String_Handler")]
            set
            {
                if (id_setPaywallpluszoneAndroid_Ljava_lang_String_ == IntPtr.Zero)
                    id_setPaywallpluszoneAndroid_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setPaywallpluszoneAndroid", "(Ljava/lang/String;)V");
                // New Java string created for the argument.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setPaywallpluszoneAndroid_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setPaywallpluszoneAndroid", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Deleted after the call, also when Java throws.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Lazily built delegate for getPaywallpluszoneIos.
        /// </summary>
        private static Delegate GetGetPaywallpluszoneIosHandler()
        {
            if (cb_getPaywallpluszoneIos == null)
                cb_getPaywallpluszoneIos = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetPaywallpluszoneIos);
            return cb_getPaywallpluszoneIos;
        }

        /// <summary>
        /// Bridges Java's getPaywallpluszoneIos to the managed getter and returns a fresh Java
        /// string.
        /// </summary>
        private static IntPtr n_GetPaywallpluszoneIos(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.PaywallpluszoneIos);
        }

        private static Delegate GetSetPaywallpluszoneIos_Ljava_lang_String_Handler()
        {
            if (cb_setPaywallpluszoneIos_Ljava_lang_String_ == null)
                cb_setPaywallpluszoneIos_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetPaywallpluszoneIos_Ljava_lang_String_);
            return cb_setPaywallpluszoneIos_Ljava_lang_String_;
        }

        /// <summary>
        /// Bridges Java's setPaywallpluszoneIos to the managed setter; the argument reference stays
        /// with Java.
        /// </summary>
        private static void n_SetPaywallpluszoneIos_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.PaywallpluszoneIos = p0;
        }

        /// <summary>
        /// String property, mapped by its Register attributes.
        /// </summary>
        public virtual string PaywallpluszoneIos
        {
            [Register("getPaywallpluszoneIos", "()Ljava/lang/String;", "GetGetPaywallpluszoneIosHandler")]
            get
            {
                if (id_getPaywallpluszoneIos == IntPtr.Zero)
                    id_getPaywallpluszoneIos = JNIEnv.GetMethodID(class_ref, "getPaywallpluszoneIos", "()Ljava/lang/String;");
                try
                {
                    // Subclasses reach the Java getter through a nonvirtual call, avoiding
                    // recursion into their override.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getPaywallpluszoneIos), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getPaywallpluszoneIos", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setPaywallpluszoneIos", "(Ljava/lang/String;)V", "GetSetPaywallpluszoneIos_Ljava_lang_String_Handler")]
            set
            {
                if (id_setPaywallpluszoneIos_Ljava_lang_String_ == IntPtr.Zero)
                    id_setPaywallpluszoneIos_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setPaywallpluszoneIos", "(Ljava/lang/String;)V");
                // Temporary local reference holding the argument.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setPaywallpluszoneIos_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setPaywallpluszoneIos", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Always freed before the setter returns or rethrows.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Delegate factory for getPaywallpluszoneWeb, created once.
        /// </summary>
        private static Delegate GetGetPaywallpluszoneWebHandler()
        {
            if (cb_getPaywallpluszoneWeb == null)
                cb_getPaywallpluszoneWeb = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetPaywallpluszoneWeb);
            return cb_getPaywallpluszoneWeb;
        }

        /// <summary>
        /// Answers Java's getPaywallpluszoneWeb on a subclass from the virtual C# getter as a new
        /// Java string.
        /// </summary>
        private static IntPtr n_GetPaywallpluszoneWeb(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.PaywallpluszoneWeb);
        }

        private static Delegate GetSetPaywallpluszoneWeb_Ljava_lang_String_Handler()
        {
            if (cb_setPaywallpluszoneWeb_Ljava_lang_String_ == null)
                cb_setPaywallpluszoneWeb_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetPaywallpluszoneWeb_Ljava_lang_String_);
            return cb_setPaywallpluszoneWeb_Ljava_lang_String_;
        }

        /// <summary>
        /// Applies Java's setPaywallpluszoneWeb argument through the virtual setter after copying
        /// it.
        /// </summary>
        private static void n_SetPaywallpluszoneWeb_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.PaywallpluszoneWeb = p0;
        }

        /// <summary>
        /// String property; each access is a single JNI call.
        /// </summary>
        public virtual string PaywallpluszoneWeb
        {
            [Register("getPaywallpluszoneWeb", "()Ljava/lang/String;", "GetGetPaywallpluszoneWebHandler")]
            get
            {
                if (id_getPaywallpluszoneWeb == IntPtr.Zero)
                    id_getPaywallpluszoneWeb = JNIEnv.GetMethodID(class_ref, "getPaywallpluszoneWeb", "()Ljava/lang/String;");
                try
                {
                    // Exact type: cached ID with a virtual call; subclass: ID looked up on
                    // ThresholdClass on each call.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getPaywallpluszoneWeb), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getPaywallpluszoneWeb", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setPaywallpluszoneWeb", "(Ljava/lang/String;)V", "GetSetPaywallpluszoneWeb_Ljava_lang_String_Handler")]
            set
            {
                if (id_setPaywallpluszoneWeb_Ljava_lang_String_ == IntPtr.Zero)
                    id_setPaywallpluszoneWeb_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setPaywallpluszoneWeb", "(Ljava/lang/String;)V");
                // The argument's Java string, created before the try.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setPaywallpluszoneWeb_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setPaywallpluszoneWeb", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Released in the finally block.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Builds the getPersonagraphandroid callback delegate on first request.
        /// </summary>
        private static Delegate GetGetPersonagraphandroidHandler()
        {
            if (cb_getPersonagraphandroid == null)
                cb_getPersonagraphandroid = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetPersonagraphandroid);
            return cb_getPersonagraphandroid;
        }

        /// <summary>
        /// Returns the managed value to Java as a new string when a subclass overrides
        /// getPersonagraphandroid.
        /// </summary>
        private static IntPtr n_GetPersonagraphandroid(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Personagraphandroid);
        }

        private static Delegate GetSetPersonagraphandroid_Ljava_lang_String_Handler()
        {
            if (cb_setPersonagraphandroid_Ljava_lang_String_ == null)
                cb_setPersonagraphandroid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetPersonagraphandroid_Ljava_lang_String_);
            return cb_setPersonagraphandroid_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies Java's setPersonagraphandroid argument into managed text and assigns it.
        /// </summary>
        private static void n_SetPersonagraphandroid_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Personagraphandroid = p0;
        }

        /// <summary>
        /// String property; Personagraphios and Personagraphweb below use the same pattern.
        /// </summary>
        public virtual string Personagraphandroid
        {
            [Register("getPersonagraphandroid", "()Ljava/lang/String;", "GetGetPersonagraphandroidHandler")]
            get
            {
                if (id_getPersonagraphandroid == IntPtr.Zero)
                    id_getPersonagraphandroid = JNIEnv.GetMethodID(class_ref, "getPersonagraphandroid", "()Ljava/lang/String;");
                try
                {
                    // The returned reference is released by GetString with TransferLocalRef.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getPersonagraphandroid), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getPersonagraphandroid", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setPersonagraphandroid", "(Ljava/lang/String;)V", "GetSetPersonagraphandroid_Ljava_lang_String_Handler")]
            set
            {
                if (id_setPersonagraphandroid_Ljava_lang_String_ == IntPtr.Zero)
                    id_setPersonagraphandroid_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setPersonagraphandroid", "(Ljava/lang/String;)V");
                // Temporary Java string for the argument.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setPersonagraphandroid_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setPersonagraphandroid", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Freed whether or not the Java call throws.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Cached delegate factory for getPersonagraphios.
        /// </summary>
        private static Delegate GetGetPersonagraphiosHandler()
        {
            if (cb_getPersonagraphios == null)
                cb_getPersonagraphios = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetPersonagraphios);
            return cb_getPersonagraphios;
        }

        /// <summary>
        /// Java's getPersonagraphios on a subclass returns the virtual getter's value as a new Java
        /// string.
        /// </summary>
        private static IntPtr n_GetPersonagraphios(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Personagraphios);
        }

        private static Delegate GetSetPersonagraphios_Ljava_lang_String_Handler()
        {
            if (cb_setPersonagraphios_Ljava_lang_String_ == null)
                cb_setPersonagraphios_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetPersonagraphios_Ljava_lang_String_);
            return cb_setPersonagraphios_Ljava_lang_String_;
        }

        /// <summary>
        /// Java's setPersonagraphios on a subclass copies the borrowed argument and calls the
        /// setter.
        /// </summary>
        private static void n_SetPersonagraphios_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Personagraphios = p0;
        }

        /// <summary>
        /// String property backed by the Java object.
        /// </summary>
        public virtual string Personagraphios
        {
            [Register("getPersonagraphios", "()Ljava/lang/String;", "GetGetPersonagraphiosHandler")]
            get
            {
                if (id_getPersonagraphios == IntPtr.Zero)
                    id_getPersonagraphios = JNIEnv.GetMethodID(class_ref, "getPersonagraphios", "()Ljava/lang/String;");
                try
                {
                    // Virtual dispatch for the exact type, nonvirtual for subclasses.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getPersonagraphios), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getPersonagraphios", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setPersonagraphios", "(Ljava/lang/String;)V", "GetSetPersonagraphios_Ljava_lang_String_Handler")]
            set
            {
                if (id_setPersonagraphios_Ljava_lang_String_ == IntPtr.Zero)
                    id_setPersonagraphios_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setPersonagraphios", "(Ljava/lang/String;)V");
                // New local reference for the value.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setPersonagraphios_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setPersonagraphios", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Released on every exit path.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Delegate factory for getPersonagraphon, built once and reused.
        /// </summary>
        private static Delegate GetGetPersonagraphonHandler()
        {
            if (cb_getPersonagraphon == null)
                cb_getPersonagraphon = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetPersonagraphon);
            return cb_getPersonagraphon;
        }

        /// <summary>
        /// Hands the managed Boolean back to Java as a local reference.
        /// </summary>
        private static IntPtr n_GetPersonagraphon(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Personagraphon);
        }

        private static Delegate GetSetPersonagraphon_Ljava_lang_Boolean_Handler()
        {
            if (cb_setPersonagraphon_Ljava_lang_Boolean_ == null)
                cb_setPersonagraphon_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetPersonagraphon_Ljava_lang_Boolean_);
            return cb_setPersonagraphon_Ljava_lang_Boolean_;
        }

        /// <summary>
        /// Wraps the borrowed Java Boolean argument and assigns it through the virtual setter.
        /// </summary>
        private static void n_SetPersonagraphon_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Personagraphon = p0;
        }

        /// <summary>
        /// Boxed Boolean property that can hold null.
        /// </summary>
        public virtual global::Java.Lang.Boolean Personagraphon
        {
            [Register("getPersonagraphon", "()Ljava/lang/Boolean;", "GetGetPersonagraphonHandler")]
            get
            {
                if (id_getPersonagraphon == IntPtr.Zero)
                    id_getPersonagraphon = JNIEnv.GetMethodID(class_ref, "getPersonagraphon", "()Ljava/lang/Boolean;");
                try
                {
                    // GetObject takes ownership of the returned local reference.
                    if (GetType() == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallObjectMethod(Handle, id_getPersonagraphon), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getPersonagraphon", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setPersonagraphon", "(Ljava/lang/Boolean;)V", "GetSetPersonagraphon_Ljava_lang_Boolean_Handler")]
            set
            {
                if (id_setPersonagraphon_Ljava_lang_Boolean_ == IntPtr.Zero)
                    id_setPersonagraphon_Ljava_lang_Boolean_ = JNIEnv.GetMethodID(class_ref, "setPersonagraphon", "(Ljava/lang/Boolean;)V");
                try
                {
                    JValue[] __args = new JValue[1];
                    // The existing handle is passed directly; nothing to release.
                    __args[0] = new JValue(value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setPersonagraphon_Ljava_lang_Boolean_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setPersonagraphon", "(Ljava/lang/Boolean;)V"), __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Lazily builds the getPersonagraphweb callback delegate.
        /// </summary>
        private static Delegate GetGetPersonagraphwebHandler()
        {
            if (cb_getPersonagraphweb == null)
                cb_getPersonagraphweb = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetPersonagraphweb);
            return cb_getPersonagraphweb;
        }

        /// <summary>
        /// Answers Java's getPersonagraphweb on a subclass with a new Java string from the virtual
        /// getter.
        /// </summary>
        private static IntPtr n_GetPersonagraphweb(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Personagraphweb);
        }

        private static Delegate GetSetPersonagraphweb_Ljava_lang_String_Handler()
        {
            if (cb_setPersonagraphweb_Ljava_lang_String_ == null)
                cb_setPersonagraphweb_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetPersonagraphweb_Ljava_lang_String_);
            return cb_setPersonagraphweb_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies Java's setPersonagraphweb argument into managed text and assigns it.
        /// </summary>
        private static void n_SetPersonagraphweb_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Personagraphweb = p0;
        }

        /// <summary>
        /// String property mapped to its Java accessor pair.
        /// </summary>
        public virtual string Personagraphweb
        {
            [Register("getPersonagraphweb", "()Ljava/lang/String;", "GetGetPersonagraphwebHandler")]
            get
            {
                if (id_getPersonagraphweb == IntPtr.Zero)
                    id_getPersonagraphweb = JNIEnv.GetMethodID(class_ref, "getPersonagraphweb", "()Ljava/lang/String;");
                try
                {
                    // Exact type: virtual call; subclass: nonvirtual call on ThresholdClass.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getPersonagraphweb), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getPersonagraphweb", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setPersonagraphweb", "(Ljava/lang/String;)V", "GetSetPersonagraphweb_Ljava_lang_String_Handler")]
            set
            {
                if (id_setPersonagraphweb_Ljava_lang_String_ == IntPtr.Zero)
                    id_setPersonagraphweb_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setPersonagraphweb", "(Ljava/lang/String;)V");
                // Java string created for the argument.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setPersonagraphweb_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setPersonagraphweb", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Deleted in finally so no reference remains after the call.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Delegate factory for getPlacerkey, cached in a static field.
        /// </summary>
        private static Delegate GetGetPlacerkeyHandler()
        {
            if (cb_getPlacerkey == null)
                cb_getPlacerkey = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetPlacerkey);
            return cb_getPlacerkey;
        }

        /// <summary>
        /// For an overriding subclass, returns the virtual getter's value to Java as a new string.
        /// </summary>
        private static IntPtr n_GetPlacerkey(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Placerkey);
        }

        private static Delegate GetSetPlacerkey_Ljava_lang_String_Handler()
        {
            if (cb_setPlacerkey_Ljava_lang_String_ == null)
                cb_setPlacerkey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetPlacerkey_Ljava_lang_String_);
            return cb_setPlacerkey_Ljava_lang_String_;
        }

        /// <summary>
        /// For an overriding subclass, copies Java's setPlacerkey argument and assigns it.
        /// </summary>
        private static void n_SetPlacerkey_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Placerkey = p0;
        }

        /// <summary>
        /// String property; Placeron below is its boxed Boolean companion.
        /// </summary>
        public virtual string Placerkey
        {
            [Register("getPlacerkey", "()Ljava/lang/String;", "GetGetPlacerkeyHandler")]
            get
            {
                if (id_getPlacerkey == IntPtr.Zero)
                    id_getPlacerkey = JNIEnv.GetMethodID(class_ref, "getPlacerkey", "()Ljava/lang/String;");
                try
                {
                    // GetString frees the returned local reference after copying.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getPlacerkey), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getPlacerkey", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setPlacerkey", "(Ljava/lang/String;)V", "GetSetPlacerkey_Ljava_lang_String_Handler")]
            set
            {
                if (id_setPlacerkey_Ljava_lang_String_ == IntPtr.Zero)
                    id_setPlacerkey_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setPlacerkey", "(Ljava/lang/String;)V");
                // Temporary Java string for the argument.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JValue[] __args = new JValue[1];
                    __args[0] = new JValue(native_value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setPlacerkey_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setPlacerkey", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Released after the call on every path.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Builds and caches the getPlaceron callback delegate.
        /// </summary>
        private static Delegate GetGetPlaceronHandler()
        {
            if (cb_getPlaceron == null)
                cb_getPlaceron = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetPlaceron);
            return cb_getPlaceron;
        }

        /// <summary>
        /// Returns the managed Boolean to Java as a local reference.
        /// </summary>
        private static IntPtr n_GetPlaceron(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Placeron);
        }

        private static Delegate GetSetPlaceron_Ljava_lang_Boolean_Handler()
        {
            if (cb_setPlaceron_Ljava_lang_Boolean_ == null)
                cb_setPlaceron_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetPlaceron_Ljava_lang_Boolean_);
            return cb_setPlaceron_Ljava_lang_Boolean_;
        }

        /// <summary>
        /// Wraps Java's Boolean argument with DoNotTransfer and hands it on.
        /// </summary>
        private static void n_SetPlaceron_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Placeron = p0;
        }

        /// <summary>
        /// Boxed Boolean property, null-capable.
        /// </summary>
        public virtual global::Java.Lang.Boolean Placeron
        {
            [Register("getPlaceron", "()Ljava/lang/Boolean;", "GetGetPlaceronHandler")]
            get
            {
                if (id_getPlaceron == IntPtr.Zero)
                    id_getPlaceron = JNIEnv.GetMethodID(class_ref, "getPlaceron", "()Ljava/lang/Boolean;");
                try
                {
                    // Virtual or nonvirtual dispatch by runtime type.
                    if (GetType() == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallObjectMethod(Handle, id_getPlaceron), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getPlaceron", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setPlaceron", "(Ljava/lang/Boolean;)V", "GetSetPlaceron_Ljava_lang_Boolean_Handler")]
            set
            {
                if (id_setPlaceron_Ljava_lang_Boolean_ == IntPtr.Zero)
                    id_setPlaceron_Ljava_lang_Boolean_ = JNIEnv.GetMethodID(class_ref, "setPlaceron", "(Ljava/lang/Boolean;)V");
                try
                {
                    JValue[] __args = new JValue[1];
                    // Uses the value's existing handle; no local reference is created.
                    __args[0] = new JValue(value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setPlaceron_Ljava_lang_Boolean_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setPlaceron", "(Ljava/lang/Boolean;)V"), __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Delegate factory for getPushandroidon, created once.
        /// </summary>
        private static Delegate GetGetPushandroidonHandler()
        {
            if (cb_getPushandroidon == null)
                cb_getPushandroidon = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetPushandroidon);
            return cb_getPushandroidon;
        }

        /// <summary>
        /// Returns the managed getter's Boolean to Java as a local reference for a subclass
        /// override.
        /// </summary>
        private static IntPtr n_GetPushandroidon(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Pushandroidon);
        }

        private static Delegate GetSetPushandroidon_Ljava_lang_Boolean_Handler()
        {
            if (cb_setPushandroidon_Ljava_lang_Boolean_ == null)
                cb_setPushandroidon_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetPushandroidon_Ljava_lang_Boolean_);
            return cb_setPushandroidon_Ljava_lang_Boolean_;
        }

        /// <summary>
        /// Wraps the borrowed Java Boolean and assigns it through the virtual property.
        /// </summary>
        private static void n_SetPushandroidon_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Pushandroidon = p0;
        }

        /// <summary>
        /// Boxed Boolean property; may be null.
        /// </summary>
        public virtual global::Java.Lang.Boolean Pushandroidon
        {
            [Register("getPushandroidon", "()Ljava/lang/Boolean;", "GetGetPushandroidonHandler")]
            get
            {
                if (id_getPushandroidon == IntPtr.Zero)
                    id_getPushandroidon = JNIEnv.GetMethodID(class_ref, "getPushandroidon", "()Ljava/lang/Boolean;");
                try
                {
                    // The wrapper from GetObject owns the returned local reference.
                    if (GetType() == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallObjectMethod(Handle, id_getPushandroidon), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getPushandroidon", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setPushandroidon", "(Ljava/lang/Boolean;)V", "GetSetPushandroidon_Ljava_lang_Boolean_Handler")]
            set
            {
                if (id_setPushandroidon_Ljava_lang_Boolean_ == IntPtr.Zero)
                    id_setPushandroidon_Ljava_lang_Boolean_ = JNIEnv.GetMethodID(class_ref, "setPushandroidon", "(Ljava/lang/Boolean;)V");
                try
                {
                    JValue[] __args = new JValue[1];
                    // The existing handle is passed as the argument, so there is nothing to free.
                    __args[0] = new JValue(value);
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setPushandroidon_Ljava_lang_Boolean_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setPushandroidon", "(Ljava/lang/Boolean;)V"), __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Delegate factory for getEvtevelAnalyticId. No setter handler exists for this value,
        /// because the property is read-only from C#.
        /// </summary>
        private static Delegate GetGetEvtevelAnalyticIdHandler()
        {
            if (cb_getEvtevelAnalyticId == null)
                cb_getEvtevelAnalyticId = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetEvtevelAnalyticId);
            return cb_getEvtevelAnalyticId;
        }

        /// <summary>
        /// Java enters here when a managed subclass overrides getEvtevelAnalyticId; the result is a
        /// new Java string built from the virtual getter.
        /// </summary>
        private static IntPtr n_GetEvtevelAnalyticId(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.EvtevelAnalyticId);
        }

        /// <summary>
        /// Read-only: only a getter is bound, so C# code cannot assign this value through this
        /// class.
        /// </summary>
        public virtual string EvtevelAnalyticId
        {
            // Registers only getEvtevelAnalyticId; no setEvtevelAnalyticId mapping is declared for
            // this type.
            [Register("getEvtevelAnalyticId", "()Ljava/lang/String;", "GetGetEvtevelAnalyticIdHandler")]
            get
            {
                // Resolved once on class_ref and kept in a static field like the other getter IDs.
                if (id_getEvtevelAnalyticId == IntPtr.Zero)
                    id_getEvtevelAnalyticId = JNIEnv.GetMethodID(class_ref, "getEvtevelAnalyticId", "()Ljava/lang/String;");
                try
                {
                    // Exact-type instances call through the cached ID; subclasses call the Java
                    // getter nonvirtually, and GetString frees the returned reference.
                    if (GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getEvtevelAnalyticId), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getEvtevelAnalyticId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Delegate factory for getEvtevelAnalyticOff, the second getter-only member; it is cached
        /// after the first call.
        /// </summary>
        private static Delegate GetGetEvtevelAnalyticOffHandler()
        {
            if (cb_getEvtevelAnalyticOff == null)
                cb_getEvtevelAnalyticOff = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetEvtevelAnalyticOff);
            return cb_getEvtevelAnalyticOff;
        }

        /// <summary>
        /// Returns the managed Boolean to Java as a local reference when a subclass overrides
        /// getEvtevelAnalyticOff.
        /// </summary>
        private static IntPtr n_GetEvtevelAnalyticOff(IntPtr jnienv, IntPtr native__this)
        {
            AccountInfoManagementData __this = global::Java.Lang.Object.GetObject<AccountInfoManagementData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.EvtevelAnalyticOff);
        }

        /// <summary>
        /// Read-only boxed Boolean; like EvtevelAnalyticId it has no setter, so it can be null,
        /// true or false but cannot be assigned from C#.
        /// </summary>
        public virtual global::Java.Lang.Boolean EvtevelAnalyticOff
        {
            // Registers getEvtevelAnalyticOff with signature "()Ljava/lang/Boolean;", no arguments
            // and a boxed Boolean result.
            [Register("getEvtevelAnalyticOff", "()Ljava/lang/Boolean;", "GetGetEvtevelAnalyticOffHandler")]
            get
            {
                // Lazily resolved method ID shared by all instances.
                if (id_getEvtevelAnalyticOff == IntPtr.Zero)
                    id_getEvtevelAnalyticOff = JNIEnv.GetMethodID(class_ref, "getEvtevelAnalyticOff", "()Ljava/lang/Boolean;");
                try
                {
                    // Same dispatch rule as every accessor here: a virtual call for the exact
                    // type, a nonvirtual call on ThresholdClass for subclasses, with GetObject
                    // taking over the returned reference.
                    if (GetType() == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallObjectMethod(Handle, id_getEvtevelAnalyticOff), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getEvtevelAnalyticOff", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }
    }
}
