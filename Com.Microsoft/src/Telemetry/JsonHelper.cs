/*
 * Binds the sealed Java class com/microsoft/telemetry/JsonHelper. Its class reference is looked up
 * on first access and cached in java_class_handle. Instances are created only from within this
 * assembly, by wrapping existing JNI handles.
 */
using System;
using Android.Runtime;

namespace Com.Microsoft.Telemetry {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.telemetry']/class[@name='JsonHelper']"
	[global::Android.Runtime.Register ("com/microsoft/telemetry/JsonHelper", DoNotGenerateAcw=true)]
	public sealed partial class JsonHelper : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The ref overload searches for the class only while java_class_handle is zero,
				// and otherwise returns the cached handle.
				return JNIEnv.FindClass ("com/microsoft/telemetry/JsonHelper", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (JsonHelper); }
		}

		internal JsonHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// These are per-overload method-ID caches named after each JNI signature, and they stay
		/// zero until resolved.
		/// </summary>
		static IntPtr id_convert_Z;
		static IntPtr id_convert_C;

		static IntPtr id_convert_Ljava_lang_Double_;
		static IntPtr id_convert_Ljava_lang_Float_;
		static IntPtr id_convert_Ljava_lang_Integer_;
		static IntPtr id_convert_Ljava_lang_Long_;
		static IntPtr id_convert_Ljava_lang_String_;
		static IntPtr id_writeDictionary_Ljava_io_Writer_Ljava_util_Map_;
		static IntPtr id_writeJsonSerializable_Ljava_io_Writer_Lcom_microsoft_telemetry_IJsonSerializable_;
		static IntPtr id_writeList_Ljava_io_Writer_Ljava_util_List_;
	}
}
