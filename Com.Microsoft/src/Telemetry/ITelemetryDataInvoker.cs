/*
 * Wraps a Java object that implements com/microsoft/telemetry/ITelemetryData so that managed code
 * can call it through JNI. The constructor first checks the handle against the interface class,
 * which is resolved once. It then keeps a global reference to the object's runtime class, which
 * Serialize uses to resolve its method ID and Dispose releases. n_Serialize_Ljava_io_Writer_
 * handles calls in the other direction: it wraps the incoming JNI handles and dispatches to a
 * managed Serialize, through a delegate that is built once and then reused.
 */
using System;
using Android.Runtime;

namespace Com.Microsoft.Telemetry {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.microsoft.telemetry']/interface[@name='ITelemetryData']"
	[global::Android.Runtime.RegisterAttribute ("com/microsoft/telemetry/ITelemetryData", DoNotGenerateAcw=true)]
	internal partial class ITelemetryDataInvoker : global::Java.Lang.Object, global::Com.Microsoft.Telemetry.ITelemetryData {
		/// <summary>
		/// Resolved once at type initialization; only Validate uses it, while method lookups use
		/// the per-instance class_ref.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/microsoft/telemetry/ITelemetryData");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ITelemetryDataInvoker); }
		}

		/// <summary>
		/// Owned by this instance from construction until Dispose deletes it.
		/// </summary>
		IntPtr class_ref;

		public ITelemetryDataInvoker (IntPtr handle, JniHandleOwnership transfer)
			: base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current native
			// frame, so it is promoted to a global reference and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		public static new global::Com.Microsoft.Telemetry.ITelemetryData GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Microsoft.Telemetry.ITelemetryData> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// This runs inside the base constructor call, so a handle of the wrong type throws
			// before any wrapper takes ownership of it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.microsoft.telemetry.ITelemetryData"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field means a second Dispose skips DeleteGlobalRef.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Per instance because it is resolved from this instance's class_ref; it stays zero until
		/// the first Serialize call.
		/// </summary>
		IntPtr id_serialize_Ljava_io_Writer_;

		static Delegate cb_serialize_Ljava_io_Writer_;
		static Delegate GetSerialize_Ljava_io_Writer_Handler ()
		{
			if (cb_serialize_Ljava_io_Writer_ == null)
				cb_serialize_Ljava_io_Writer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Serialize_Ljava_io_Writer_);
			return cb_serialize_Ljava_io_Writer_;
		}

		static void n_Serialize_Ljava_io_Writer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer: the calling JNI frame still owns both handles, so the wrappers must
			// not release them.
			Com.Microsoft.Telemetry.ITelemetryData __this = global::Java.Lang.Object.GetObject<Com.Microsoft.Telemetry.ITelemetryData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.Writer p0 = global::Java.Lang.Object.GetObject<Java.IO.Writer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Serialize (p0);
		}


		[Register ("serialize", "(Ljava/io/Writer;)V", "")]
		public unsafe void Serialize (global::Java.IO.Writer p0)
		{
			if (id_serialize_Ljava_io_Writer_ == IntPtr.Zero)
				id_serialize_Ljava_io_Writer_ = JNIEnv.GetMethodID (class_ref, "serialize", "(Ljava/io/Writer;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_serialize_Ljava_io_Writer_, __args);
			} finally {
			}
		}
	}
}
