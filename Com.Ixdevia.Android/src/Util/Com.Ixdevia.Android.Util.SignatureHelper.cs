/*
 * Exposes the Java SignatureHelper class to managed code through a class reference that is found
 * once through JNI and then cached. Its string values are copied into C# as compile-time consts,
 * while the SIGNATURE_KEYWORDS list is read from the Java static field on every access. The public
 * constructor creates the Java object in two JNI steps, and the protected one wraps a Java object
 * that already exists.
 */
using System;
using System.Collections;
using Android.Runtime;
using System.Collections.Generic;


namespace Com.Ixdevia.Android.Util {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='SignatureHelper']"
	[global::Android.Runtime.Register ("com/ixdevia/android/util/SignatureHelper", DoNotGenerateAcw=true)]
	public class SignatureHelper : global::Java.Lang.Object {
		/// <summary>
		/// Cached class reference, zero until class_ref first runs; after that FindClass reuses it
		/// instead of searching again.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ixdevia/android/util/SignatureHelper", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, reports the Java class and managed type this wrapper binds,
		/// which the Java.Lang.Object base compares with the runtime type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (SignatureHelper); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes over the JNI
		/// reference or leaves it with the caller.
		/// </summary>
		protected SignatureHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='SignatureHelper']/field[@name='APIKEY_HEADER']"
		[Register ("APIKEY_HEADER")]
		public const string ApikeyHeader = (string) "apikey";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='SignatureHelper']/field[@name='API_KEY']"
		[Register ("API_KEY")]
		public const string ApiKey = (string) "YOUR_API_KEY";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='SignatureHelper']/field[@name='PRIVATE_KEY']"
		[Register ("PRIVATE_KEY")]
		public const string PrivateKey = (string) "YOUR_PRIVATE_KEY";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='SignatureHelper']/field[@name='PUBLIC_KEY']"
		[Register ("PUBLIC_KEY")]
		public const string PublicKey = (string) "MIIBuDCCASwGByqGSM44BAEwggEfAoGBAP1_U4EddRIpUt9KnC7s5Of2EbdSPO9EAMMeP4C2USZpRV1AIlH7WT2NWPq_xfW6MPbLm1Vs14E7gB00b_JmYLdrmVClpJ-f6AR7ECLCT7up1_63xhv4O1fnxqimFQ8E-4P208UewwI1VBNaFpEy9nXzrith1yrv8iIDGZ3RSAHHAhUAl2BQjxUjC8yykrmCouuEC_BYHPUCgYEA9-GghdabPd7LvKtcNrhXuXmUr7v6OuqC-VdMCz0HgmdRWVeOutRZT-ZxBxCBgLRJFnEj6EwoFhO3zwkyjMim4TwWeotUfI0o4KOuHiuzpnWRbqN_C_ohNWLx-2J6ASQ7zKTxvqhRkImog9_hWuWfBpKLZl6Ae1UlZAFMO_7PSSoDgYUAAoGBAKRKwK2O0kLXQHgzmkbrOMakFI98PK7_uhGFFxaGs7p_kkyzpTgZYE-y2q2sQUTdFqfdL7aWFbnWmVgQtSNvbsP9p3wQ1ibiCY6ZMJBa8cSZW2ou7_FuggXXFUUqIGaoUxJ7E6Dl8OnhHvXQ0g8WQMaHj3gVjn0PV-BGqvDxyRMS";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='SignatureHelper']/field[@name='SIGNATURE_HEADER']"
		[Register ("SIGNATURE_HEADER")]
		public const string SignatureHeader = (string) "signature";
		/// <summary>
		/// Field ID for SIGNATURE_KEYWORDS, looked up on the first read of SignatureKeywords and
		/// reused after that.
		/// </summary>
		static IntPtr SIGNATURE_KEYWORDS_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='SignatureHelper']/field[@name='SIGNATURE_KEYWORDS']"
		[Register ("SIGNATURE_KEYWORDS")]
		public static IList SignatureKeywords {
			get {
				if (SIGNATURE_KEYWORDS_jfieldId == IntPtr.Zero)
					SIGNATURE_KEYWORDS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SIGNATURE_KEYWORDS", "Ljava/util/List;");
				// Each read fetches the field again, so a list replaced on the Java side is seen;
				// TransferLocalRef hands the local reference to the JavaList wrapper, which then
				// owns its release.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SIGNATURE_KEYWORDS_jfieldId);
				return global::Android.Runtime.JavaList.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='SignatureHelper']/field[@name='TIMESTAMP_HEADER']"
		[Register ("TIMESTAMP_HEADER")]
		public const string TimestampHeader = (string) "timestamp";
		/// <summary>
		/// Constructor method ID, resolved only when SignatureHelper itself, not a subclass, is
		/// first constructed.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ixdevia.android.util']/class[@name='SignatureHelper']/constructor[@name='SignatureHelper' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SignatureHelper () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object is attached, so no second one is
			// made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass must be created from its own Java type, found through
				// GetType, so that Java calls reach its overrides; the cached id_ctor fits only
				// this exact class.
				if (GetType () != typeof (SignatureHelper)) {
					SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// StartCreateInstance allocates the object and FinishCreateInstance runs the Java
				// <init>, and the handle is set between them so the wrapper is linked before the
				// Java constructor runs.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// JNI method-ID slots, one for each Java overload, named after the Java method and its
		/// parameter signature; each starts at IntPtr.Zero.
		/// </summary>
		static IntPtr id_createSignature_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_createSortedUrl_Ljava_lang_String_Ljava_util_TreeMap_;
		static IntPtr id_getPublicKey_Ljava_lang_String_;
		static IntPtr id_main_arrayLjava_lang_String_;
		static IntPtr id_validateSignature_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
	}
}
