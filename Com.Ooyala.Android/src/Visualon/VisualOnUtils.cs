/*
 * Binds the Java VisualOnUtils class: three integer constants copied from its Java fields, a lazy
 * lookup of its class, and a no-argument constructor that creates a matching Java object.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android.Visualon
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ooyala.android.visualon']/class[@name='VisualOnUtils']"
	[global::Android.Runtime.RegisterAttribute ("com/ooyala/android/visualon/VisualOnUtils", DoNotGenerateAcw=true)]
	public class VisualOnUtils : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android.visualon']/class[@name='VisualOnUtils']/field[@name='BUFFER_SIZE']"
		[Register ("BUFFER_SIZE")]
		public const int BufferSize = (int) 4096;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android.visualon']/class[@name='VisualOnUtils']/field[@name='CONNECTION_TIMEOUT']"
		[Register ("CONNECTION_TIMEOUT")]
		public const int ConnectionTimeout = (int) 60000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android.visualon']/class[@name='VisualOnUtils']/field[@name='READ_DATA_TIMEOUT']"
		[Register ("READ_DATA_TIMEOUT")]
		public const int ReadDataTimeout = (int) 60000;

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass stores the class it finds in java_class_handle, so every lookup after
				// the first reuses it.
				return JNIEnv.FindClass ("com/ooyala/android/visualon/VisualOnUtils", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (VisualOnUtils); }
		}

		protected VisualOnUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ooyala.android.visualon']/class[@name='VisualOnUtils']/constructor[@name='VisualOnUtils' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public VisualOnUtils ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a handle is already attached, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs its own Java class, so the object is built from the
				// runtime type and the constructor signature rather than from this class's cached
				// constructor ID.
				if (GetType () != typeof (VisualOnUtils)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is looked up once and kept in a static field that every
				// instance shares.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Creation is split into two steps: the new object's handle is attached with
				// TransferLocalRef before FinishCreateInstance runs the Java constructor.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_DownloadFile_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_DownloadFile_Ljava_lang_String_Ljava_lang_String_I;
		static IntPtr id_checkFileExists_Ljava_lang_String_;
		static IntPtr id_cleanupLocalFiles_Landroid_content_Context_;
		static IntPtr id_copyFile_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_getLocalFileDir_Landroid_content_Context_;
	}

}
