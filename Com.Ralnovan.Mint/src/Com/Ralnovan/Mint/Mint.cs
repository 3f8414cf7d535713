/*
 * Offers three static calls into a Java class: starting a session from a Context and a string,
 * logging an event string, and logging a Java exception. Each call looks up its static method ID
 * on first use and caches it. It then packs its arguments into stack JValues and calls a static
 * void method. The class is sealed and its constructor internal, so managed code only reaches it
 * through these static methods.
 */
using System;

using Android.Runtime;

namespace Com.Ralnovan.Mint
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralnovan.mint']/class[@name='Mint']"
	[global::Android.Runtime.Register ("com/ralnovan/mint/Mint", DoNotGenerateAcw=true)]
	public sealed class Mint : global::Java.Lang.Object
	{
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref
		{
			get { return JNIEnv.FindClass ("com/ralnovan/mint/Mint", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType
		{
			get { return typeof (Mint); }
		}

		/// <summary>
		/// Internal, so only the runtime wraps existing Java instances; code outside this assembly
		/// has no constructor to call.
		/// </summary>
		internal Mint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Zero until the first InitAndStartSession call looks the static method ID up; it is
		/// reused afterwards.
		/// </summary>
		static IntPtr id_initAndStartSession_Landroid_content_Context_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralnovan.mint']/class[@name='Mint']/method[@name='initAndStartSession' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("initAndStartSession", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public static unsafe void InitAndStartSession (global::Android.Content.Context p0, string p1)
		{
			if (id_initAndStartSession_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
				id_initAndStartSession_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "initAndStartSession", "(Landroid/content/Context;Ljava/lang/String;)V");
			// The string is made a Java local reference before the try, so the finally deletes
			// exactly the reference that was created.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				// The Context goes in as its own Java handle; only the string needed converting.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_initAndStartSession_Landroid_content_Context_Ljava_lang_String_, __args);
			} finally {
				// Runs even when the static call throws, so the local reference is not leaked on
				// failure.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static IntPtr id_logEvent_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralnovan.mint']/class[@name='Mint']/method[@name='logEvent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("logEvent", "(Ljava/lang/String;)V", "")]
		public static unsafe void LogEvent (string p0)
		{
			// Same lazy lookup as the session call: the first LogEvent resolves the method ID, and
			// later calls reuse it.
			if (id_logEvent_Ljava_lang_String_ == IntPtr.Zero)
				id_logEvent_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "logEvent", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_logEvent_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_logException_Ljava_lang_Exception_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralnovan.mint']/class[@name='Mint']/method[@name='logException' and count(parameter)=1 and parameter[1][@type='java.lang.Exception']]"
		[Register ("logException", "(Ljava/lang/Exception;)V", "")]
		public static unsafe void LogException (global::Java.Lang.Exception p0)
		{
			if (id_logException_Ljava_lang_Exception_ == IntPtr.Zero)
				id_logException_Ljava_lang_Exception_ = JNIEnv.GetStaticMethodID (class_ref, "logException", "(Ljava/lang/Exception;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The exception is passed as its existing Java handle, so no local reference is
				// created and nothing needs freeing afterwards.
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_logException_Ljava_lang_Exception_, __args);
			} finally {
			}
		}

	}
}
