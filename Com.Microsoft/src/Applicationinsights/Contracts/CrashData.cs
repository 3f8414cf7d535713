/*
 * Wraps the Java class com/microsoft/applicationinsights/contracts/CrashData so that managed code
 * can read and write its base type, envelope name, binaries, headers, properties, threads and
 * version through JNI. Calls go two ways. Each managed property or method looks up a Java method
 * ID once, caches it in a static field, and invokes the Java method on this object's Handle. Each
 * static n_ method is the way in for calls that Java makes back into managed code; its
 * Get...Handler method builds and caches the delegate the runtime binds to it. Lists and maps
 * cross the boundary as local JNI references. They are wrapped by JavaList or JavaDictionary on
 * the way in and converted to local handles on the way out.
 */
using System;
using Android.Runtime;

namespace Com.Microsoft.Applicationinsights.Contracts
{
	[Register ("com/microsoft/applicationinsights/contracts/CrashData", DoNotGenerateAcw=true)]
	public partial class CrashData : global::Com.Microsoft.Telemetry.ITelemetry {
		/// <summary>
		/// Cache filled by JNIEnv.FindClass through class_ref; it holds the Java class reference so
		/// the lookup by name runs only while this is still zero.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Used when a Java object already exists, to wrap its reference; transfer decides whether
		/// this wrapper takes over the reference or only borrows it.
		/// </summary>
		protected CrashData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the Java no-argument constructor, looked up on the first construction of an
		/// exact CrashData and reused by every later one.
		/// </summary>
		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public CrashData ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java instance is already attached to this wrapper, so
			// creating a second one would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass the Java instance is created from the subclass's own Java
				// type, looked up by GetType(), so Java-side calls reach the subclass's overrides;
				// the cached id_ctor belongs to CrashData and would build the wrong type.
				if (GetType () != typeof (CrashData)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// FinishCreateInstance runs the Java constructor only after SetHandle has
					// bound the new object to this wrapper, so callbacks during construction can
					// find the managed peer.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// Lazy lookup of the constructor ID; the first exact CrashData construction pays
				// for GetMethodID and later ones reuse the value.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Every method-ID lookup in this class goes through this property, so they all share the
		/// one cached class reference in java_class_handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/microsoft/applicationinsights/contracts/CrashData", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class whose implementations the nonvirtual branches below call when this object
		/// is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared against GetType() in every member: equality means this is a plain CrashData and
		/// ordinary virtual Java dispatch is used.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (CrashData); }
		}

		/// <summary>
		/// Cached delegate for n_GetBaseType, created on first request and then handed back
		/// unchanged; the other cb_ fields work the same way for their n_ methods.
		/// </summary>
		static Delegate cb_getBaseType;
		static Delegate GetGetBaseTypeHandler ()
		{
			if (cb_getBaseType == null)
				cb_getBaseType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBaseType);
			return cb_getBaseType;
		}

		/// <summary>
		/// Entry point for Java calls into the managed BaseType. It finds the managed peer of
		/// native__this, borrowing the reference without taking ownership, and returns a new Java
		/// string built from the managed result.
		/// </summary>
		static IntPtr n_GetBaseType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.CrashData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.CrashData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.BaseType);
		}

		static IntPtr id_getBaseType;
		public override unsafe string BaseType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='CrashData']/method[@name='getBaseType' and count(parameter)=0]"
			[Register ("getBaseType", "()Ljava/lang/String;", "GetGetBaseTypeHandler")]
			get {
				if (id_getBaseType == IntPtr.Zero)
					id_getBaseType = JNIEnv.GetMethodID (class_ref, "getBaseType", "()Ljava/lang/String;");
				try {

					// Worked case: a subclass MyCrash overrides BaseType and calls base.BaseType.
					// GetType() is MyCrash, not ThresholdType, so the nonvirtual call runs
					// CrashData.getBaseType in Java directly. A virtual call would dispatch to the
					// subclass's Java override and come back into MyCrash.BaseType, recursing
					// without end.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBaseType), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBaseType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getBinaries;
		static Delegate GetGetBinariesHandler ()
		{
			if (cb_getBinaries == null)
				cb_getBinaries = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBinaries);
			return cb_getBinaries;
		}

		static IntPtr n_GetBinaries (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.CrashData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.CrashData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed list into a new local Java list reference for the calling Java
			// code to receive as the return value.
			return global::Android.Runtime.JavaList<global::Com.Microsoft.Applicationinsights.Contracts.CrashDataBinary>.ToLocalJniHandle (__this.Binaries);
		}

		static Delegate cb_setBinaries_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetBinaries_Ljava_util_List_Handler ()
		{
			if (cb_setBinaries_Ljava_util_List_ == null)
				cb_setBinaries_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBinaries_Ljava_util_List_);
			return cb_setBinaries_Ljava_util_List_;
		}

		static void n_SetBinaries_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.CrashData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.CrashData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Java list is only borrowed (DoNotTransfer), since Java still owns that
			// reference and only the wrapper over it is handed to the managed setter.
			global::System.Collections.Generic.IList<global::Com.Microsoft.Applicationinsights.Contracts.CrashDataBinary> p0 = global::Android.Runtime.JavaList<global::Com.Microsoft.Applicationinsights.Contracts.CrashDataBinary>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Binaries = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getBinaries;
		static IntPtr id_setBinaries_Ljava_util_List_;
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Microsoft.Applicationinsights.Contracts.CrashDataBinary> Binaries {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='CrashData']/method[@name='getBinaries' and count(parameter)=0]"
			[Register ("getBinaries", "()Ljava/util/List;", "GetGetBinariesHandler")]
			get {
				// Getter and setter cache separate method IDs because their Java signatures
				// differ.
				if (id_getBinaries == IntPtr.Zero)
					id_getBinaries = JNIEnv.GetMethodID (class_ref, "getBinaries", "()Ljava/util/List;");
				try {

					// The returned list wraps the Java List object; TransferLocalRef hands the
					// local reference from the call to the wrapper, so the caller has nothing to
					// release.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaList<global::Com.Microsoft.Applicationinsights.Contracts.CrashDataBinary>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getBinaries), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaList<global::Com.Microsoft.Applicationinsights.Contracts.CrashDataBinary>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBinaries", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setBinaries", "(Ljava/util/List;)V", "GetSetBinaries_Ljava_util_List_Handler")]
			set {
				if (id_setBinaries_Ljava_util_List_ == IntPtr.Zero)
					id_setBinaries_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setBinaries", "(Ljava/util/List;)V");
				// Converts the managed list to a local Java reference before the call, because the
				// Java setter takes a java.util.List and not a managed IList.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Microsoft.Applicationinsights.Contracts.CrashDataBinary>.ToLocalJniHandle (value);
				try {
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setBinaries_Ljava_util_List_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBinaries", "(Ljava/util/List;)V"), __args);
				} finally {
					// Runs even if the Java call throws, so the local reference made by
					// ToLocalJniHandle above is released on every path; without it each assignment
					// would use up a slot in the thread's local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getEnvelopeName;
		static Delegate GetGetEnvelopeNameHandler ()
		{
			if (cb_getEnvelopeName == null)
				cb_getEnvelopeName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEnvelopeName);
			return cb_getEnvelopeName;
		}

		static IntPtr n_GetEnvelopeName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.CrashData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.CrashData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same route as n_GetBaseType: the managed EnvelopeName result goes back to Java as a
			// new local string reference.
			return JNIEnv.NewString (__this.EnvelopeName);
		}

		static IntPtr id_getEnvelopeName;
		public override unsafe string EnvelopeName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='CrashData']/method[@name='getEnvelopeName' and count(parameter)=0]"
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

		static Delegate cb_getHeaders;
		static Delegate GetGetHeadersHandler ()
		{
			if (cb_getHeaders == null)
				cb_getHeaders = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHeaders);
			return cb_getHeaders;
		}

		static IntPtr n_GetHeaders (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.CrashData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.CrashData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a local JNI handle for the managed Headers object so Java receives its Java
			// instance.
			return JNIEnv.ToLocalJniHandle (__this.Headers);
		}

		static Delegate cb_setHeaders_Lcom_microsoft_applicationinsights_contracts_CrashDataHeaders_;
#pragma warning disable 0169
		static Delegate GetSetHeaders_Lcom_microsoft_applicationinsights_contracts_CrashDataHeaders_Handler ()
		{
			if (cb_setHeaders_Lcom_microsoft_applicationinsights_contracts_CrashDataHeaders_ == null)
				cb_setHeaders_Lcom_microsoft_applicationinsights_contracts_CrashDataHeaders_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHeaders_Lcom_microsoft_applicationinsights_contracts_CrashDataHeaders_);
			return cb_setHeaders_Lcom_microsoft_applicationinsights_contracts_CrashDataHeaders_;
		}

		static void n_SetHeaders_Lcom_microsoft_applicationinsights_contracts_CrashDataHeaders_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.CrashData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.CrashData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Finds or creates the managed wrapper for the Java headers object without taking
			// ownership of the borrowed reference.
			global::Com.Microsoft.Applicationinsights.Contracts.CrashDataHeaders p0 = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.CrashDataHeaders> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Headers = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getHeaders;
		static IntPtr id_setHeaders_Lcom_microsoft_applicationinsights_contracts_CrashDataHeaders_;
		public virtual unsafe global::Com.Microsoft.Applicationinsights.Contracts.CrashDataHeaders Headers {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='CrashData']/method[@name='getHeaders' and count(parameter)=0]"
			[Register ("getHeaders", "()Lcom/microsoft/applicationinsights/contracts/CrashDataHeaders;", "GetGetHeadersHandler")]
			get {
				if (id_getHeaders == IntPtr.Zero)
					id_getHeaders = JNIEnv.GetMethodID (class_ref, "getHeaders", "()Lcom/microsoft/applicationinsights/contracts/CrashDataHeaders;");
				try {

					// GetObject with TransferLocalRef gives the returned local reference to the
					// managed wrapper it finds or creates for the headers object.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.CrashDataHeaders> (JNIEnv.CallObjectMethod  (Handle, id_getHeaders), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.CrashDataHeaders> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHeaders", "()Lcom/microsoft/applicationinsights/contracts/CrashDataHeaders;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setHeaders", "(Lcom/microsoft/applicationinsights/contracts/CrashDataHeaders;)V", "GetSetHeaders_Lcom_microsoft_applicationinsights_contracts_CrashDataHeaders_Handler")]
			set {
				if (id_setHeaders_Lcom_microsoft_applicationinsights_contracts_CrashDataHeaders_ == IntPtr.Zero)
					id_setHeaders_Lcom_microsoft_applicationinsights_contracts_CrashDataHeaders_ = JNIEnv.GetMethodID (class_ref, "setHeaders", "(Lcom/microsoft/applicationinsights/contracts/CrashDataHeaders;)V");
				try {
					JValue[] __args = new JValue [1];
					// The headers object is already a Java-backed wrapper, so its reference goes
					// into the argument array directly. No new local reference is made, which is
					// why this setter's finally block, unlike the list setters, deletes nothing.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setHeaders_Lcom_microsoft_applicationinsights_contracts_CrashDataHeaders_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHeaders", "(Lcom/microsoft/applicationinsights/contracts/CrashDataHeaders;)V"), __args);
				} finally {
				}
			}
		}

		static Delegate cb_getProperties;
		static Delegate GetGetPropertiesHandler ()
		{
			if (cb_getProperties == null)
				cb_getProperties = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProperties);
			return cb_getProperties;
		}

		static IntPtr n_GetProperties (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.CrashData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.CrashData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Maps cross as java.util.Map. JavaDictionary turns the managed dictionary into a new
			// local Java map reference for the return value.
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.Properties);
		}

		static Delegate cb_setProperties_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSetProperties_Ljava_util_Map_Handler ()
		{
			if (cb_setProperties_Ljava_util_Map_ == null)
				cb_setProperties_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetProperties_Ljava_util_Map_);
			return cb_setProperties_Ljava_util_Map_;
		}

		static void n_SetProperties_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.CrashData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.CrashData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed Java map as a string-to-string dictionary and assigns it through
			// the managed Properties property.
			global::System.Collections.Generic.IDictionary<string, string> p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Properties = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getProperties;
		static IntPtr id_setProperties_Ljava_util_Map_;
		public override unsafe global::System.Collections.Generic.IDictionary<string, string> Properties {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='CrashData']/method[@name='getProperties' and count(parameter)=0]"
			[Register ("getProperties", "()Ljava/util/Map;", "GetGetPropertiesHandler")]
			get {
				if (id_getProperties == IntPtr.Zero)
					id_getProperties = JNIEnv.GetMethodID (class_ref, "getProperties", "()Ljava/util/Map;");
				try {

					// The result is a JavaDictionary over the Java map returned by getProperties,
					// and it takes over the local reference from the call.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getProperties), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProperties", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getThreads;
		static Delegate GetGetThreadsHandler ()
		{
			if (cb_getThreads == null)
				cb_getThreads = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetThreads);
			return cb_getThreads;
		}

		static IntPtr n_GetThreads (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.CrashData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.CrashData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same conversion as n_GetBinaries, for a list of CrashDataThread.
			return global::Android.Runtime.JavaList<global::Com.Microsoft.Applicationinsights.Contracts.CrashDataThread>.ToLocalJniHandle (__this.Threads);
		}

		static Delegate cb_setThreads_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetThreads_Ljava_util_List_Handler ()
		{
			if (cb_setThreads_Ljava_util_List_ == null)
				cb_setThreads_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetThreads_Ljava_util_List_);
			return cb_setThreads_Ljava_util_List_;
		}

		static void n_SetThreads_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.CrashData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.CrashData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Microsoft.Applicationinsights.Contracts.CrashDataThread> p0 = global::Android.Runtime.JavaList<global::Com.Microsoft.Applicationinsights.Contracts.CrashDataThread>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigns the borrowed Java list, wrapped as an IList, through the managed Threads
			// setter.
			__this.Threads = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getThreads;
		static IntPtr id_setThreads_Ljava_util_List_;
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Microsoft.Applicationinsights.Contracts.CrashDataThread> Threads {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='CrashData']/method[@name='getThreads' and count(parameter)=0]"
			[Register ("getThreads", "()Ljava/util/List;", "GetGetThreadsHandler")]
			get {
				if (id_getThreads == IntPtr.Zero)
					id_getThreads = JNIEnv.GetMethodID (class_ref, "getThreads", "()Ljava/util/List;");
				try {

					// As with Binaries, the returned JavaList wraps the Java list and owns its
					// local reference.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaList<global::Com.Microsoft.Applicationinsights.Contracts.CrashDataThread>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getThreads), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaList<global::Com.Microsoft.Applicationinsights.Contracts.CrashDataThread>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getThreads", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setThreads", "(Ljava/util/List;)V", "GetSetThreads_Ljava_util_List_Handler")]
			set {
				if (id_setThreads_Ljava_util_List_ == IntPtr.Zero)
					id_setThreads_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setThreads", "(Ljava/util/List;)V");
				// A local Java list reference is made from value before the call; the finally
				// block below deletes it however the call ends.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Microsoft.Applicationinsights.Contracts.CrashDataThread>.ToLocalJniHandle (value);
				try {
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setThreads_Ljava_util_List_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setThreads", "(Ljava/util/List;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getVer;
		static Delegate GetGetVerHandler ()
		{
			if (cb_getVer == null)
				cb_getVer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVer);
			return cb_getVer;
		}

		/// <summary>
		/// The value is a Java int, so it passes through JNI as a plain int with no reference to
		/// create or release.
		/// </summary>
		static int n_GetVer (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.CrashData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.CrashData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Ver;
		}

		static IntPtr id_getVer;
		public virtual unsafe int Ver {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='CrashData']/method[@name='getVer' and count(parameter)=0]"
			[Register ("getVer", "()I", "GetGetVerHandler")]
			get {
				if (id_getVer == IntPtr.Zero)
					id_getVer = JNIEnv.GetMethodID (class_ref, "getVer", "()I");
				try {

					// CallIntMethod returns the primitive directly; nothing needs wrapping or
					// freeing.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getVer);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVer", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_SetupAttributes;
		static Delegate GetSetupAttributesHandler ()
		{
			if (cb_SetupAttributes == null)
				cb_SetupAttributes = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetupAttributes);
			return cb_SetupAttributes;
		}

		/// <summary>
		/// Java-side calls to SetupAttributes land here and go on to the managed virtual method, so
		/// a subclass override runs.
		/// </summary>
		static void n_SetupAttributes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.CrashData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.CrashData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetupAttributes ();
		}

		static IntPtr id_SetupAttributes;
		[Register ("SetupAttributes", "()V", "GetSetupAttributesHandler")]
		public virtual unsafe void SetupAttributes ()
		{
			if (id_SetupAttributes == IntPtr.Zero)
				id_SetupAttributes = JNIEnv.GetMethodID (class_ref, "SetupAttributes", "()V");
			try {

				// In the subclass branch the nonvirtual call runs the Java CrashData
				// implementation. An override that calls base.SetupAttributes() then does not
				// re-enter itself through Java dispatch.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_SetupAttributes);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "SetupAttributes", "()V"));
			} finally {
			}
		}

		static Delegate cb_setVer_I;
		static Delegate GetSetVer_IHandler ()
		{
			if (cb_setVer_I == null)
				cb_setVer_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetVer_I);
			return cb_setVer_I;
		}

		/// <summary>
		/// Java's setVer(int) arrives here and is passed to the managed SetVer with the int value
		/// unchanged.
		/// </summary>
		static void n_SetVer_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Microsoft.Applicationinsights.Contracts.CrashData __this = global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Contracts.CrashData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetVer (p0);
		}

		/// <summary>
		/// Cache slot for the Java setVer(int) method ID, in the same static pattern as the other
		/// id_ fields.
		/// </summary>
		static IntPtr id_setVer_I;
	}
}
