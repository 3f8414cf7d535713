/*
 * Wraps a Java MetricData object so .NET code on Android can use it through JNI. Each getter or
 * method looks up a JNI method ID on first use, caches it, and calls into Java on the wrapped
 * Handle. If the runtime type is exactly MetricData, the call is virtual. For a managed subclass,
 * the Java class's own implementation is called non-virtually through ThresholdClass. The static
 * n_ methods handle calls in the other direction: Java reaches them through delegates that the
 * Get...Handler methods build lazily, and they look up the managed object for the Java reference
 * and forward to the managed member. Strings, lists and maps are converted between JNI handles and
 * .NET types on every crossing.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Com.Microsoft.Applicationinsights.Contracts;

namespace Com.Microsoft.Applicationinsights.Contracts {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='MetricData']"
	[Register ("com/microsoft/applicationinsights/contracts/MetricData", DoNotGenerateAcw=true)]
	public partial class MetricData : global::Com.Microsoft.Telemetry.ITelemetry {
		/// <summary>
		/// JNI class reference for the Java MetricData class. FindClass fills it the first time
		/// class_ref is read and reuses it after that.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/microsoft/applicationinsights/contracts/MetricData", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where this binding ends and managed subclasses
		/// begin. Each member below compares GetType() with ThresholdType to choose between a
		/// virtual and a non-virtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MetricData); }
		}

		/// <summary>
		/// Used when an existing Java instance needs a managed wrapper. The transfer argument says
		/// whether this wrapper takes over the JNI reference it is given.
		/// </summary>
		protected MetricData (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='MetricData']/constructor[@name='MetricData' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public MetricData () : 
				base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, so no second Java instance
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java instance is created from the subclass's own
				// Java type using the "()V" signature. This lets Java-side overrides reach the
				// subclass.
				if (GetType () != typeof (MetricData)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The no-argument constructor ID is looked up once and reused for every later
				// construction of an exact MetricData.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// TransferLocalRef gives the local reference from StartCreateInstance to this
				// object. FinishCreateInstance then runs the Java constructor on that handle.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of getBaseType. It is created on the first request
		/// and reused after that.
		/// </summary>
		static Delegate cb_getBaseType;
#pragma warning disable 0169
		static Delegate GetGetBaseTypeHandler ()
		{
			if (cb_getBaseType == null)
				cb_getBaseType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBaseType);
			return cb_getBaseType;
		}

		/// <summary>
		/// Called from Java. DoNotTransfer leaves the caller's reference untouched, and the managed
		/// string is returned to Java as a newly created Java string.
		/// </summary>
		static IntPtr n_GetBaseType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<MetricData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.BaseType);
		}
#pragma warning restore 0169

		static IntPtr id_getBaseType;
		public override string BaseType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='MetricData']/method[@name='getBaseType' and count(parameter)=0]"
			[Register ("getBaseType", "()Ljava/lang/String;", "GetGetBaseTypeHandler")]
			get {
				if (id_getBaseType == IntPtr.Zero)
					id_getBaseType = JNIEnv.GetMethodID (class_ref, "getBaseType", "()Ljava/lang/String;");
				try {
					// An exact MetricData uses the cached method ID for a virtual call. A subclass
					// calls the Java class's implementation non-virtually and looks up its method
					// ID on every call rather than caching it.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBaseType), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBaseType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getEnvelopeName;
#pragma warning disable 0169
		static Delegate GetGetEnvelopeNameHandler ()
		{
			if (cb_getEnvelopeName == null)
				cb_getEnvelopeName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEnvelopeName);
			return cb_getEnvelopeName;
		}

		/// <summary>
		/// Same route as n_GetBaseType: find the managed object for the Java reference, read
		/// EnvelopeName, and return it as a new Java string.
		/// </summary>
		static IntPtr n_GetEnvelopeName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<MetricData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.EnvelopeName);
		}
#pragma warning restore 0169

		static IntPtr id_getEnvelopeName;
		public override string EnvelopeName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='MetricData']/method[@name='getEnvelopeName' and count(parameter)=0]"
			[Register ("getEnvelopeName", "()Ljava/lang/String;", "GetGetEnvelopeNameHandler")]
			get {
				if (id_getEnvelopeName == IntPtr.Zero)
					id_getEnvelopeName = JNIEnv.GetMethodID (class_ref, "getEnvelopeName", "()Ljava/lang/String;");
				try {
					// Uses the same virtual or non-virtual choice as BaseType. The returned local
					// string reference is consumed by GetString through TransferLocalRef.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getEnvelopeName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEnvelopeName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getMetrics;
		static Delegate cb_setMetrics_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetGetMetricsHandler ()
		{
			if (cb_getMetrics == null)
				cb_getMetrics = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMetrics);
			return cb_getMetrics;
		}

		static IntPtr n_GetMetrics (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<MetricData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed list into a local JNI reference, which Java receives as a
			// java.util.List.
			return JavaList<global::Com.Microsoft.Applicationinsights.Contracts.DataPoint>.ToLocalJniHandle (__this.Metrics);
		}

		static Delegate GetSetMetrics_Ljava_util_List_Handler ()
		{
			if (cb_setMetrics_Ljava_util_List_ == null)
				cb_setMetrics_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMetrics_Ljava_util_List_);
			return cb_setMetrics_Ljava_util_List_;
		}

		static void n_SetMetrics_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<MetricData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java list without taking ownership of its reference, then assigns
			// it through the managed Metrics setter.
			var p0 = JavaList<global::Com.Microsoft.Applicationinsights.Contracts.DataPoint>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Metrics = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getMetrics;
		static IntPtr id_setMetrics_Ljava_util_List_;
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Microsoft.Applicationinsights.Contracts.DataPoint> Metrics {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='MetricData']/method[@name='getMetrics' and count(parameter)=0]"
			[Register ("getMetrics", "()Ljava/util/List;", "GetGetMetricsHandler")]
			get {
				if (id_getMetrics == IntPtr.Zero)
					id_getMetrics = JNIEnv.GetMethodID (class_ref, "getMetrics", "()Ljava/util/List;");
				try {
					// The Java list returned by getMetrics is wrapped with TransferLocalRef, so
					// the resulting IList owns the local reference from the call.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaList<global::Com.Microsoft.Applicationinsights.Contracts.DataPoint>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getMetrics), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaList<global::Com.Microsoft.Applicationinsights.Contracts.DataPoint>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMetrics", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setMetrics", "(Ljava/util/List;)V", "GetSetMetrics_Ljava_util_List_Handler")]
			set {
				if (id_setMetrics_Ljava_util_List_ == IntPtr.Zero)
					id_setMetrics_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setMetrics", "(Ljava/util/List;)V");
				// The value becomes a local Java list reference before the call. The finally block
				// deletes it whether or not the call throws.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Microsoft.Applicationinsights.Contracts.DataPoint>.ToLocalJniHandle (value);
				try {
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (native_value);
					// The argument array passes that one list reference to setMetrics. The call is
					// virtual or non-virtual under the same rule the getters use.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setMetrics_Ljava_util_List_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMetrics", "(Ljava/util/List;)V"), __args);
				} finally {
					// Deleting the local reference here keeps repeated sets within one native
					// frame from filling the JNI local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getProperties;
		static Delegate cb_setProperties_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetGetPropertiesHandler ()
		{
			if (cb_getProperties == null)
				cb_getProperties = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProperties);
			return cb_getProperties;
		}

		static IntPtr n_GetProperties (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<MetricData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed dictionary goes back to Java as a local java.util.Map reference, with
			// string keys and values.
			return JavaDictionary<string, string>.ToLocalJniHandle (__this.Properties);
		}

		static Delegate GetSetProperties_Ljava_util_Map_Handler ()
		{
			if (cb_setProperties_Ljava_util_Map_ == null)
				cb_setProperties_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetProperties_Ljava_util_Map_);
			return cb_setProperties_Ljava_util_Map_;
		}

		static void n_SetProperties_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<MetricData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java map is wrapped as a string-to-string dictionary without taking ownership of
			// its reference, then passed to the managed Properties.
			var p0 = JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Properties = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getProperties;
		static IntPtr id_setProperties_Ljava_util_Map_;
		public override unsafe global::System.Collections.Generic.IDictionary<string, string> Properties {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='MetricData']/method[@name='getProperties' and count(parameter)=0]"
			[Register ("getProperties", "()Ljava/util/Map;", "GetGetPropertiesHandler")]
			get {
				if (id_getProperties == IntPtr.Zero)
					id_getProperties = JNIEnv.GetMethodID (class_ref, "getProperties", "()Ljava/util/Map;");
				try {
					// The Java map from getProperties is wrapped with TransferLocalRef. Reads and
					// writes on the returned dictionary therefore act on that Java map, not on a
					// managed copy.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getProperties), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProperties", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getVer;
#pragma warning disable 0169
		static Delegate GetGetVerHandler ()
		{
			if (cb_getVer == null)
				cb_getVer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVer);
			return cb_getVer;
		}

		/// <summary>
		/// The int crosses JNI as a primitive, so no handle conversion or reference cleanup is
		/// needed, unlike the string, list and map members.
		/// </summary>
		static int n_GetVer (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<MetricData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Ver;
		}
#pragma warning restore 0169

		static IntPtr id_getVer;
		public virtual unsafe int Ver {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='MetricData']/method[@name='getVer' and count(parameter)=0]"
			[Register ("getVer", "()I", "GetGetVerHandler")]
			get {
				if (id_getVer == IntPtr.Zero)
					id_getVer = JNIEnv.GetMethodID (class_ref, "getVer", "()I");
				try {
					// CallIntMethod returns the Java int directly, so this getter only has to
					// choose between a virtual and a non-virtual call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getVer);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVer", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_SetupAttributes;
#pragma warning disable 0169
		static Delegate GetSetupAttributesHandler ()
		{
			if (cb_SetupAttributes == null)
				cb_SetupAttributes = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetupAttributes);
			return cb_SetupAttributes;
		}

		/// <summary>
		/// Java calls of SetupAttributes arrive here and are forwarded to the managed virtual
		/// method. An override in a subclass therefore runs for calls that start in Java.
		/// </summary>
		static void n_SetupAttributes (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<MetricData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetupAttributes ();
		}
#pragma warning restore 0169

		static IntPtr id_SetupAttributes;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.contracts']/class[@name='MetricData']/method[@name='SetupAttributes' and count(parameter)=0]"
		[Register ("SetupAttributes", "()V", "GetSetupAttributesHandler")]
		public virtual unsafe void SetupAttributes ()
		{
			if (id_SetupAttributes == IntPtr.Zero)
				id_SetupAttributes = JNIEnv.GetMethodID (class_ref, "SetupAttributes", "()V");
			try {

				// For a subclass, the non-virtual call runs the Java class's own SetupAttributes.
				// Calling it virtually could dispatch back to this managed override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_SetupAttributes);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "SetupAttributes", "()V"));
			} finally {
			}
		}

		static Delegate cb_setVer_I;
#pragma warning disable 0169
		static Delegate GetSetVer_IHandler ()
		{
			if (cb_setVer_I == null)
				cb_setVer_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetVer_I);
			return cb_setVer_I;
		}

		/// <summary>
		/// Java calls of setVer(int) arrive here and are forwarded to the managed SetVer, with the
		/// int passed through unchanged.
		/// </summary>
		static void n_SetVer_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = Java.Lang.Object.GetObject<MetricData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetVer (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setVer_I;
	}
}
