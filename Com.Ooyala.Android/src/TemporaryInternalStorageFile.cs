/*
 * Wraps a Java TemporaryInternalStorageFile object so C# can read its absolute path and its Java
 * File. The class is sealed and its only constructor is internal and takes an existing JNI
 * reference, so managed callers get instances already built on the Java side. Both getters share
 * one cached class reference and resolve their method IDs on first use.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ooyala.android']/class[@name='TemporaryInternalStorageFile']"
	[global::Android.Runtime.Register ("com/ooyala/android/TemporaryInternalStorageFile", DoNotGenerateAcw=true)]
	public sealed class TemporaryInternalStorageFile : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ooyala/android/TemporaryInternalStorageFile", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TemporaryInternalStorageFile); }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer value says whether the wrapper takes over
		/// the given reference.
		/// </summary>
		internal TemporaryInternalStorageFile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;

		static IntPtr id_getAbsolutePath;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android']/class[@name='TemporaryInternalStorageFile']/method[@name='getAbsolutePath' and count(parameter)=0]"
		public unsafe string AbsolutePath {
			[global::Android.Runtime.Register ("getAbsolutePath", "()Ljava/lang/String;", "GetGetAbsolutePathHandler")]
			get {
				// Resolved on the first read and kept in a static field for every later instance
				// and call.
				if (id_getAbsolutePath == IntPtr.Zero)
					id_getAbsolutePath = JNIEnv.GetMethodID (class_ref, "getAbsolutePath", "()Ljava/lang/String;");
				try {
					// GetString turns the returned Java string into a .NET string. With
					// TransferLocalRef, it also frees the local reference.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAbsolutePath), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getFile;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android']/class[@name='TemporaryInternalStorageFile']/method[@name='getFile' and count(parameter)=0]"
		public unsafe global::Java.IO.File File {
			[global::Android.Runtime.Register ("getFile", "()Ljava/io/File;", "GetGetFileHandler")]
			get {
				if (id_getFile == IntPtr.Zero)
					id_getFile = JNIEnv.GetMethodID (class_ref, "getFile", "()Ljava/io/File;");
				try {
					// Returns a Java.IO.File wrapper. TransferLocalRef gives it ownership of the
					// local reference from the call.
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (JNIEnv.CallObjectMethod  (Handle, id_getFile), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_write_Ljava_lang_String_;
	}
}
