/*
 * Binds the Java TemporaryInternalStorageFileManager class. It exposes the Java lifespan constant
 * and a parameterless constructor that creates a new Java instance and attaches it to this managed
 * wrapper.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ooyala.android']/class[@name='TemporaryInternalStorageFileManager']"
	[global::Android.Runtime.Register ("com/ooyala/android/TemporaryInternalStorageFileManager", DoNotGenerateAcw=true)]
	public sealed class TemporaryInternalStorageFileManager : global::Java.Lang.Object {
		/// <summary>
		/// Mirrors the Java field TMP_LIFESPAN_MSEC. Read as milliseconds, 300000 is 300 seconds,
		/// or five minutes.
		/// </summary>
		[global::Android.Runtime.Register ("TMP_LIFESPAN_MSEC")]
		public const long TmpLifespanMsec = (long) 300000;

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ooyala/android/TemporaryInternalStorageFileManager", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TemporaryInternalStorageFileManager); }
		}

		internal TemporaryInternalStorageFileManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ooyala.android']/class[@name='TemporaryInternalStorageFileManager']/constructor[@name='TemporaryInternalStorageFileManager' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe TemporaryInternalStorageFileManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java instance is already attached before this body runs.
			// Returning here avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (TemporaryInternalStorageFileManager)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The <init>()V constructor ID is looked up once and reused by later
				// constructions.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// StartCreateInstance allocates the Java object. TransferLocalRef lets SetHandle
				// replace that local reference with the wrapper's own reference.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor on the object just allocated, so the
				// instance is initialised before the managed constructor returns.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_cleanup_Landroid_content_Context_;

		static IntPtr id_next_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
	}
}
