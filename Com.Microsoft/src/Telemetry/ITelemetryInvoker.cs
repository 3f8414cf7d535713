/*
 * Exposes the getters of the Java ITelemetry interface as managed properties. Each getter resolves
 * its JNI method ID from class_ref on first use and caches it in a static field. It then calls the
 * method on Handle and passes the returned local reference to a converter, using TransferLocalRef
 * so that the converter takes ownership. Strings come back as managed strings, and the Map comes
 * back as a string dictionary.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Microsoft.Telemetry {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.microsoft.telemetry']/interface[@name='ITelemetry']"
	[global::Android.Runtime.RegisterAttribute ("com/microsoft/telemetry/ITelemetry", DoNotGenerateAcw=true)]
	internal partial class ITelemetryInvoker : global::Com.Microsoft.Telemetry.ITelemetry {

		static IntPtr id_getBaseType;

		protected override global::System.Type ThresholdType {
			get { return typeof (ITelemetryInvoker); }
		}
		public ITelemetryInvoker (IntPtr handle, JniHandleOwnership transfer) :
			base (handle, transfer) {}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.telemetry']/interface[@name='ITelemetry']/method[@name='getBaseType' and count(parameter)=0]"
		public override unsafe string BaseType {
			[Register("getBaseType", "()Ljava/lang/String;", "GetGetBaseTypeHandler")]
			get {
				// The static cache is shared by every instance, so the lookup through class_ref
				// happens only while the ID is still zero.
				if (id_getBaseType == IntPtr.Zero)
					id_getBaseType = JNIEnv.GetMethodID (class_ref, "getBaseType", "()Ljava/lang/String;");
				try {
					// TransferLocalRef gives the local reference from CallObjectMethod to
					// GetString, which releases it after reading, so repeated calls do not pile up
					// local references.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getBaseType), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getEnvelopeName;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.telemetry']/interface[@name='ITelemetry']/method[@name='getEnvelopeName' and count(parameter)=0]"
		public override unsafe string EnvelopeName {
			[Register("getEnvelopeName", "()Ljava/lang/String;", "GetGetEnvelopeNameHandler")]
			get {
				if (id_getEnvelopeName == IntPtr.Zero)
					id_getEnvelopeName = JNIEnv.GetMethodID (class_ref, "getEnvelopeName", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getEnvelopeName), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getProperties;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.telemetry']/interface[@name='ITelemetry']/method[@name='getProperties' and count(parameter)=0]"
		public override unsafe global::System.Collections.Generic.IDictionary<string, string> Properties {
			[Register("getProperties", "()Ljava/util/Map;", "GetGetPropertiesHandler")]
			get {
				if (id_getProperties == IntPtr.Zero)
					id_getProperties = JNIEnv.GetMethodID (class_ref, "getProperties", "()Ljava/util/Map;");
				try {
					// This follows the same ownership handoff as the string getters: FromJniHandle
					// takes the returned Map reference and yields it typed as IDictionary<string,
					// string>.
					return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getProperties), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_setVer_I;
		static IntPtr id_setProperties_Ljava_util_Map_;
	}
}
