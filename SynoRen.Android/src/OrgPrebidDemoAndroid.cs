/*
 * Binds two Java classes to managed code through JNI: a broadcast receiver and an exception.
 * MMBroadcastReceiver exposes the broadcast action and category strings, a static factory for an
 * IntentFilter, and one virtual method for each receiver event. A managed call goes down to Java
 * through a cached method ID. A Java call comes up through a static n_ callback, which finds the
 * managed peer and calls the virtual method, so a subclass override runs. All the state is static:
 * one class reference plus one method ID and one delegate per Java method, each filled on first
 * use and then shared by every instance. MMException wraps the Java exception so managed code can
 * read its integer code and compare it with the constants.
 */
using System;
using Android.Runtime;

namespace SynoRen.Android
{
    [global::Android.Runtime.Register("com/synoren/android/MMBroadcastReceiver", DoNotGenerateAcw=true)]
    [global::System.Obsolete("This class is obsoleted in this android platform")]
    public partial class MMBroadcastReceiver : global::Android.Content.BroadcastReceiver
    {

        /// <summary>
        /// Each action string must match its Java constant exactly, because Android matches intent
        /// actions by exact string comparison. A single changed character means that event is never
        /// delivered.
        /// </summary>
        [global::Android.Runtime.Register("ACTION_AD_SINGLE_TAP")]
        public const string ActionAdSingleTap = "synoren.action.ACTION_AD_SINGLE_TAP";

        /// <summary>
        /// A C# const is copied into every caller when that caller is compiled, so changing a value
        /// here only takes effect in code that is rebuilt. The Register name ties each const to the
        /// Java field of the same name.
        /// </summary>
        [global::Android.Runtime.Register("ACTION_DISPLAY_STARTED")]
        public const string ActionDisplayStarted = "synoren.action.ACTION_DISPLAY_STARTED";

        /// <summary>
        /// Fetch failure and fetch success are separate actions. An IntentFilter built by hand must
        /// list each action it wants, or that outcome is never delivered to this receiver.
        /// </summary>
        [global::Android.Runtime.Register("ACTION_FETCH_FAILED")]
        public const string ActionFetchFailed = "synoren.action.ACTION_FETCH_FAILED";

        [global::Android.Runtime.Register("ACTION_FETCH_STARTED_CACHING")]
        public const string ActionFetchStartedCaching = "synoren.action.ACTION_FETCH_STARTED_CACHING";

        [global::Android.Runtime.Register("ACTION_FETCH_SUCCEEDED")]
        public const string ActionFetchSucceeded = "synoren.action.ACTION_FETCH_SUCCEEDED";

        /// <summary>
        /// The GETAD pair is separate from the FETCH pair above. A filter that lists only one pair
        /// does not receive the other pair's broadcasts.
        /// </summary>
        [global::Android.Runtime.Register("ACTION_GETAD_FAILED")]
        public const string ActionGetadFailed = "synoren.action.ACTION_GETAD_FAILED";

        [global::Android.Runtime.Register("ACTION_GETAD_SUCCEEDED")]
        public const string ActionGetadSucceeded = "synoren.action.ACTION_GETAD_SUCCEEDED";

        [global::Android.Runtime.Register("ACTION_INTENT_STARTED")]
        public const string ActionIntentStarted = "synoren.action.ACTION_INTENT_STARTED";

        [global::Android.Runtime.Register("ACTION_OVERLAY_CLOSED")]
        public const string ActionOverlayClosed = "synoren.action.ACTION_OVERLAY_CLOSED";

        [global::Android.Runtime.Register("ACTION_OVERLAY_OPENED")]
        public const string ActionOverlayOpened = "synoren.action.ACTION_OVERLAY_OPENED";

        /// <summary>
        /// Marked obsolete so managed use produces a compiler warning. The value still has to equal
        /// the Java constant.
        /// </summary>
        [global::Android.Runtime.Register("ACTION_OVERLAY_TAP")]
        [global::System.Obsolete("deprecated")]
        public const string ActionOverlayTap = "synoren.action.ACTION_OVERLAY_TAP";

        /// <summary>
        /// The category string must also match the Java side exactly. Android only delivers an
        /// intent to a filter that contains every category the intent carries.
        /// </summary>
        [global::Android.Runtime.Register("CATEGORY_SDK")]
        public const string CategorySdk = "synoren.category.CATEGORY_SDK";
        /// <summary>
        /// Holds the JNI class reference for com/synoren/android/MMBroadcastReceiver. It is zero
        /// until class_ref is first read and keeps the same value afterwards.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// ThresholdClass and every id_ lookup in this class read this property, so whichever runs
        /// first triggers the class lookup.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                // FindClass fills java_class_handle through the ref argument on first use and
                // returns the cached value after that. Every method ID in this class is resolved
                // against this one class reference.
                return global::Android.Runtime.JNIEnv.FindClass ("com/synoren/android/MMBroadcastReceiver", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType name the Java class and the managed type this binding
        /// maps. The runtime compares them with a subclass's actual type to decide how a call
        /// dispatches, so both must stay on MMBroadcastReceiver.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            // For a subclass instance, GetType() differs from this value. That difference is what
            // routes the event methods below to their nonvirtual call path.
            get { return typeof (MMBroadcastReceiver); }
        }


        /// <summary>
        /// The runtime uses this constructor to wrap a Java instance that already exists, for
        /// example when GetObject in the callbacks below meets a Java-created receiver. Removing it
        /// breaks every callback for such instances.
        /// </summary>
        protected MMBroadcastReceiver(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
        }

        /// <summary>
        /// Zero until the first construction of the base type, then reused by every later
        /// construction.
        /// </summary>
        static IntPtr id_ctor;
        /// <summary>
        /// Ties this constructor to the Java &lt;init&gt; with signature ()V, the same signature
        /// both creation paths below pass to the runtime.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public MMBroadcastReceiver () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // The handle is already set when the runtime activates this object for an existing
            // Java instance. Returning here keeps a second Java object from being created and
            // replacing that handle.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // A managed subclass needs a Java peer of its own generated wrapper class rather
                // than the base Java class, or Java calls to overridden methods would never reach
                // the subclass. So the instance is created from the managed type here, and the
                // base-class path below is skipped.
                if (GetType () != typeof (MMBroadcastReceiver)) {
                    SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
                        global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                    // Allocation and the Java constructor call are split so that SetHandle
                    // registers this managed peer first. Any override that the Java constructor
                    // triggers can then find this instance instead of creating a second wrapper.
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
                    // This return is required. Falling through would allocate a second Java
                    // object, this time of the base class, and overwrite Handle with it.
                    return;
                }

                // A zero ID means the constructor has not been looked up yet. It is resolved once
                // and reused for every instance of the base type.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                // StartCreateInstance only allocates the Java object. With TransferLocalRef,
                // SetHandle takes over the returned local reference, so this code must not delete
                // it afterwards.
                SetHandle (
                    global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor on the object just bound to this wrapper, using the
                // same id_ctor that allocated it. The pair must use one ID, or the constructor run
                // would not match the class allocated.
                global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }


        /// <summary>
        /// Static method ID for createIntentFilter. It is zero until CreateIntentFilter first runs.
        /// </summary>
        static IntPtr id_createIntentFilter;
        [global::Android.Runtime.Register ("createIntentFilter", "()Landroid/content/IntentFilter;", "")]
        public static global::Android.Content.IntentFilter CreateIntentFilter ()
        {
            // GetStaticMethodID is used rather than GetMethodID because createIntentFilter is a
            // static Java method. JNI requires a static method ID for CallStaticObjectMethod.
            if (id_createIntentFilter == IntPtr.Zero)
                id_createIntentFilter = JNIEnv.GetStaticMethodID (class_ref, "createIntentFilter", "()Landroid/content/IntentFilter;");
            try {
                // TransferLocalRef hands the local reference returned by the static call to the
                // wrapper, which releases it. Each call returns a new wrapper for the object the
                // Java factory returned.
                return global::Java.Lang.Object.GetObject<global::Android.Content.IntentFilter> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createIntentFilter), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }


#pragma warning disable 0169
        /// <summary>
        /// The runtime looks up these Get…Handler methods by name when it registers a managed
        /// override with Java. The delegate is kept in a static field so it stays rooted for the
        /// life of the process, because Java keeps calling through the native pointer made from it.
        /// </summary>
        static Delegate GetDisplayStarted_Lcom_synoren_android_MMAd_Handler ()
        {
            // Null only before the first registration. CreateDelegate wraps the static n_ method
            // for calls arriving from Java, with the runtime's handling of managed exceptions
            // thrown inside it.
            if (cb_displayStarted_Lcom_synoren_android_MMAd_ == null)
                cb_displayStarted_Lcom_synoren_android_MMAd_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DisplayStarted_Lcom_synoren_android_MMAd_);
            // Later calls return this same delegate object, so the native pointer Java already
            // holds keeps pointing at live code.
            return cb_displayStarted_Lcom_synoren_android_MMAd_;
        }

        /// <summary>
        /// JNI arguments are local references owned by the calling frame, so every conversion uses
        /// DoNotTransfer and the wrappers never delete them. The call on __this dispatches
        /// virtually, so a subclass override runs.
        /// </summary>
        static void n_DisplayStarted_Lcom_synoren_android_MMAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // The jnienv overload of GetObject returns the registered managed peer for this Java
            // object. If there is none, it builds one through the (IntPtr, JniHandleOwnership)
            // constructor.
            global::SynoRen.Android.MMBroadcastReceiver __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.MMBroadcastReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SynoRen.Android.IMMAd p0 = global::Java.Lang.Object.GetObject<global::SynoRen.Android.IMMAd> (native_p0, JniHandleOwnership.DoNotTransfer);
            // DisplayStarted is virtual, so a subclass override receives the event here. If that
            // override calls base.DisplayStarted, the call goes back to Java nonvirtually and does
            // not loop.
            __this.DisplayStarted (p0);
        }
#pragma warning restore 0169
        /// <summary>
        /// Used only by the managed-to-Java direction in DisplayStarted. The Java-to-managed
        /// direction goes through the delegate below and needs no method ID.
        /// </summary>
        static IntPtr id_displayStarted_Lcom_synoren_android_MMAd_;
        /// <summary>
        /// Each Java method has its own delegate field. Sharing one between handlers would route
        /// every event to whichever n_ method was stored first.
        /// </summary>
        static Delegate cb_displayStarted_Lcom_synoren_android_MMAd_;
#pragma warning disable 0169
        static Delegate GetFetchFailure_Lcom_synoren_android_MMAd_Handler ()
        {
            // The cast to Action<IntPtr, IntPtr, IntPtr> must match the n_ method's parameters:
            // JNI environment, receiver, and one object argument.
            if (cb_fetchFailure_Lcom_synoren_android_MMAd_ == null)
                cb_fetchFailure_Lcom_synoren_android_MMAd_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_FetchFailure_Lcom_synoren_android_MMAd_);
            return cb_fetchFailure_Lcom_synoren_android_MMAd_;
        }

        /// <summary>
        /// Java fetchFailure arrives here carrying the ad whose fetch failed. The ad is converted
        /// before the virtual call so the override gets a managed IMMAd.
        /// </summary>
        static void n_FetchFailure_Lcom_synoren_android_MMAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::SynoRen.Android.MMBroadcastReceiver __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.MMBroadcastReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SynoRen.Android.IMMAd p0 = global::Java.Lang.Object.GetObject<global::SynoRen.Android.IMMAd> (native_p0, JniHandleOwnership.DoNotTransfer);
            // A subclass that does not override FetchFailure runs the base method. That method
            // calls Java virtually, so the Java implementation of fetchFailure handles the event.
            __this.FetchFailure (p0);
        }
#pragma warning restore 0169
        /// <summary>
        /// Zero until FetchFailure is first called from managed code. Callbacks arriving from Java
        /// never set it.
        /// </summary>
        static IntPtr id_fetchFailure_Lcom_synoren_android_MMAd_;
        static Delegate cb_fetchFailure_Lcom_synoren_android_MMAd_;
#pragma warning disable 0169
        static Delegate GetFetchFinishedCaching_Lcom_synoren_android_MMAd_Handler ()
        {
            // Same lazy pattern as the other handlers: one delegate per process, created on the
            // first registration of an override.
            if (cb_fetchFinishedCaching_Lcom_synoren_android_MMAd_ == null)
                cb_fetchFinishedCaching_Lcom_synoren_android_MMAd_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_FetchFinishedCaching_Lcom_synoren_android_MMAd_);
            return cb_fetchFinishedCaching_Lcom_synoren_android_MMAd_;
        }

        /// <summary>
        /// Handles the end of caching. Its start is handled by the FetchStartedCaching pair just
        /// below, and each has its own Java method name.
        /// </summary>
        static void n_FetchFinishedCaching_Lcom_synoren_android_MMAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::SynoRen.Android.MMBroadcastReceiver __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.MMBroadcastReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SynoRen.Android.IMMAd p0 = global::Java.Lang.Object.GetObject<global::SynoRen.Android.IMMAd> (native_p0, JniHandleOwnership.DoNotTransfer);
            // Dispatches virtually, so only the most-derived override of FetchFinishedCaching
            // runs. Any base behaviour depends on that override calling base.
            __this.FetchFinishedCaching (p0);
        }
#pragma warning restore 0169
        /// <summary>
        /// ID for fetchFinishedCaching with signature (Lcom/synoren/android/MMAd;)V. It is resolved
        /// against class_ref the first time FetchFinishedCaching is called.
        /// </summary>
        static IntPtr id_fetchFinishedCaching_Lcom_synoren_android_MMAd_;
        static Delegate cb_fetchFinishedCaching_Lcom_synoren_android_MMAd_;
#pragma warning disable 0169
        static Delegate GetFetchStartedCaching_Lcom_synoren_android_MMAd_Handler ()
        {
            // The handler method's name is the string listed in the Register attribute on
            // FetchStartedCaching. Renaming either one breaks registration of overrides.
            if (cb_fetchStartedCaching_Lcom_synoren_android_MMAd_ == null)
                cb_fetchStartedCaching_Lcom_synoren_android_MMAd_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_FetchStartedCaching_Lcom_synoren_android_MMAd_);
            return cb_fetchStartedCaching_Lcom_synoren_android_MMAd_;
        }

        static void n_FetchStartedCaching_Lcom_synoren_android_MMAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::SynoRen.Android.MMBroadcastReceiver __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.MMBroadcastReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SynoRen.Android.IMMAd p0 = global::Java.Lang.Object.GetObject<global::SynoRen.Android.IMMAd> (native_p0, JniHandleOwnership.DoNotTransfer);
            // The call runs on the thread Java used for the callback, so the override must
            // tolerate whatever thread the Java side calls from.
            __this.FetchStartedCaching (p0);
        }
#pragma warning restore 0169
        /// <summary>
        /// One of the ID and delegate pairs kept for every registered Java method. Both fields
        /// start at zero or null and are filled independently.
        /// </summary>
        static IntPtr id_fetchStartedCaching_Lcom_synoren_android_MMAd_;
        static Delegate cb_fetchStartedCaching_Lcom_synoren_android_MMAd_;
#pragma warning disable 0169
        static Delegate GetGetAdFailure_Lcom_synoren_android_MMAd_Handler ()
        {
            // The handler for getAdFailure is built only when the runtime asks for it, which
            // happens when a managed subclass overrides GetAdFailure.
            if (cb_getAdFailure_Lcom_synoren_android_MMAd_ == null)
                cb_getAdFailure_Lcom_synoren_android_MMAd_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetAdFailure_Lcom_synoren_android_MMAd_);
            return cb_getAdFailure_Lcom_synoren_android_MMAd_;
        }

        /// <summary>
        /// Java getAdFailure arrives here, separate from fetchFailure. A subclass that wants both
        /// failure kinds must override both methods.
        /// </summary>
        static void n_GetAdFailure_Lcom_synoren_android_MMAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::SynoRen.Android.MMBroadcastReceiver __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.MMBroadcastReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SynoRen.Android.IMMAd p0 = global::Java.Lang.Object.GetObject<global::SynoRen.Android.IMMAd> (native_p0, JniHandleOwnership.DoNotTransfer);
            // The ad argument is passed as IMMAd. The receiver never sees the Java reference
            // directly.
            __this.GetAdFailure (p0);
        }
#pragma warning restore 0169
        static IntPtr id_getAdFailure_Lcom_synoren_android_MMAd_;
        static Delegate cb_getAdFailure_Lcom_synoren_android_MMAd_;
#pragma warning disable 0169
        static Delegate GetGetAdSuccess_Lcom_synoren_android_MMAd_Handler ()
        {
            // Same rooting pattern: the first call stores the delegate and later calls reuse it.
            if (cb_getAdSuccess_Lcom_synoren_android_MMAd_ == null)
                cb_getAdSuccess_Lcom_synoren_android_MMAd_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetAdSuccess_Lcom_synoren_android_MMAd_);
            return cb_getAdSuccess_Lcom_synoren_android_MMAd_;
        }

        /// <summary>
        /// Counterpart of the failure callback above for a successful getAd. It has the same
        /// argument conversion and the same virtual dispatch.
        /// </summary>
        static void n_GetAdSuccess_Lcom_synoren_android_MMAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::SynoRen.Android.MMBroadcastReceiver __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.MMBroadcastReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SynoRen.Android.IMMAd p0 = global::Java.Lang.Object.GetObject<global::SynoRen.Android.IMMAd> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.GetAdSuccess (p0);
        }
#pragma warning restore 0169
        /// <summary>
        /// Resolved when GetAdSuccess is first called from managed code. The value stays valid for
        /// as long as class_ref refers to the loaded class.
        /// </summary>
        static IntPtr id_getAdSuccess_Lcom_synoren_android_MMAd_;
        static Delegate cb_getAdSuccess_Lcom_synoren_android_MMAd_;
#pragma warning disable 0169
        static Delegate GetIntentStarted_Lcom_synoren_android_MMAd_Ljava_lang_String_Handler ()
        {
            // This cast has four IntPtr parameters, one more than the single-argument handlers,
            // because intentStarted also carries a String.
            if (cb_intentStarted_Lcom_synoren_android_MMAd_Ljava_lang_String_ == null)
                cb_intentStarted_Lcom_synoren_android_MMAd_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_IntentStarted_Lcom_synoren_android_MMAd_Ljava_lang_String_);
            return cb_intentStarted_Lcom_synoren_android_MMAd_Ljava_lang_String_;
        }

        /// <summary>
        /// The Java string is copied into a managed string. The reference stays owned by the
        /// caller, as with the ad argument.
        /// </summary>
        static void n_IntentStarted_Lcom_synoren_android_MMAd_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::SynoRen.Android.MMBroadcastReceiver __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.MMBroadcastReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SynoRen.Android.IMMAd p0 = global::Java.Lang.Object.GetObject<global::SynoRen.Android.IMMAd> (native_p0, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer leaves deleting native_p1 to the JNI frame. TransferLocalRef here
            // would delete a reference the caller still owns.
            string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            // The ad and the string are passed in Java signature order: MMAd first, then String.
            __this.IntentStarted (p0, p1);
        }
#pragma warning restore 0169
        static IntPtr id_intentStarted_Lcom_synoren_android_MMAd_Ljava_lang_String_;
        static Delegate cb_intentStarted_Lcom_synoren_android_MMAd_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler ()
        {
            // OnReceive overrides the framework method, so this handler is what lets a managed
            // subclass of this receiver take over broadcast delivery.
            if (cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ == null)
                cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnReceive_Landroid_content_Context_Landroid_content_Intent_);
            return cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
        }

        /// <summary>
        /// Android delivers each broadcast to onReceive. This forwards the Context and Intent to
        /// the managed OnReceive, where a subclass override sees every broadcast the receiver gets.
        /// </summary>
        static void n_OnReceive_Landroid_content_Context_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::SynoRen.Android.MMBroadcastReceiver __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.MMBroadcastReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Context and Intent are converted in signature order before the call. A null
            // reference from Java arrives as a zero pointer and is passed on as given.
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Intent p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p1, JniHandleOwnership.DoNotTransfer);
            // Calls the managed OnReceive virtually. If a subclass overrides it and does not call
            // base, the Java onReceive of this class does not run for that broadcast.
            __this.OnReceive (p0, p1);
        }
#pragma warning restore 0169
        static IntPtr id_onReceive_Landroid_content_Context_Landroid_content_Intent_;
        static Delegate cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
#pragma warning disable 0169
        static Delegate GetOnSingleTap_Lcom_synoren_android_MMAd_Handler ()
        {
            // The handler for onSingleTap is created on demand and shared, like every other
            // handler in this class.
            if (cb_onSingleTap_Lcom_synoren_android_MMAd_ == null)
                cb_onSingleTap_Lcom_synoren_android_MMAd_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSingleTap_Lcom_synoren_android_MMAd_);
            return cb_onSingleTap_Lcom_synoren_android_MMAd_;
        }

        static void n_OnSingleTap_Lcom_synoren_android_MMAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::SynoRen.Android.MMBroadcastReceiver __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.MMBroadcastReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SynoRen.Android.IMMAd p0 = global::Java.Lang.Object.GetObject<global::SynoRen.Android.IMMAd> (native_p0, JniHandleOwnership.DoNotTransfer);
            // The single-tap event passes only the ad. Any tap details the Java side has are not
            // part of this signature.
            __this.OnSingleTap (p0);
        }
#pragma warning restore 0169
        static IntPtr id_onSingleTap_Lcom_synoren_android_MMAd_;
        static Delegate cb_onSingleTap_Lcom_synoren_android_MMAd_;
#pragma warning disable 0169
        static Delegate GetOverlayClosed_Lcom_synoren_android_MMAd_Handler ()
        {
            // Handlers for overlayClosed and overlayOpened are separate. Overriding one does not
            // register the other.
            if (cb_overlayClosed_Lcom_synoren_android_MMAd_ == null)
                cb_overlayClosed_Lcom_synoren_android_MMAd_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OverlayClosed_Lcom_synoren_android_MMAd_);
            return cb_overlayClosed_Lcom_synoren_android_MMAd_;
        }

        static void n_OverlayClosed_Lcom_synoren_android_MMAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::SynoRen.Android.MMBroadcastReceiver __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.MMBroadcastReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SynoRen.Android.IMMAd p0 = global::Java.Lang.Object.GetObject<global::SynoRen.Android.IMMAd> (native_p0, JniHandleOwnership.DoNotTransfer);
            // Called when Java reports the overlay closed. An override pairs it with OverlayOpened
            // if it tracks whether an overlay is showing.
            __this.OverlayClosed (p0);
        }
#pragma warning restore 0169
        static IntPtr id_overlayClosed_Lcom_synoren_android_MMAd_;
        static Delegate cb_overlayClosed_Lcom_synoren_android_MMAd_;
#pragma warning disable 0169
        static Delegate GetOverlayOpened_Lcom_synoren_android_MMAd_Handler ()
        {
            // Registered only if a subclass overrides OverlayOpened. Otherwise the runtime never
            // calls this method.
            if (cb_overlayOpened_Lcom_synoren_android_MMAd_ == null)
                cb_overlayOpened_Lcom_synoren_android_MMAd_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OverlayOpened_Lcom_synoren_android_MMAd_);
            return cb_overlayOpened_Lcom_synoren_android_MMAd_;
        }

        static void n_OverlayOpened_Lcom_synoren_android_MMAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::SynoRen.Android.MMBroadcastReceiver __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.MMBroadcastReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SynoRen.Android.IMMAd p0 = global::Java.Lang.Object.GetObject<global::SynoRen.Android.IMMAd> (native_p0, JniHandleOwnership.DoNotTransfer);
            // Virtual dispatch on __this sends the event to the most-derived OverlayOpened
            // override.
            __this.OverlayOpened (p0);
        }
#pragma warning restore 0169
        static IntPtr id_overlayOpened_Lcom_synoren_android_MMAd_;
        static Delegate cb_overlayOpened_Lcom_synoren_android_MMAd_;
#pragma warning disable 0169
        static Delegate GetOverlayTap_Lcom_synoren_android_MMAd_Handler ()
        {
            // Still registered for the Java overlayTap even though the matching action constant is
            // marked obsolete. The Java method keeps its name and signature.
            if (cb_overlayTap_Lcom_synoren_android_MMAd_ == null)
                cb_overlayTap_Lcom_synoren_android_MMAd_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OverlayTap_Lcom_synoren_android_MMAd_);
            return cb_overlayTap_Lcom_synoren_android_MMAd_;
        }

        static void n_OverlayTap_Lcom_synoren_android_MMAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::SynoRen.Android.MMBroadcastReceiver __this = global::Java.Lang.Object.GetObject<global::SynoRen.Android.MMBroadcastReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SynoRen.Android.IMMAd p0 = global::Java.Lang.Object.GetObject<global::SynoRen.Android.IMMAd> (native_p0, JniHandleOwnership.DoNotTransfer);
            // Managed calls to OverlayTap do not raise the obsolete warning, because only the
            // action constant carries that attribute.
            __this.OverlayTap (p0);
        }
#pragma warning restore 0169
        static IntPtr id_overlayTap_Lcom_synoren_android_MMAd_;
        static Delegate cb_overlayTap_Lcom_synoren_android_MMAd_;


        /// <summary>
        /// The third Register argument must spell the handler method's name exactly. The runtime
        /// finds GetDisplayStarted_Lcom_synoren_android_MMAd_Handler by that string when a subclass
        /// overrides DisplayStarted.
        /// </summary>
        [global::Android.Runtime.Register ("displayStarted", "(Lcom/synoren/android/MMAd;)V", "GetDisplayStarted_Lcom_synoren_android_MMAd_Handler")]
        public virtual unsafe void DisplayStarted (global::SynoRen.Android.IMMAd p0)
        {
            // The ID is cached against class_ref, so it is valid for a virtual call on any
            // instance of this Java class or its Java subclasses.
            if (id_displayStarted_Lcom_synoren_android_MMAd_ == IntPtr.Zero)
                id_displayStarted_Lcom_synoren_android_MMAd_ = JNIEnv.GetMethodID (class_ref, "displayStarted", "(Lcom/synoren/android/MMAd;)V");
            try {
                // stackalloc keeps the one-element argument array on the stack, so it is freed
                // when the method returns and needs no cleanup in finally.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                // For a subclass instance the Java object is the subclass's wrapper, so a virtual
                // call would dispatch back into the managed override. Calling the ThresholdClass
                // method nonvirtually runs the Java base implementation instead, which is what
                // base.DisplayStarted needs.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_displayStarted_Lcom_synoren_android_MMAd_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "displayStarted", "(Lcom/synoren/android/MMAd;)V"), __args);
            } finally {
            }
        }

        [global::Android.Runtime.Register ("fetchFailure", "(Lcom/synoren/android/MMAd;)V", "GetFetchFailure_Lcom_synoren_android_MMAd_Handler")]
        public virtual unsafe void FetchFailure (global::SynoRen.Android.IMMAd p0)
        {
            if (id_fetchFailure_Lcom_synoren_android_MMAd_ == IntPtr.Zero)
                id_fetchFailure_Lcom_synoren_android_MMAd_ = JNIEnv.GetMethodID (class_ref, "fetchFailure", "(Lcom/synoren/android/MMAd;)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                // Example: class Sub overrides FetchFailure and calls base.FetchFailure(ad).
                // GetType() is Sub, not MMBroadcastReceiver, so the else branch runs the base
                // class's Java fetchFailure once and returns.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_fetchFailure_Lcom_synoren_android_MMAd_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "fetchFailure", "(Lcom/synoren/android/MMAd;)V"), __args);
            } finally {
            }
        }

        [global::Android.Runtime.Register ("fetchFinishedCaching", "(Lcom/synoren/android/MMAd;)V", "GetFetchFinishedCaching_Lcom_synoren_android_MMAd_Handler")]
        public virtual unsafe void FetchFinishedCaching (global::SynoRen.Android.IMMAd p0)
        {
            if (id_fetchFinishedCaching_Lcom_synoren_android_MMAd_ == IntPtr.Zero)
                id_fetchFinishedCaching_Lcom_synoren_android_MMAd_ = JNIEnv.GetMethodID (class_ref, "fetchFinishedCaching", "(Lcom/synoren/android/MMAd;)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                // The nonvirtual branch looks up its method ID on every call instead of using the
                // cached field. The cached ID is used only for the exact-type case.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_fetchFinishedCaching_Lcom_synoren_android_MMAd_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "fetchFinishedCaching", "(Lcom/synoren/android/MMAd;)V"), __args);
            } finally {
            }
        }

        [global::Android.Runtime.Register ("fetchStartedCaching", "(Lcom/synoren/android/MMAd;)V", "GetFetchStartedCaching_Lcom_synoren_android_MMAd_Handler")]
        public virtual unsafe void FetchStartedCaching (global::SynoRen.Android.IMMAd p0)
        {
            if (id_fetchStartedCaching_Lcom_synoren_android_MMAd_ == IntPtr.Zero)
                id_fetchStartedCaching_Lcom_synoren_android_MMAd_ = JNIEnv.GetMethodID (class_ref, "fetchStartedCaching", "(Lcom/synoren/android/MMAd;)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                // Only an instance whose runtime type is exactly MMBroadcastReceiver takes the
                // virtual branch. Every subclass takes the nonvirtual one, whether or not it
                // overrides FetchStartedCaching.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_fetchStartedCaching_Lcom_synoren_android_MMAd_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "fetchStartedCaching", "(Lcom/synoren/android/MMAd;)V"), __args);
            } finally {
            }
        }

        [global::Android.Runtime.Register ("getAdFailure", "(Lcom/synoren/android/MMAd;)V", "GetGetAdFailure_Lcom_synoren_android_MMAd_Handler")]
        public virtual unsafe void GetAdFailure (global::SynoRen.Android.IMMAd p0)
        {
            if (id_getAdFailure_Lcom_synoren_android_MMAd_ == IntPtr.Zero)
                id_getAdFailure_Lcom_synoren_android_MMAd_ = JNIEnv.GetMethodID (class_ref, "getAdFailure", "(Lcom/synoren/android/MMAd;)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                // Same split as the other event methods. Without it, a subclass override calling
                // base.GetAdFailure would reach itself through Java and recurse without end.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_getAdFailure_Lcom_synoren_android_MMAd_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdFailure", "(Lcom/synoren/android/MMAd;)V"), __args);
            } finally {
            }
        }

        [global::Android.Runtime.Register ("getAdSuccess", "(Lcom/synoren/android/MMAd;)V", "GetGetAdSuccess_Lcom_synoren_android_MMAd_Handler")]
        public virtual unsafe void GetAdSuccess (global::SynoRen.Android.IMMAd p0)
        {
            if (id_getAdSuccess_Lcom_synoren_android_MMAd_ == IntPtr.Zero)
                id_getAdSuccess_Lcom_synoren_android_MMAd_ = JNIEnv.GetMethodID (class_ref, "getAdSuccess", "(Lcom/synoren/android/MMAd;)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                // The virtual branch lets Java pick the implementation by the object's Java class.
                // For a plain MMBroadcastReceiver that is the Java class this binding names.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_getAdSuccess_Lcom_synoren_android_MMAd_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdSuccess", "(Lcom/synoren/android/MMAd;)V"), __args);
            } finally {
            }
        }

        [global::Android.Runtime.Register ("intentStarted", "(Lcom/synoren/android/MMAd;Ljava/lang/String;)V", "GetIntentStarted_Lcom_synoren_android_MMAd_Ljava_lang_String_Handler")]
        public virtual unsafe void IntentStarted (global::SynoRen.Android.IMMAd p0, string p1)
        {
            if (id_intentStarted_Lcom_synoren_android_MMAd_Ljava_lang_String_ == IntPtr.Zero)
                id_intentStarted_Lcom_synoren_android_MMAd_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "intentStarted", "(Lcom/synoren/android/MMAd;Ljava/lang/String;)V");
            // The managed string is copied into a new Java string local reference before the try
            // block, so the finally below can always delete it.
            IntPtr native_p1 = JNIEnv.NewString (p1);
            try {
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                // Argument order must match the signature
                // (Lcom/synoren/android/MMAd;Ljava/lang/String;)V: the ad first, then the string.
                __args [1] = new JValue (native_p1);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_intentStarted_Lcom_synoren_android_MMAd_Ljava_lang_String_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "intentStarted", "(Lcom/synoren/android/MMAd;Ljava/lang/String;)V"), __args);
            } finally {
                // Deleting here frees the local reference even if the Java call throws. Otherwise
                // repeated calls on a thread that does not return to Java between them would keep
                // filling its local reference table.
                JNIEnv.DeleteLocalRef (native_p1);
            }
        }

        /// <summary>
        /// Overrides the framework's onReceive so that a managed call reaches the Java
        /// implementation of this class instead of the abstract framework method.
        /// </summary>
        [global::Android.Runtime.Register ("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler")]
        public override unsafe void OnReceive (global::Android.Content.Context p0, global::Android.Content.Intent p1)
        {
            if (id_onReceive_Landroid_content_Context_Landroid_content_Intent_ == IntPtr.Zero)
                id_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNIEnv.GetMethodID (class_ref, "onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V");
            try {
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                // The same type check as the event methods. It keeps a subclass's base.OnReceive
                // from dispatching back into its own override.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_onReceive_Landroid_content_Context_Landroid_content_Intent_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V"), __args);
            } finally {
            }
        }

        [global::Android.Runtime.Register ("onSingleTap", "(Lcom/synoren/android/MMAd;)V", "GetOnSingleTap_Lcom_synoren_android_MMAd_Handler")]
        public virtual unsafe void OnSingleTap (global::SynoRen.Android.IMMAd p0)
        {
            // Resolved on the first managed call. The Java-to-managed path through n_OnSingleTap
            // works even while this ID is still zero.
            if (id_onSingleTap_Lcom_synoren_android_MMAd_ == IntPtr.Zero)
                id_onSingleTap_Lcom_synoren_android_MMAd_ = JNIEnv.GetMethodID (class_ref, "onSingleTap", "(Lcom/synoren/android/MMAd;)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_onSingleTap_Lcom_synoren_android_MMAd_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onSingleTap", "(Lcom/synoren/android/MMAd;)V"), __args);
            } finally {
            }
        }

        [global::Android.Runtime.Register ("overlayClosed", "(Lcom/synoren/android/MMAd;)V", "GetOverlayClosed_Lcom_synoren_android_MMAd_Handler")]
        public virtual unsafe void OverlayClosed (global::SynoRen.Android.IMMAd p0)
        {
            // Each event method caches its own ID. A lookup for one Java method name never fills
            // another method's field.
            if (id_overlayClosed_Lcom_synoren_android_MMAd_ == IntPtr.Zero)
                id_overlayClosed_Lcom_synoren_android_MMAd_ = JNIEnv.GetMethodID (class_ref, "overlayClosed", "(Lcom/synoren/android/MMAd;)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_overlayClosed_Lcom_synoren_android_MMAd_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "overlayClosed", "(Lcom/synoren/android/MMAd;)V"), __args);
            } finally {
            }
        }

        [global::Android.Runtime.Register ("overlayOpened", "(Lcom/synoren/android/MMAd;)V", "GetOverlayOpened_Lcom_synoren_android_MMAd_Handler")]
        public virtual unsafe void OverlayOpened (global::SynoRen.Android.IMMAd p0)
        {
            // Like the others, this lookup runs outside the try block, so a failure to find the
            // method surfaces before any argument is prepared.
            if (id_overlayOpened_Lcom_synoren_android_MMAd_ == IntPtr.Zero)
                id_overlayOpened_Lcom_synoren_android_MMAd_ = JNIEnv.GetMethodID (class_ref, "overlayOpened", "(Lcom/synoren/android/MMAd;)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_overlayOpened_Lcom_synoren_android_MMAd_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "overlayOpened", "(Lcom/synoren/android/MMAd;)V"), __args);
            } finally {
            }
        }

        [global::Android.Runtime.Register ("overlayTap", "(Lcom/synoren/android/MMAd;)V", "GetOverlayTap_Lcom_synoren_android_MMAd_Handler")]
        public virtual unsafe void OverlayTap (global::SynoRen.Android.IMMAd p0)
        {
            // Still callable although the matching action constant is obsolete. The Java method
            // name and signature are unchanged.
            if (id_overlayTap_Lcom_synoren_android_MMAd_ == IntPtr.Zero)
                id_overlayTap_Lcom_synoren_android_MMAd_ = JNIEnv.GetMethodID (class_ref, "overlayTap", "(Lcom/synoren/android/MMAd;)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                // A subclass that overrides OverlayTap and calls base reaches the Java overlayTap
                // of this class nonvirtually, exactly once.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_overlayTap_Lcom_synoren_android_MMAd_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "overlayTap", "(Lcom/synoren/android/MMAd;)V"), __args);
            } finally {
            }
        }
    }

    /// <summary>
    /// Wraps the Java exception class so that managed code can read its error code. The constructor
    /// is internal, so instances come only from the runtime wrapping a thrown Java exception.
    /// </summary>
    [global::Android.Runtime.Register ("com/synoren/android/MMException", DoNotGenerateAcw=true)]
    public sealed class MMException : global::Java.Lang.RuntimeException {


        /// <summary>
        /// Codes fall into groups: 1–3 general, 10–17 request, 20–26 display, and 100 unknown.
        /// Values must equal the Java constants because Code returns the raw Java int; for example,
        /// Code == 14 is RequestNotFilled.
        /// </summary>
        [global::Android.Runtime.Register("AD_BROKEN_REFERENCE")]
        public const int AdBrokenReference = 25;

        /// <summary>
        /// 26 is the highest display code. With 20 through 25 it forms the display group, so a
        /// check of 20 &lt;= Code &lt;= 26 matches every display error.
        /// </summary>
        [global::Android.Runtime.Register("AD_NO_ACTIVITY")]
        public const int AdNoActivity = 26;

        /// <summary>
        /// 17 sits in the request group (10–17) although its name refers to the cache.
        /// </summary>
        [global::Android.Runtime.Register("CACHE_NOT_EMPTY")]
        public const int CacheNotEmpty = 17;

        [global::Android.Runtime.Register("DISPLAY_AD_ALREADY_DISPLAYED")]
        public const int DisplayAdAlreadyDisplayed = 23;

        [global::Android.Runtime.Register("DISPLAY_AD_EXPIRED")]
        public const int DisplayAdExpired = 21;

        [global::Android.Runtime.Register("DISPLAY_AD_NOT_FOUND")]
        public const int DisplayAdNotFound = 22;

        [global::Android.Runtime.Register("DISPLAY_AD_NOT_PERMITTED")]
        public const int DisplayAdNotPermitted = 24;

        /// <summary>
        /// 20 opens the display group. A Code of 20 means the ad was not ready, which differs from
        /// 22, not found, and 21, expired.
        /// </summary>
        [global::Android.Runtime.Register("DISPLAY_AD_NOT_READY")]
        public const int DisplayAdNotReady = 20;

        [global::Android.Runtime.Register("INNER_EXCEPTION")]
        public const int InnerException = 2;

        /// <summary>
        /// 1 is the lowest code. No constant here has the value 0.
        /// </summary>
        [global::Android.Runtime.Register("INVALID_PARAMETER")]
        public const int InvalidParameter = 1;

        [global::Android.Runtime.Register("MAIN_THREAD_REQUIRED")]
        public const int MainThreadRequired = 3;

        [global::Android.Runtime.Register("REQUEST_ALREADY_CACHING")]
        public const int RequestAlreadyCaching = 13;

        [global::Android.Runtime.Register("REQUEST_BAD_RESPONSE")]
        public const int RequestBadResponse = 15;

        [global::Android.Runtime.Register("REQUEST_IN_PROGRESS")]
        public const int RequestInProgress = 12;

        /// <summary>
        /// Example: a Code of 14 equals RequestNotFilled, which lies in the request range 10–17
        /// rather than the display range 20–26.
        /// </summary>
        [global::Android.Runtime.Register("REQUEST_NOT_FILLED")]
        public const int RequestNotFilled = 14;

        [global::Android.Runtime.Register("REQUEST_NOT_PERMITTED")]
        public const int RequestNotPermitted = 16;

        [global::Android.Runtime.Register("REQUEST_NO_NETWORK")]
        public const int RequestNoNetwork = 11;

        [global::Android.Runtime.Register("REQUEST_TIMEOUT")]
        public const int RequestTimeout = 10;

        /// <summary>
        /// 100 stands apart from the grouped codes, so a range check such as 10 &lt;= Code &lt;= 17
        /// never matches it.
        /// </summary>
        [global::Android.Runtime.Register("UNKNOWN_ERROR")]
        public const int UnknownError = 100;
        /// <summary>
        /// Cached separately from the receiver's handle because this is a different Java class.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                // Looks up the exception's own Java class. Using the receiver's class_ref would
                // resolve getCode against a class that does not declare it.
                return global::Android.Runtime.JNIEnv.FindClass ("com/synoren/android/MMException", ref java_class_handle);
            }
        }

        /// <summary>
        /// Same role as in the receiver. With the class sealed, these always name MMException
        /// itself.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (MMException); }
        }

        /// <summary>
        /// transfer tells the base class whether this wrapper now owns javaReference and must
        /// release it, or only borrows it.
        /// </summary>
        internal MMException(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
        }

        /// <summary>
        /// Zero until Code is first read, then reused for every MMException instance.
        /// </summary>
        static IntPtr id_getCode;
        /// <summary>
        /// Each read calls getCode on the Java object and nothing is cached on the managed side.
        /// Compare the result with the constants above.
        /// </summary>
        public int Code {
			// Binds the getter to Java getCode with signature ()I, meaning no arguments and an int
			// result.
			[global::Android.Runtime.Register ("getCode", "()I", "GetGetCodeHandler")]
			get {
				// The method ID is resolved on first read and kept for the process. If two threads
				// race here, both resolve the same method of the same class and store the same ID.
				if (id_getCode == IntPtr.Zero)
					id_getCode = JNIEnv.GetMethodID (class_ref, "getCode", "()I");
				try {
					// No type check comes before this virtual call: the class is sealed, so
					// GetType() always equals ThresholdType and there is no override to route
					// around.
					return JNIEnv.CallIntMethod (Handle, id_getCode);
				} finally {
				}
			}
        }
    }
}
