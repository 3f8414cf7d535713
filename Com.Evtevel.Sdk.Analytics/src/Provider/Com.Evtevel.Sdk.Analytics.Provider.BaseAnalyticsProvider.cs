/*
 * Exposes the Java class com.evtevel.sdk.analytics.provider.BaseAnalyticsProvider to managed code
 * through JNI, in both directions. Managed callers reach the Java fields through protected
 * properties that look up and cache field IDs. They reach the Java methods through members that
 * look up and cache method IDs, pack arguments into JValue arrays and free any local references
 * they create. Java callers reach managed overrides through static n_ callbacks, each turned into
 * a delegate on first use by the Get...Handler method that its Register attribute names. Every
 * Java-side lookup starts from class_ref, and every wrapper of a Java method compares GetType()
 * with ThresholdType to choose between a virtual and a nonvirtual call.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Evtevel.Sdk.Analytics.Provider
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='BaseAnalyticsProvider']"
	[global::Android.Runtime.Register ("com/evtevel/sdk/analytics/provider/BaseAnalyticsProvider", DoNotGenerateAcw=true)]
	public abstract partial class BaseAnalyticsProvider : global::Java.Lang.Object, global::Com.Evtevel.Sdk.Analytics.Provider.IAnalyticsProvider {

		/// <summary>
		/// Static, so one field ID serves every instance; it stays IntPtr.Zero until the first get
		/// or set of MAnalyticsProviderType looks it up, and both accessors check it because either
		/// may run first.
		/// </summary>
		static IntPtr mAnalyticsProviderType_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='BaseAnalyticsProvider']/field[@name='mAnalyticsProviderType']"
		[Register ("mAnalyticsProviderType")]
		protected global::Com.Evtevel.Sdk.Analytics.Provider.AnalyticsProviderType MAnalyticsProviderType {
			// Reads the Java field itself, not a Java getter, so any Java or managed override of
			// an accessor method has no effect on what this returns.
			get {
				if (mAnalyticsProviderType_jfieldId == IntPtr.Zero)
					mAnalyticsProviderType_jfieldId = JNIEnv.GetFieldID (class_ref, "mAnalyticsProviderType", "Lcom/evtevel/sdk/analytics/provider/AnalyticsProviderType;");
				// GetObjectField returns a new local reference that this getter now owns and must
				// release.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mAnalyticsProviderType_jfieldId);
				// TransferLocalRef passes that local reference to the returned wrapper, so nothing
				// else here needs to delete it.
				return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.AnalyticsProviderType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mAnalyticsProviderType_jfieldId == IntPtr.Zero)
					mAnalyticsProviderType_jfieldId = JNIEnv.GetFieldID (class_ref, "mAnalyticsProviderType", "Lcom/evtevel/sdk/analytics/provider/AnalyticsProviderType;");
				// Creates a local reference to the value's Java peer; it is only needed for the
				// SetField call that follows.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				// The try/finally frees the local reference even if SetField throws. The Java
				// field holds its own reference to the object, so deleting the local one does not
				// clear the field.
				try {
					JNIEnv.SetField (Handle, mAnalyticsProviderType_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for mAppParams, found on the first access through MAppParams and reused
		/// afterwards.
		/// </summary>
		static IntPtr mAppParams_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='BaseAnalyticsProvider']/field[@name='mAppParams']"
		[Register ("mAppParams")]
		protected global::System.Collections.IDictionary MAppParams {
			// Exposes the Java field, declared as java.util.Map, through the non-generic
			// IDictionary interface, so keys and values come back untyped.
			get {
				if (mAppParams_jfieldId == IntPtr.Zero)
					mAppParams_jfieldId = JNIEnv.GetFieldID (class_ref, "mAppParams", "Ljava/util/Map;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mAppParams_jfieldId);
				// FromJniHandle takes over the local reference from GetObjectField because
				// TransferLocalRef is passed.
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mAppParams_jfieldId == IntPtr.Zero)
					mAppParams_jfieldId = JNIEnv.GetFieldID (class_ref, "mAppParams", "Ljava/util/Map;");
				// Converts the managed dictionary into a local JNI reference to a Java Map that
				// SetField can store; the finally block deletes that reference after the store.
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mAppParams_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for mAppVersion, declared in Java as java.lang.String.
		/// </summary>
		static IntPtr mAppVersion_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='BaseAnalyticsProvider']/field[@name='mAppVersion']"
		[Register ("mAppVersion")]
		protected string MAppVersion {
			get {
				if (mAppVersion_jfieldId == IntPtr.Zero)
					mAppVersion_jfieldId = JNIEnv.GetFieldID (class_ref, "mAppVersion", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mAppVersion_jfieldId);
				// GetString reads the Java string into a managed string and, with
				// TransferLocalRef, releases the local reference that GetObjectField returned.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mAppVersion_jfieldId == IntPtr.Zero)
					mAppVersion_jfieldId = JNIEnv.GetFieldID (class_ref, "mAppVersion", "Ljava/lang/String;");
				// NewString builds a new Java string from the managed value; the finally block
				// deletes this local reference once SetField has stored the string in the field.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, mAppVersion_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for mIsProduction, whose JNI signature "Z" is a Java boolean.
		/// </summary>
		static IntPtr mIsProduction_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='BaseAnalyticsProvider']/field[@name='mIsProduction']"
		[Register ("mIsProduction")]
		protected bool MIsProduction {
			get {
				if (mIsProduction_jfieldId == IntPtr.Zero)
					mIsProduction_jfieldId = JNIEnv.GetFieldID (class_ref, "mIsProduction", "Z");
				// A boolean field is a primitive, so no reference is created and nothing needs
				// releasing.
				return JNIEnv.GetBooleanField (Handle, mIsProduction_jfieldId);
			}
			set {
				if (mIsProduction_jfieldId == IntPtr.Zero)
					mIsProduction_jfieldId = JNIEnv.GetFieldID (class_ref, "mIsProduction", "Z");
				// The finally block is empty because a primitive value holds no JNI reference to
				// free.
				try {
					JNIEnv.SetField (Handle, mIsProduction_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached field ID for mOptOut. MOptOut reads and writes this field directly, whereas the
		/// OptOut property further down calls the Java getOptOut and setOptOut methods.
		/// </summary>
		static IntPtr mOptOut_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='BaseAnalyticsProvider']/field[@name='mOptOut']"
		[Register ("mOptOut")]
		protected bool MOptOut {
			// Returns the stored boolean as it is, without running any Java method.
			get {
				if (mOptOut_jfieldId == IntPtr.Zero)
					mOptOut_jfieldId = JNIEnv.GetFieldID (class_ref, "mOptOut", "Z");
				return JNIEnv.GetBooleanField (Handle, mOptOut_jfieldId);
			}
			set {
				if (mOptOut_jfieldId == IntPtr.Zero)
					mOptOut_jfieldId = JNIEnv.GetFieldID (class_ref, "mOptOut", "Z");
				try {
					JNIEnv.SetField (Handle, mOptOut_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached field ID for mStickyParams, another java.util.Map field exposed as a non-generic
		/// IDictionary in the same way as MAppParams.
		/// </summary>
		static IntPtr mStickyParams_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='BaseAnalyticsProvider']/field[@name='mStickyParams']"
		[Register ("mStickyParams")]
		protected global::System.Collections.IDictionary MStickyParams {
			get {
				if (mStickyParams_jfieldId == IntPtr.Zero)
					mStickyParams_jfieldId = JNIEnv.GetFieldID (class_ref, "mStickyParams", "Ljava/util/Map;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mStickyParams_jfieldId);
				// The getter wraps the returned local reference and takes over its release through
				// TransferLocalRef.
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mStickyParams_jfieldId == IntPtr.Zero)
					mStickyParams_jfieldId = JNIEnv.GetFieldID (class_ref, "mStickyParams", "Ljava/util/Map;");
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mStickyParams_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for mTrackId, declared in Java as java.util.List.
		/// </summary>
		static IntPtr mTrackId_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='BaseAnalyticsProvider']/field[@name='mTrackId']"
		[Register ("mTrackId")]
		protected global::System.Collections.IList MTrackId {
			get {
				if (mTrackId_jfieldId == IntPtr.Zero)
					mTrackId_jfieldId = JNIEnv.GetFieldID (class_ref, "mTrackId", "Ljava/util/List;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mTrackId_jfieldId);
				// JavaList.FromJniHandle wraps the Java List as a non-generic IList and takes over
				// the local reference.
				return global::Android.Runtime.JavaList.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mTrackId_jfieldId == IntPtr.Zero)
					mTrackId_jfieldId = JNIEnv.GetFieldID (class_ref, "mTrackId", "Ljava/util/List;");
				// Converts the managed list into a local reference to a Java List; the finally
				// block deletes it after SetField stores it.
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mTrackId_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Filled by FindClass through the ref argument on the first read of class_ref, so later
		/// reads reuse the same class reference.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Every field ID, method ID and constructor lookup in this class goes through this
				// property, so the class is resolved at most once per process.
				return JNIEnv.FindClass ("com/evtevel/sdk/analytics/provider/BaseAnalyticsProvider", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class whose implementations the nonvirtual branches call when the runtime type
		/// is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each method wrapper. For a managed subclass such as
		/// MyProvider, GetType() is MyProvider, not BaseAnalyticsProvider, so the call takes the
		/// nonvirtual branch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BaseAnalyticsProvider); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; the transfer argument tells the base class
		/// whether it now owns javaReference.
		/// </summary>
		protected BaseAnalyticsProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the Java no-argument constructor, used only on the direct-construction
		/// branch below.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='BaseAnalyticsProvider']/constructor[@name='BaseAnalyticsProvider' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public BaseAnalyticsProvider ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already attached, so creating another one
			// would leave two Java objects for one managed instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object must be an instance of the Java type
				// registered for that subclass and not of this base class, so that Java calls on
				// it reach the subclass's overrides.
				if (GetType () != typeof (BaseAnalyticsProvider)) {
					// StartCreateInstance finds the Java type for GetType() and allocates it with
					// the "()V" constructor. SetHandle then takes ownership of the returned local
					// reference.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the allocated object, only after SetHandle has
					// tied it to this managed instance.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// This branch uses the Java class of this exact type and the cached constructor ID
				// instead of looking up a subclass type.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// Completes construction of the plain Java object with the cached constructor ID.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate built for n_GetAppContext, so it is created once and reused.
		/// </summary>
		static Delegate cb_getAppContext;
#pragma warning disable 0169
		/// <summary>
		/// Named as the handler in the Register attribute on AppContext; the connector string is
		/// its only reference, which is why warning 0169 is disabled around it.
		/// </summary>
		static Delegate GetGetAppContextHandler ()
		{
			if (cb_getAppContext == null)
				cb_getAppContext = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppContext);
			return cb_getAppContext;
		}

		/// <summary>
		/// Runs when Java calls getAppContext on an object whose managed type overrides AppContext.
		/// </summary>
		static IntPtr n_GetAppContext (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the JNI caller still owns native__this; this method
			// only looks up the managed wrapper for it.
			global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference, which the JNI caller receives as the result of
			// getAppContext.
			return JNIEnv.ToLocalJniHandle (__this.AppContext);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of the Java getAppContext method, used on the virtual branch only; the
		/// nonvirtual branch looks the ID up again on each call.
		/// </summary>
		static IntPtr id_getAppContext;
		public virtual unsafe global::Android.Content.Context AppContext {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='BaseAnalyticsProvider']/method[@name='getAppContext' and count(parameter)=0]"
			[Register ("getAppContext", "()Landroid/content/Context;", "GetGetAppContextHandler")]
			get {
				if (id_getAppContext == IntPtr.Zero)
					id_getAppContext = JNIEnv.GetMethodID (class_ref, "getAppContext", "()Landroid/content/Context;");
				try {

				// When the runtime type is exactly this class, a virtual call lets any Java
				// override run. Otherwise a nonvirtual call runs the implementation in this Java
				// class, so a managed override that calls base.AppContext does not re-enter itself
				// through Java dispatch.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallObjectMethod  (Handle, id_getAppContext), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAppContext", "()Landroid/content/Context;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for n_GetCurrActivity, built the first time GetGetCurrActivityHandler
		/// runs.
		/// </summary>
		static Delegate cb_getCurrActivity;
#pragma warning disable 0169
		static Delegate GetGetCurrActivityHandler ()
		{
			if (cb_getCurrActivity == null)
				cb_getCurrActivity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrActivity);
			return cb_getCurrActivity;
		}

		/// <summary>
		/// Java-to-managed entry for getCurrActivity; it forwards to the CurrActivity property,
		/// which a managed subclass may override.
		/// </summary>
		static IntPtr n_GetCurrActivity (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result comes back to Java as a local reference that the JNI caller then owns.
			return JNIEnv.ToLocalJniHandle (__this.CurrActivity);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for getCurrActivity, found on the first read of CurrActivity.
		/// </summary>
		static IntPtr id_getCurrActivity;
		public virtual unsafe global::Android.App.Activity CurrActivity {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='BaseAnalyticsProvider']/method[@name='getCurrActivity' and count(parameter)=0]"
			[Register ("getCurrActivity", "()Landroid/app/Activity;", "GetGetCurrActivityHandler")]
			get {
				if (id_getCurrActivity == IntPtr.Zero)
					id_getCurrActivity = JNIEnv.GetMethodID (class_ref, "getCurrActivity", "()Landroid/app/Activity;");
				try {

				// Same dispatch rule as AppContext: virtual for the exact type, nonvirtual on
				// ThresholdClass for any managed subclass.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.App.Activity> (JNIEnv.CallObjectMethod  (Handle, id_getCurrActivity), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.App.Activity> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrActivity", "()Landroid/app/Activity;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for n_IsInit, which returns the managed IsInit value to Java.
		/// </summary>
		static Delegate cb_isInit;
#pragma warning disable 0169
		static Delegate GetIsInitHandler ()
		{
			if (cb_isInit == null)
				cb_isInit = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInit);
			return cb_isInit;
		}

		static bool n_IsInit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A bool result needs no reference handling, so it passes straight back across JNI.
			return __this.IsInit;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for isInit, whose signature "()Z" returns a Java boolean.
		/// </summary>
		static IntPtr id_isInit;
		public virtual unsafe bool IsInit {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='BaseAnalyticsProvider']/method[@name='isInit' and count(parameter)=0]"
			[Register ("isInit", "()Z", "GetIsInitHandler")]
			get {
				if (id_isInit == IntPtr.Zero)
					id_isInit = JNIEnv.GetMethodID (class_ref, "isInit", "()Z");
				try {

				// The choice between the virtual and nonvirtual call follows the same GetType()
				// check as every other method wrapper here.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isInit);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isInit", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getter half of OptOut; the setter has its own cache in
		/// cb_setOptOut_Z.
		/// </summary>
		static Delegate cb_getOptOut;
#pragma warning disable 0169
		static Delegate GetGetOptOutHandler ()
		{
			if (cb_getOptOut == null)
				cb_getOptOut = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetOptOut);
			return cb_getOptOut;
		}

		/// <summary>
		/// Forwards a Java getOptOut call to the managed OptOut getter, so an override of that
		/// getter also answers Java callers.
		/// </summary>
		static bool n_GetOptOut (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OptOut;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for n_SetOptOut_Z; the _Z suffix matches the single boolean parameter in
		/// the "(Z)V" signature.
		/// </summary>
		static Delegate cb_setOptOut_Z;
#pragma warning disable 0169
		static Delegate GetSetOptOut_ZHandler ()
		{
			if (cb_setOptOut_Z == null)
				cb_setOptOut_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetOptOut_Z);
			return cb_setOptOut_Z;
		}

		/// <summary>
		/// Java-to-managed entry for setOptOut; p0 arrives already converted to a managed bool.
		/// </summary>
		static void n_SetOptOut_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigning the property routes through the managed setter, so an override in a
			// subclass sees the new value.
			__this.OptOut = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and setter each cache their own method ID because getOptOut and setOptOut are
		/// separate Java methods.
		/// </summary>
		static IntPtr id_getOptOut;
		static IntPtr id_setOptOut_Z;
		/// <summary>
		/// Unlike MOptOut, this goes through the Java accessor methods, so a Java or managed
		/// override of them can change what is stored or returned.
		/// </summary>
		public virtual unsafe bool OptOut {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='BaseAnalyticsProvider']/method[@name='getOptOut' and count(parameter)=0]"
			[Register ("getOptOut", "()Z", "GetGetOptOutHandler")]
			get {
				if (id_getOptOut == IntPtr.Zero)
					id_getOptOut = JNIEnv.GetMethodID (class_ref, "getOptOut", "()Z");
				try {

				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_getOptOut);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOptOut", "()Z"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='BaseAnalyticsProvider']/method[@name='setOptOut' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setOptOut", "(Z)V", "GetSetOptOut_ZHandler")]
			set {
				// Looks up setOptOut with signature "(Z)V" on the first assignment only.
				if (id_setOptOut_Z == IntPtr.Zero)
					id_setOptOut_Z = JNIEnv.GetMethodID (class_ref, "setOptOut", "(Z)V");
				try {
					// A one-element JValue array on the stack holds the argument; stackalloc needs
					// the unsafe context this member is declared with.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

				// For example, on a managed subclass, setting OptOut to true calls the Java
				// setOptOut of this class nonvirtually with __args[0] holding true.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setOptOut_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOptOut", "(Z)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for n_AddEvent_...; AddEvent is abstract here, so Java calls to addEvent
		/// are served only by the managed override.
		/// </summary>
		static Delegate cb_addEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_;
#pragma warning disable 0169
		static Delegate GetAddEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_Handler ()
		{
			if (cb_addEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_ == null)
				cb_addEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_AddEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_);
			return cb_addEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_;
		}

		/// <summary>
		/// Bridges Java addEvent to the abstract managed AddEvent, which a subclass must implement;
		/// its bool result becomes the Java boolean return.
		/// </summary>
		static bool n_AddEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The event is wrapped with DoNotTransfer because native_p0 belongs to the JNI caller
			// and must not be released here.
			global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent p0 = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.AddEvent (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='BaseAnalyticsProvider']/method[@name='addEvent' and count(parameter)=1 and parameter[1][@type='com.evtevel.sdk.analytics.events.AnalyticTrackingEvent']]"
		[Register ("addEvent", "(Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent;)Z", "GetAddEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_Handler")]
		public abstract bool AddEvent (global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent p0);

		/// <summary>
		/// Delegate cache for n_AddStickyParams_..., which takes two Java strings.
		/// </summary>
		static Delegate cb_addStickyParams_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAddStickyParams_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addStickyParams_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addStickyParams_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddStickyParams_Ljava_lang_String_Ljava_lang_String_);
			return cb_addStickyParams_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for addStickyParams; both Java strings are read into managed
		/// strings before the managed method is called.
		/// </summary>
		static void n_AddStickyParams_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves native_p0 and native_p1 owned by the JNI caller; GetString only
			// reads them.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.AddStickyParams (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for addStickyParams with two java.lang.String parameters.
		/// </summary>
		static IntPtr id_addStickyParams_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='BaseAnalyticsProvider']/method[@name='addStickyParams' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("addStickyParams", "(Ljava/lang/String;Ljava/lang/String;)V", "GetAddStickyParams_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void AddStickyParams (string p0, string p1)
		{
			if (id_addStickyParams_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_addStickyParams_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addStickyParams", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Two new local references are created here, one per argument; both are deleted in the
			// finally block after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// The array slots match the Java parameter order: p0 fills slot 0 and p1 fills
				// slot 1.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);

			// A direct instance uses a virtual call; a managed subclass calls this class's Java
			// implementation nonvirtually so a managed override that calls base is not called
			// again.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_addStickyParams_Ljava_lang_String_Ljava_lang_String_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addStickyParams", "(Ljava/lang/String;Ljava/lang/String;)V"), __args);
			} finally {
				// Both deletions run even when the Java call throws, so neither local reference
				// outlives the call.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for n_Init_..., whose delegate type is Func with three argument types
		/// before the bool result.
		/// </summary>
		static Delegate cb_init_Ljava_util_Map_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetInit_Ljava_util_Map_Ljava_lang_String_ZHandler ()
		{
			if (cb_init_Ljava_util_Map_Ljava_lang_String_Z == null)
				cb_init_Ljava_util_Map_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool, bool>) n_Init_Ljava_util_Map_Ljava_lang_String_Z);
			return cb_init_Ljava_util_Map_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Java-to-managed entry for init: a Map of provider type to string lists, a String and a
		/// boolean, returning a boolean.
		/// </summary>
		static bool n_Init_Ljava_util_Map_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java Map as a typed dictionary keyed by AnalyticsProviderType with
			// IList<string> values; DoNotTransfer keeps ownership with the JNI caller.
			global::System.Collections.Generic.IDictionary<global::Com.Evtevel.Sdk.Analytics.Provider.AnalyticsProviderType, global::System.Collections.Generic.IList<string>> p0 = global::Android.Runtime.JavaDictionary<global::Com.Evtevel.Sdk.Analytics.Provider.AnalyticsProviderType, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// p2 needs no conversion because a Java boolean arrives as a managed bool.
			bool __ret = __this.Init (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for init, filled on the first managed call to Init.
		/// </summary>
		static IntPtr id_init_Ljava_util_Map_Ljava_lang_String_Z;
		/// <summary>
		/// Delegate cache for n_IsScreenEvent_..., used when Java calls isScreenEvent on a managed
		/// subclass.
		/// </summary>
		static Delegate cb_isScreenEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_;
#pragma warning disable 0169
		static Delegate GetIsScreenEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_Handler ()
		{
			if (cb_isScreenEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_ == null)
				cb_isScreenEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsScreenEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_);
			return cb_isScreenEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_;
		}

		/// <summary>
		/// Forwards a Java isScreenEvent call to the protected managed IsScreenEvent so that a
		/// subclass can override the check.
		/// </summary>
		static bool n_IsScreenEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent p0 = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsScreenEvent (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for isScreenEvent, filled on the first managed call.
		/// </summary>
		static IntPtr id_isScreenEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_;
		static IntPtr id_logEventAdded_Lcom_evtevel_sdk_analytics_provider_AnalyticsProviderType_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_;
		static IntPtr id_logScreenEventAdded_Lcom_evtevel_sdk_analytics_provider_AnalyticsProviderType_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_;
		/// <summary>
		/// Delegate cache for n_NotifyOptOut, which takes no arguments besides the environment and
		/// the object.
		/// </summary>
		static Delegate cb_notifyOptOut;
#pragma warning disable 0169
		static Delegate GetNotifyOptOutHandler ()
		{
			if (cb_notifyOptOut == null)
				cb_notifyOptOut = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_NotifyOptOut);
			return cb_notifyOptOut;
		}

		/// <summary>
		/// Java-to-managed entry for notifyOptOut; it returns nothing, so no result needs
		/// converting.
		/// </summary>
		static void n_NotifyOptOut (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NotifyOptOut ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for notifyOptOut with signature "()V".
		/// </summary>
		static IntPtr id_notifyOptOut;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='BaseAnalyticsProvider']/method[@name='notifyOptOut' and count(parameter)=0]"
		[Register ("notifyOptOut", "()V", "GetNotifyOptOutHandler")]
		protected virtual unsafe void NotifyOptOut ()
		{
			// The method is protected, so only this class and its subclasses reach this lookup.
			if (id_notifyOptOut == IntPtr.Zero)
				id_notifyOptOut = JNIEnv.GetMethodID (class_ref, "notifyOptOut", "()V");
			try {

			// As in the other wrappers, the exact type uses a virtual call and a managed subclass
			// calls the base Java implementation nonvirtually.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_notifyOptOut);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "notifyOptOut", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for n_OpenSession; OpenSession is abstract, so Java calls to openSession
		/// are served only by the managed override.
		/// </summary>
		static Delegate cb_openSession;
#pragma warning disable 0169
		static Delegate GetOpenSessionHandler ()
		{
			if (cb_openSession == null)
				cb_openSession = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OpenSession);
			return cb_openSession;
		}

		/// <summary>
		/// Bridges Java openSession to the managed OpenSession that every concrete subclass must
		/// provide.
		/// </summary>
		static void n_OpenSession (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OpenSession ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='BaseAnalyticsProvider']/method[@name='openSession' and count(parameter)=0]"
		[Register ("openSession", "()V", "GetOpenSessionHandler")]
		public abstract void OpenSession ();

		/// <summary>
		/// Delegate cache for n_SetAppParams_..., which receives a Java Map of strings.
		/// </summary>
		static Delegate cb_setAppParams_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSetAppParams_Ljava_util_Map_Handler ()
		{
			if (cb_setAppParams_Ljava_util_Map_ == null)
				cb_setAppParams_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppParams_Ljava_util_Map_);
			return cb_setAppParams_Ljava_util_Map_;
		}

		/// <summary>
		/// Java-to-managed entry for setAppParams; it wraps the Java Map before calling the managed
		/// SetAppParams.
		/// </summary>
		static void n_SetAppParams_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The map is wrapped as IDictionary<string, string> with DoNotTransfer, leaving its
			// reference with the JNI caller.
			global::System.Collections.Generic.IDictionary<string, string> p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAppParams (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for setAppParams, filled on the first managed call.
		/// </summary>
		static IntPtr id_setAppParams_Ljava_util_Map_;
		/// <summary>
		/// Delegate cache for n_SetIsInit_Z, the Java-to-managed path for the protected SetIsInit.
		/// </summary>
		static Delegate cb_setIsInit_Z;
#pragma warning disable 0169
		static Delegate GetSetIsInit_ZHandler ()
		{
			if (cb_setIsInit_Z == null)
				cb_setIsInit_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetIsInit_Z);
			return cb_setIsInit_Z;
		}

		/// <summary>
		/// Forwards the boolean from Java to SetIsInit so that a managed override sees each change.
		/// </summary>
		static void n_SetIsInit_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetIsInit (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for setIsInit with signature "(Z)V".
		/// </summary>
		static IntPtr id_setIsInit_Z;
		/// <summary>
		/// Delegate cache for n_SetSessionTimeoutInSec_I; the _I suffix matches the single Java int
		/// parameter.
		/// </summary>
		static Delegate cb_setSessionTimeoutInSec_I;
#pragma warning disable 0169
		static Delegate GetSetSessionTimeoutInSec_IHandler ()
		{
			if (cb_setSessionTimeoutInSec_I == null)
				cb_setSessionTimeoutInSec_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSessionTimeoutInSec_I);
			return cb_setSessionTimeoutInSec_I;
		}

		/// <summary>
		/// A Java int arrives as a managed int, so p0 is passed on unchanged.
		/// </summary>
		static void n_SetSessionTimeoutInSec_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSessionTimeoutInSec (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for setSessionTimeoutInSec, filled on the first managed call.
		/// </summary>
		static IntPtr id_setSessionTimeoutInSec_I;
		/// <summary>
		/// Delegate cache for n_Upload; Upload is abstract, so only a managed override answers Java
		/// upload calls.
		/// </summary>
		static Delegate cb_upload;
#pragma warning disable 0169
		static Delegate GetUploadHandler ()
		{
			if (cb_upload == null)
				cb_upload = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Upload);
			return cb_upload;
		}

		/// <summary>
		/// Bridges Java upload to the managed Upload of the concrete subclass.
		/// </summary>
		static void n_Upload (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Upload ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='BaseAnalyticsProvider']/method[@name='upload' and count(parameter)=0]"
		[Register ("upload", "()V", "GetUploadHandler")]
		public abstract void Upload ();

		/// <summary>
		/// Delegate cache for n_OnStart, which forwards Java onStart to the abstract managed
		/// OnStart.
		/// </summary>
		static Delegate cb_onStart;
#pragma warning disable 0169
		static Delegate GetOnStartHandler ()
		{
			if (cb_onStart == null)
				cb_onStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnStart);
			return cb_onStart;
		}

		/// <summary>
		/// Called from Java; it looks up the managed wrapper for the object and runs its OnStart
		/// override.
		/// </summary>
		static void n_OnStart (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnStart ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='BaseAnalyticsProvider']/method[@name='onStart' and count(parameter)=0]"
		[Register ("onStart", "()V", "GetOnStartHandler")]
		public abstract void OnStart ();

		/// <summary>
		/// Delegate cache for n_OnStop, the counterpart of n_OnStart for Java onStop.
		/// </summary>
		static Delegate cb_onStop;
#pragma warning disable 0169
		static Delegate GetOnStopHandler ()
		{
			if (cb_onStop == null)
				cb_onStop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnStop);
			return cb_onStop;
		}

		/// <summary>
		/// Called from Java; it runs the managed OnStop override of the concrete subclass.
		/// </summary>
		static void n_OnStop (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.BaseAnalyticsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnStop ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='BaseAnalyticsProvider']/method[@name='onStop' and count(parameter)=0]"
		[Register ("onStop", "()V", "GetOnStopHandler")]
		public abstract void OnStop ();


		/// <summary>
		/// Calls the Java init method with a map, a string and a flag, and returns the Java boolean
		/// result; a managed override reaches Java through n_Init_... only when Java calls init.
		/// </summary>
		[Register ("init", "(Ljava/util/Map;Ljava/lang/String;Z)Z", "GetInit_Ljava_util_Map_Ljava_lang_String_ZHandler")]
		public virtual unsafe bool Init (global::System.Collections.Generic.IDictionary<global::Com.Evtevel.Sdk.Analytics.Provider.AnalyticsProviderType, global::System.Collections.Generic.IList<string>> p0, string p1, bool p2)
		{
			// Looks up "(Ljava/util/Map;Ljava/lang/String;Z)Z" once and stores it in the static
			// cache.
			if (id_init_Ljava_util_Map_Ljava_lang_String_Z == IntPtr.Zero)
				id_init_Ljava_util_Map_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "init", "(Ljava/util/Map;Ljava/lang/String;Z)Z");
			// Converts the typed managed dictionary into a local reference to a Java Map for the
			// call; the finally block deletes it.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<global::Com.Evtevel.Sdk.Analytics.Provider.AnalyticsProviderType, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Three slots in Java parameter order: the map reference, the string reference and
				// the boolean value.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// p2 is a primitive boolean, so it goes into its slot by value with no reference
				// to release.
				__args [2] = new JValue (p2);
				// The return value comes straight from the Java call; the finally block still runs
				// first and deletes both local references.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_init_Ljava_util_Map_Ljava_lang_String_Z, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "init", "(Ljava/util/Map;Ljava/lang/String;Z)Z"), __args);
			} finally {
				// Deleting these local references does not affect any reference the Java init
				// method keeps to the map or the string.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Protected managed entry to the Java isScreenEvent check; the result is the Java method's
		/// boolean.
		/// </summary>
		[Register ("isScreenEvent", "(Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent;)Z", "GetIsScreenEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_Handler")]
		protected virtual unsafe bool IsScreenEvent (global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent p0)
		{
			// Looks up the method ID on first use; later calls reuse the cached value.
			if (id_isScreenEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_ == IntPtr.Zero)
				id_isScreenEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_ = JNIEnv.GetMethodID (class_ref, "isScreenEvent", "(Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				// The event's existing handle goes into the JValue directly and no new local
				// reference is made, so the finally block has nothing to delete.
				__args [0] = new JValue (p0);
				// Virtual call for the exact type; nonvirtual call on ThresholdClass when a
				// managed subclass is the runtime type.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isScreenEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isScreenEvent", "(Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent;)Z"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Passes a string-to-string dictionary to the Java setAppParams method.
		/// </summary>
		[Register ("setAppParams", "(Ljava/util/Map;)V", "GetSetAppParams_Ljava_util_Map_Handler")]
		public virtual unsafe void SetAppParams (global::System.Collections.Generic.IDictionary<string, string> p0)
		{
			if (id_setAppParams_Ljava_util_Map_ == IntPtr.Zero)
				id_setAppParams_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setAppParams", "(Ljava/util/Map;)V");
			// Converts the managed dictionary into a local reference to a Java Map; the finally
			// block releases it after the call.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAppParams_Ljava_util_Map_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAppParams", "(Ljava/util/Map;)V"), __args);
			} finally {
				// Runs even if the Java call throws, so the local reference cannot leak.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Protected wrapper around the Java setIsInit method; the MIsProduction-style field
		/// properties bypass this method, but this one runs Java code.
		/// </summary>
		[Register ("setIsInit", "(Z)V", "GetSetIsInit_ZHandler")]
		protected virtual unsafe void SetIsInit (bool p0)
		{
			if (id_setIsInit_Z == IntPtr.Zero)
				id_setIsInit_Z = JNIEnv.GetMethodID (class_ref, "setIsInit", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The bool is stored by value, matching the "Z" parameter in the signature.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setIsInit_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIsInit", "(Z)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Passes a timeout, in the seconds unit the Java method name gives, to Java
		/// setSessionTimeoutInSec.
		/// </summary>
		[Register ("setSessionTimeoutInSec", "(I)V", "GetSetSessionTimeoutInSec_IHandler")]
		public virtual unsafe void SetSessionTimeoutInSec (int p0)
		{
			if (id_setSessionTimeoutInSec_I == IntPtr.Zero)
				id_setSessionTimeoutInSec_I = JNIEnv.GetMethodID (class_ref, "setSessionTimeoutInSec", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// For example, SetSessionTimeoutInSec(30) puts 30 in __args[0] and Java receives
				// it as the int parameter of "(I)V".
				__args [0] = new JValue (p0);
				// Same dispatch rule as every other wrapper: virtual for the exact type,
				// nonvirtual for a managed subclass.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setSessionTimeoutInSec_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSessionTimeoutInSec", "(I)V"), __args);
			} finally {
			}
		}
	}
}
