/*
 * Wraps the abstract Java class com/microsoft/telemetry/ITelemetry so managed code can read its
 * base type and envelope name, get and replace its string property map, and set its version. Each
 * bound call looks up its JNI method ID once and caches it in a static field. It then dispatches
 * virtually when the object is exactly this type, or non-virtually against the Java class when a
 * managed subclass is involved. Maps cross the boundary as JavaDictionary wrappers around local
 * references.
 */
using System;
using Android.Runtime;

namespace Com.Microsoft.Telemetry {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.telemetry']/class[@name='ITelemetry']"
	[global::Android.Runtime.Register ("com/microsoft/telemetry/ITelemetry", DoNotGenerateAcw=true)]
	public abstract class ITelemetry : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/microsoft/telemetry/ITelemetry", ref java_class_handle);
			}
		}

		/// <summary>
		/// The members below consult this: calls on a managed subclass go non-virtually to this
		/// Java class, so they reach the Java implementation instead of re-entering a managed
		/// override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ITelemetry); }
		}

		protected ITelemetry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.telemetry']/class[@name='ITelemetry']/method[@name='getBaseType' and count(parameter)=0]"
		public abstract unsafe string BaseType {
			[Register ("getBaseType", "()Ljava/lang/String;", "")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.telemetry']/class[@name='ITelemetry']/method[@name='getEnvelopeName' and count(parameter)=0]"
		public abstract unsafe string EnvelopeName {
			[Register ("getEnvelopeName", "()Ljava/lang/String;", "")]
			get;
		}

		static IntPtr id_getProperties;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.telemetry']/class[@name='ITelemetry']/method[@name='getProperties' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> Properties {
			[Register ("getProperties", "()Ljava/util/Map;", "")]
			get {
				// A zero ID means the method has not been looked up yet; once resolved against
				// class_ref, the ID stays valid for the static class reference.
				if (id_getProperties == IntPtr.Zero)
					id_getProperties = JNIEnv.GetMethodID (class_ref, "getProperties", "()Ljava/util/Map;");
				try {
					// When the runtime type is a managed subclass, the method ID is looked up
					// against ThresholdClass on every call instead of being read from the cache,
					// and the returned local reference is handed to the dictionary wrapper.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getProperties), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProperties", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setProperties", "(Ljava/util/Map;)V", "")]
			set {
				if (id_setProperties_Ljava_util_Map_ == IntPtr.Zero)
					id_setProperties_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setProperties", "(Ljava/util/Map;)V");
				// The managed dictionary becomes a local JNI reference, which the finally block
				// deletes even if the Java call throws, so repeated sets do not accumulate local
				// references.
				IntPtr native_value = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (value);
				try {
					// The single argument travels in a stack-allocated JValue array, which is why
					// the property is marked unsafe.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setProperties_Ljava_util_Map_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setProperties", "(Ljava/util/Map;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		static IntPtr id_setProperties_Ljava_util_Map_;

		static IntPtr id_setVer_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.telemetry']/class[@name='ITelemetry']/method[@name='setVer' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setVer", "(I)V", "")]
		public virtual unsafe void SetVer (int p0)
		{
			// Follows the same pattern as the Properties setter, but the int goes straight into
			// the JValue and there is no reference to release.
			if (id_setVer_I == IntPtr.Zero)
				id_setVer_I = JNIEnv.GetMethodID (class_ref, "setVer", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setVer_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVer", "(I)V"), __args);
			} finally {
			}
		}

	}
}
