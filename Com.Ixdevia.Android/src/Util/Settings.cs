/*
 * Makes the static API of the Java class com/ixdevia/android/util/Settings callable from managed
 * code over JNI. The API covers string, file and preferences getters, accessors that take a string
 * key for cache times, tick counts, thresholds and expiration dates, user email, session ID and
 * token setters with matching getters, and Initialize, Initialized and Wipe. Each static member
 * resolves its Java method ID once into a static field and calls it on class_ref. String arguments
 * are turned into Java local references and deleted in a finally block. The managed class keeps
 * only the class handle and cached method IDs; every value is read or written through Java calls.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Ixdevia.Android.Util
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='Settings']"
	[global::Android.Runtime.Register ("com/ixdevia/android/util/Settings", DoNotGenerateAcw=true)]
	public class Settings : global::Java.Lang.Object {
		/// <summary>
		/// Holds the class reference cached by FindClass. It stays zero until the first member that
		/// reads class_ref runs.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Every static call in this file targets this reference, so the class lookup is paid only
		/// on first use.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ixdevia/android/util/Settings", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType identify Settings as the Java class and managed type
		/// behind this wrapper.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Settings); }
		}

		/// <summary>
		/// Wraps an existing Java Settings reference for the runtime. transfer tells the wrapper
		/// whether it takes over that reference.
		/// </summary>
		protected Settings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// ID of the Java no-argument Settings constructor, used only when an exact Settings is
		/// constructed.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='Settings']/constructor[@name='Settings' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public Settings () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means Java already created the object and is attaching this managed
			// peer, so no new Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs an instance of its own Java peer class. The object is
				// therefore created from GetType() and the "()V" signature instead of through the
				// Settings constructor ID.
				if (GetType () != typeof (Settings)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Allocate the object, bind it to this wrapper, then run the constructor. The
				// wrapper owns the local reference through TransferLocalRef, so nothing is deleted
				// here.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Register names the Java field this constant mirrors. As a C# const, its value is copied
		/// into calling code at compile time, so callers must be rebuilt to see a change.
		/// </summary>
		[global::Android.Runtime.Register ("API_KEY")]
		public const string ApiKey = "";

		/// <summary>
		/// Static getter for Java's GetDefaultSecurityQuestions. The returned Java String becomes a
		/// managed string, and its local reference is released through TransferLocalRef.
		/// </summary>
		static IntPtr id_GetDefaultSecurityQuestions;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='Settings']/method[@name='GetDefaultSecurityQuestions' and count(parameter)=0]"
		public static unsafe string DefaultSecurityQuestions {
			[global::Android.Runtime.Register ("GetDefaultSecurityQuestions", "()Ljava/lang/String;", "GetGetDefaultSecurityQuestionsHandler")]
			get {
				if (id_GetDefaultSecurityQuestions == IntPtr.Zero)
					id_GetDefaultSecurityQuestions = JNIEnv.GetStaticMethodID (class_ref, "GetDefaultSecurityQuestions", "()Ljava/lang/String;");
				try {

					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_GetDefaultSecurityQuestions), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// ImageCacheDirectory and StorageDirectory each wrap the java.io.File returned by a Java
		/// static getter. TransferLocalRef hands the local reference to the new wrapper.
		/// </summary>
		static IntPtr id_GetImageCacheDirectory;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='Settings']/method[@name='GetImageCacheDirectory' and count(parameter)=0]"
		public static unsafe global::Java.IO.File ImageCacheDirectory {
			[global::Android.Runtime.Register ("GetImageCacheDirectory", "()Ljava/io/File;", "GetGetImageCacheDirectoryHandler")]
			get {
				if (id_GetImageCacheDirectory == IntPtr.Zero)
					id_GetImageCacheDirectory = JNIEnv.GetStaticMethodID (class_ref, "GetImageCacheDirectory", "()Ljava/io/File;");
				try {

					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (JNIEnv.CallStaticObjectMethod  (class_ref, id_GetImageCacheDirectory), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Wraps whatever SharedPreferences object Java's GetPreferences returns as
		/// ISharedPreferences; the managed side keeps no copy of it.
		/// </summary>
		static IntPtr id_GetPreferences;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='Settings']/method[@name='GetPreferences' and count(parameter)=0]"
		public static unsafe global::Android.Content.ISharedPreferences Preferences {
			[global::Android.Runtime.Register ("GetPreferences", "()Landroid/content/SharedPreferences;", "GetGetPreferencesHandler")]
			get {
				if (id_GetPreferences == IntPtr.Zero)
					id_GetPreferences = JNIEnv.GetStaticMethodID (class_ref, "GetPreferences", "()Landroid/content/SharedPreferences;");
				try {

					return global::Java.Lang.Object.GetObject<global::Android.Content.ISharedPreferences> (JNIEnv.CallStaticObjectMethod  (class_ref, id_GetPreferences), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Calls Java's GetSecurityQuestions; SetSecurityQuestions below sends a string to the Java
		/// side. Managed code neither parses nor checks the string's contents.
		/// </summary>
		static IntPtr id_GetSecurityQuestions;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='Settings']/method[@name='GetSecurityQuestions' and count(parameter)=0]"
		public static unsafe string SecurityQuestions {
			[global::Android.Runtime.Register ("GetSecurityQuestions", "()Ljava/lang/String;", "GetGetSecurityQuestionsHandler")]
			get {
				if (id_GetSecurityQuestions == IntPtr.Zero)
					id_GetSecurityQuestions = JNIEnv.GetStaticMethodID (class_ref, "GetSecurityQuestions", "()Ljava/lang/String;");
				try {

					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_GetSecurityQuestions), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Turns p0 into a new Java String local reference and passes it as the only argument. The
		/// reference is deleted afterward, even when the Java call throws.
		/// </summary>
		static IntPtr id_SetSecurityQuestions_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='Settings']/method[@name='SetSecurityQuestions' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("SetSecurityQuestions", "(Ljava/lang/String;)V", "GetSetSecurityQuestions_Ljava_lang_String_Handler")]
		public static unsafe void SetSecurityQuestions (string p0)
		{
			if (id_SetSecurityQuestions_Ljava_lang_String_ == IntPtr.Zero)
				id_SetSecurityQuestions_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "SetSecurityQuestions", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_SetSecurityQuestions_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Returns a java.io.File wrapper from Java's GetStorageDirectory, the same way
		/// ImageCacheDirectory does.
		/// </summary>
		static IntPtr id_GetStorageDirectory;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='Settings']/method[@name='GetStorageDirectory' and count(parameter)=0]"
		public static unsafe global::Java.IO.File StorageDirectory {
			[global::Android.Runtime.Register ("GetStorageDirectory", "()Ljava/io/File;", "GetGetStorageDirectoryHandler")]
			get {
				if (id_GetStorageDirectory == IntPtr.Zero)
					id_GetStorageDirectory = JNIEnv.GetStaticMethodID (class_ref, "GetStorageDirectory", "()Ljava/io/File;");
				try {

					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (JNIEnv.CallStaticObjectMethod  (class_ref, id_GetStorageDirectory), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Sends the key string to Java's CacheTimeExceeded and returns the boolean it reports ("Z"
		/// in the signature). It takes the same single-string argument as GetLatestCacheTime and
		/// MarkLatestCacheTime.
		/// </summary>
		static IntPtr id_CacheTimeExceeded_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='Settings']/method[@name='CacheTimeExceeded' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("CacheTimeExceeded", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool CacheTimeExceeded (string p0)
		{
			if (id_CacheTimeExceeded_Ljava_lang_String_ == IntPtr.Zero)
				id_CacheTimeExceeded_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "CacheTimeExceeded", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				bool __rsval = JNIEnv.CallStaticBooleanMethod  (class_ref, id_CacheTimeExceeded_Ljava_lang_String_, __args);
				return __rsval;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Takes one string in and returns one Java String out. The argument reference is released
		/// in finally, and the result reference through TransferLocalRef inside GetString.
		/// </summary>
		static IntPtr id_GetAccessExpirationDate_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='Settings']/method[@name='GetAccessExpirationDate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("GetAccessExpirationDate", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string GetAccessExpirationDate (string p0)
		{
			if (id_GetAccessExpirationDate_Ljava_lang_String_ == IntPtr.Zero)
				id_GetAccessExpirationDate_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "GetAccessExpirationDate", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __rsval = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_GetAccessExpirationDate_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rsval;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// "J" in the signature is a 64-bit Java long, read by CallStaticLongMethod into a C# long
		/// without narrowing.
		/// </summary>
		static IntPtr id_GetLatestCacheTime_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='Settings']/method[@name='GetLatestCacheTime' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("GetLatestCacheTime", "(Ljava/lang/String;)J", "")]
		public static unsafe long GetLatestCacheTime (string p0)
		{
			if (id_GetLatestCacheTime_Ljava_lang_String_ == IntPtr.Zero)
				id_GetLatestCacheTime_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "GetLatestCacheTime", "(Ljava/lang/String;)J");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				long __rsval = JNIEnv.CallStaticLongMethod  (class_ref, id_GetLatestCacheTime_Ljava_lang_String_, __args);
				return __rsval;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// "I" in the signature is a 32-bit Java int read by CallStaticIntMethod; SetTickCount
		/// below passes the same type the other way.
		/// </summary>
		static IntPtr id_GetTickCount_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='Settings']/method[@name='GetTickCount' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("GetTickCount", "(Ljava/lang/String;)I", "")]
		public static unsafe int GetTickCount (string p0)
		{
			if (id_GetTickCount_Ljava_lang_String_ == IntPtr.Zero)
				id_GetTickCount_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "GetTickCount", "(Ljava/lang/String;)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				int __rsval = JNIEnv.CallStaticIntMethod  (class_ref, id_GetTickCount_Ljava_lang_String_, __args);
				return __rsval;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Works like GetAccessExpirationDate: a string key in and a Java String out.
		/// SetTickThresholds below sends a key and a value.
		/// </summary>
		static IntPtr id_GetTickThresholds_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='Settings']/method[@name='GetTickThresholds' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("GetTickThresholds", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string GetTickThresholds (string p0)
		{
			if (id_GetTickThresholds_Ljava_lang_String_ == IntPtr.Zero)
				id_GetTickThresholds_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "GetTickThresholds", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __rsval = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_GetTickThresholds_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rsval;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// ToJniHandle passes the wrapper's existing handle instead of making a new local
		/// reference. The finally block therefore has nothing to delete, and p0 stays owned by its
		/// caller.
		/// </summary>
		static IntPtr id_Initialize_Landroid_content_SharedPreferences_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='Settings']/method[@name='Initialize' and count(parameter)=1 and parameter[1][@type='android.content.SharedPreferences']]"
		[Register ("Initialize", "(Landroid/content/SharedPreferences;)V", "")]
		public static unsafe void Initialize (global::Android.Content.ISharedPreferences p0)
		{
			if (id_Initialize_Landroid_content_SharedPreferences_ == IntPtr.Zero)
				id_Initialize_Landroid_content_SharedPreferences_ = JNIEnv.GetStaticMethodID (class_ref, "Initialize", "(Landroid/content/SharedPreferences;)V");
			IntPtr native_p0 = JNIEnv.ToJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_Initialize_Landroid_content_SharedPreferences_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Returns the boolean from Java's Initialized. Nothing is cached on the managed side, so
		/// every call crosses JNI.
		/// </summary>
		static IntPtr id_Initialized;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='Settings']/method[@name='Initialized' and count(parameter)=0]"
		[Register ("Initialized", "()Z", "")]
		public static unsafe bool Initialized ()
		{
			if (id_Initialized == IntPtr.Zero)
				id_Initialized = JNIEnv.GetStaticMethodID (class_ref, "Initialized", "()Z");
			try {
				bool __rsval = JNIEnv.CallStaticBooleanMethod  (class_ref, id_Initialized);
				return __rsval;
			} finally {
			}
		}

		/// <summary>
		/// Sends key p0 to Java's MarkLatestCacheTime and releases the string reference. No time
		/// value crosses JNI, so any time it records is taken on the Java side.
		/// </summary>
		static IntPtr id_MarkLatestCacheTime_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='Settings']/method[@name='MarkLatestCacheTime' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("MarkLatestCacheTime", "(Ljava/lang/String;)V", "")]
		public static unsafe void MarkLatestCacheTime (string p0)
		{
			if (id_MarkLatestCacheTime_Ljava_lang_String_ == IntPtr.Zero)
				id_MarkLatestCacheTime_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "MarkLatestCacheTime", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_MarkLatestCacheTime_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Two strings fill the slots of the (String, String) signature in order: p0 first, p1
		/// second. Both references are deleted in finally. Passing them swapped would go unnoticed,
		/// since both are Java Strings.
		/// </summary>
		static IntPtr id_SetAccessExpirationDate_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='Settings']/method[@name='SetAccessExpirationDate' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("SetAccessExpirationDate", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void SetAccessExpirationDate (string p0, string p1)
		{
			if (id_SetAccessExpirationDate_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_SetAccessExpirationDate_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "SetAccessExpirationDate", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_SetAccessExpirationDate_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// p1 is a primitive, so it goes into its JValue directly and leaves nothing to release.
		/// Only the Java String for p0 is deleted.
		/// </summary>
		static IntPtr id_SetTickCount_Ljava_lang_String_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='Settings']/method[@name='SetTickCount' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("SetTickCount", "(Ljava/lang/String;I)V", "")]
		public static unsafe void SetTickCount (string p0, int p1)
		{
			if (id_SetTickCount_Ljava_lang_String_I == IntPtr.Zero)
				id_SetTickCount_Ljava_lang_String_I = JNIEnv.GetStaticMethodID (class_ref, "SetTickCount", "(Ljava/lang/String;I)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_SetTickCount_Ljava_lang_String_I, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Uses the same two-string marshalling as SetAccessExpirationDate, with the key first and
		/// the value second; GetTickThresholds above takes only the key.
		/// </summary>
		static IntPtr id_SetTickThresholds_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='Settings']/method[@name='SetTickThresholds' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("SetTickThresholds", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void SetTickThresholds (string p0, string p1)
		{
			if (id_SetTickThresholds_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_SetTickThresholds_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "SetTickThresholds", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_SetTickThresholds_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// SetUserEmail, SetUserSessionID and SetUserToken each send one string to a Java static
		/// void method and delete its local reference afterward. The no-argument UserEmail,
		/// UserSessionID and UserToken below call the Java methods with those names.
		/// </summary>
		static IntPtr id_SetUserEmail_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='Settings']/method[@name='SetUserEmail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("SetUserEmail", "(Ljava/lang/String;)V", "")]
		public static unsafe void SetUserEmail (string p0)
		{
			if (id_SetUserEmail_Ljava_lang_String_ == IntPtr.Zero)
				id_SetUserEmail_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "SetUserEmail", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_SetUserEmail_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Same marshalling as SetUserEmail, aimed at Java's SetUserSessionID.
		/// </summary>
		static IntPtr id_SetUserSessionID_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='Settings']/method[@name='SetUserSessionID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("SetUserSessionID", "(Ljava/lang/String;)V", "")]
		public static unsafe void SetUserSessionID (string p0)
		{
			if (id_SetUserSessionID_Ljava_lang_String_ == IntPtr.Zero)
				id_SetUserSessionID_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "SetUserSessionID", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_SetUserSessionID_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Same marshalling as SetUserEmail, aimed at Java's SetUserToken.
		/// </summary>
		static IntPtr id_SetUserToken_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='Settings']/method[@name='SetUserToken' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("SetUserToken", "(Ljava/lang/String;)V", "")]
		public static unsafe void SetUserToken (string p0)
		{
			if (id_SetUserToken_Ljava_lang_String_ == IntPtr.Zero)
				id_SetUserToken_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "SetUserToken", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_SetUserToken_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// SecureServerURL and ServerURL mirror the Java fields named in Register. As consts, their
		/// values are fixed into callers at compile time.
		/// </summary>
		[global::Android.Runtime.Register ("SecureServerURL")]
		public const string SecureServerURL = "";

		[global::Android.Runtime.Register ("ServerURL")]
		public const string ServerURL = "";

		/// <summary>
		/// Calls Java's UserEmail and converts the returned String; TransferLocalRef releases the
		/// local reference once it has been read.
		/// </summary>
		static IntPtr id_UserEmail;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='Settings']/method[@name='UserEmail' and count(parameter)=0]"
		[Register ("UserEmail", "()Ljava/lang/String;", "")]
		public static unsafe string UserEmail ()
		{
			if (id_UserEmail == IntPtr.Zero)
				id_UserEmail = JNIEnv.GetStaticMethodID (class_ref, "UserEmail", "()Ljava/lang/String;");
			try {
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_UserEmail), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Same no-argument string read as UserEmail, from Java's UserSessionID.
		/// </summary>
		static IntPtr id_UserSessionID;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='Settings']/method[@name='UserSessionID' and count(parameter)=0]"
		[Register ("UserSessionID", "()Ljava/lang/String;", "")]
		public static unsafe string UserSessionID ()
		{
			if (id_UserSessionID == IntPtr.Zero)
				id_UserSessionID = JNIEnv.GetStaticMethodID (class_ref, "UserSessionID", "()Ljava/lang/String;");
			try {
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_UserSessionID), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Same no-argument string read as UserEmail, from Java's UserToken.
		/// </summary>
		static IntPtr id_UserToken;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='Settings']/method[@name='UserToken' and count(parameter)=0]"
		[Register ("UserToken", "()Ljava/lang/String;", "")]
		public static unsafe string UserToken ()
		{
			if (id_UserToken == IntPtr.Zero)
				id_UserToken = JNIEnv.GetStaticMethodID (class_ref, "UserToken", "()Ljava/lang/String;");
			try {
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_UserToken), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Calls Java's Wipe with no arguments. The cached class handle and method IDs are kept,
		/// since they identify Java code rather than stored values.
		/// </summary>
		static IntPtr id_Wipe;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='Settings']/method[@name='Wipe' and count(parameter)=0]"
		[Register ("Wipe", "()V", "")]
		public static unsafe void Wipe ()
		{
			if (id_Wipe == IntPtr.Zero)
				id_Wipe = JNIEnv.GetStaticMethodID (class_ref, "Wipe", "()V");
			try {
				JNIEnv.CallStaticVoidMethod (class_ref, id_Wipe);
			} finally {
			}
		}
	}
}
