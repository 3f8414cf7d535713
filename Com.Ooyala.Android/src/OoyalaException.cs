/*
 * Wraps the Java OoyalaException and its nested OoyalaErrorCode enum so managed code can read an
 * exception's error code and the enum's constants through JNI. Each JNI method or field ID is
 * looked up on first use and cached in a static IntPtr, and each Java object returned is wrapped
 * with GetObject, which takes over the local reference. The Code getter is also registered with a
 * native callback, n_GetCode, so Java calls to getCode on the peer of a managed subclass are
 * routed back into managed code. Class references come from class_ref, which caches the FindClass
 * result per type.
 */
using System;
using Android.App;
using Android.Content;
using Android.Media;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Java.Interop;
using Java.Lang;

namespace Com.Ooyala.Android {
	/// <summary>
	/// DoNotGenerateAcw means no Java callable wrapper is emitted for this type; the existing Java
	/// class com.ooyala.android.OoyalaException is used directly.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/ooyala/android/OoyalaException", DoNotGenerateAcw = true)]
	public class OoyalaException : global::Java.Lang.Exception {
		/// <summary>
		/// Holds this type's own cached class reference; new keeps it separate from any same-named
		/// member further up the hierarchy.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// FindClass receives java_class_handle by ref, looks the class up on the first access and
		/// reuses the stored handle afterwards.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ooyala/android/OoyalaException", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the members below which Java class and managed
		/// type this binding stands for; comparing GetType() with ThresholdType chooses between
		/// virtual and non-virtual JNI calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (OoyalaException); }
		}
		static IntPtr id_ctor_Lcom_ooyala_android_OoyalaException_OoyalaErrorCode_Ljava_lang_Throwable_;
		static IntPtr id_ctor_Lcom_ooyala_android_OoyalaException_OoyalaErrorCode_;
		static IntPtr id_ctor_Lcom_ooyala_android_OoyalaException_OoyalaErrorCode_Ljava_lang_String_;
		static IntPtr id_ctor_Lcom_ooyala_android_OoyalaException_OoyalaErrorCode_Ljava_lang_String_Ljava_lang_Throwable_;
		/// <summary>
		/// Method ID of getCode, looked up on the first read of Code and reused for later reads.
		/// </summary>
		static IntPtr id_getCode;

		/// <summary>
		/// Builds the delegate for the getCode connector named in Code's Register attribute once
		/// and caches it in cb_getCode, so the runtime can register n_GetCode as the native
		/// implementation for Java peers of managed subclasses.
		/// </summary>
		static Delegate GetGetCodeHandler ()
		{
			if (cb_getCode == null)
				cb_getCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCode);
			return cb_getCode;
		}

		/// <summary>
		/// Called from Java: resolves the managed wrapper for native__this without taking ownership
		/// of the caller's reference, reads Code through managed dispatch so a C# override is
		/// honored, and hands the result back as a new local JNI handle.
		/// </summary>
		static IntPtr n_GetCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.OoyalaException __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaException> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Code);
		}
		/// <summary>
		/// Cached connector delegate; null until GetGetCodeHandler runs the first time.
		/// </summary>
		static Delegate cb_getCode;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaException']/method[@name='getCode' and count(parameter)=0]"
		public virtual global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode Code {
			[Register ("getCode", "()Lcom/ooyala/android/OoyalaException$OoyalaErrorCode;", "GetGetCodeHandler")]
			get {
				// The zero check means GetMethodID runs on the first read and later reads reuse
				// the stored ID.
				if (id_getCode == IntPtr.Zero)
					id_getCode = JNIEnv.GetMethodID (class_ref, "getCode", "()Lcom/ooyala/android/OoyalaException$OoyalaErrorCode;");
				try {

					// For an exact OoyalaException a normal virtual call is made. For a managed
					// subclass the call is non-virtual on ThresholdClass, so a C# override that
					// reads base.Code reaches the Java getCode instead of re-entering itself
					// through the Java peer. GetObject takes over the returned local reference in
					// both branches.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode> (JNIEnv.CallObjectMethod  (Handle, id_getCode), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCode", "()Lcom/ooyala/android/OoyalaException$OoyalaErrorCode;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		/// <summary>
		/// Used by the runtime to wrap an existing Java exception handle; transfer says whether
		/// this wrapper takes ownership of that reference.
		/// </summary>
		protected OoyalaException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Binds the Java enum OoyalaException.OoyalaErrorCode. Its constants are not stored in
		/// managed code; each property below reads the matching static Java field and wraps the
		/// result.
		/// </summary>
		[Register ("com/ooyala/android/OoyalaException$OoyalaErrorCode", DoNotGenerateAcw=true)]
		public sealed class OoyalaErrorCode : global::Java.Lang.Enum {
			/// <summary>
			/// Cache for this enum's own class reference, kept apart from the outer exception's
			/// cache.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// FindClass stores the lookup in java_class_handle on first use; the nested Java class
			/// is named with a dollar sign, as JNI requires for inner classes.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/ooyala/android/OoyalaException$OoyalaErrorCode", ref java_class_handle);
				}
			}

			/// <summary>
			/// Identifies the bound Java enum class to the Java.Lang.Enum base wrapper.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (OoyalaException.OoyalaErrorCode); }
			}

			/// <summary>
			/// Internal, so code outside this assembly cannot construct wrappers; they come from
			/// GetObject wrapping handles read from Java.
			/// </summary>
			internal OoyalaErrorCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			/// <summary>
			/// Static method ID of values(), looked up on the first call to Values.
			/// </summary>
			static IntPtr id_values;
			/// <summary>
			/// One cached static field ID per error constant; each stays IntPtr.Zero until its
			/// property is first read, and the property then stores the ID from GetStaticFieldID.
			/// </summary>
			static IntPtr ERROR_ADVERTISING_ID_FAILURE_jfieldId;
			static IntPtr ERROR_AUTHORIZATION_FAILED_jfieldId;
			static IntPtr ERROR_AUTHORIZATION_HEARTBEAT_FAILED_jfieldId;
			static IntPtr ERROR_AUTHORIZATION_INVALID_jfieldId;
			static IntPtr ERROR_AUTHORIZATION_SIGNATURE_INVALID_jfieldId;
			static IntPtr ERROR_CONTENT_TREE_INVALID_jfieldId;
			static IntPtr ERROR_CONTENT_TREE_NEXT_FAILED_jfieldId;
			static IntPtr ERROR_DEVICE_BINDING_FAILED_jfieldId;
			static IntPtr ERROR_DEVICE_ID_TOO_LONG_jfieldId;
			static IntPtr ERROR_DEVICE_INVALID_AUTH_TOKEN_jfieldId;
			static IntPtr ERROR_DEVICE_LIMIT_REACHED_jfieldId;
			static IntPtr ERROR_DRM_FILE_DOWNLOAD_FAILED_jfieldId;
			static IntPtr ERROR_DRM_GENERAL_FAILURE_jfieldId;
			static IntPtr ERROR_DRM_PERSONALIZATION_FAILED_jfieldId;
			static IntPtr ERROR_DRM_RIGHTS_SERVER_ERROR_jfieldId;
			static IntPtr ERROR_INTERNAL_ANDROID_jfieldId;
			static IntPtr ERROR_METADATA_FETCH_FAILED_jfieldId;
			static IntPtr ERROR_PLAYBACK_FAILED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaException.OoyalaErrorCode']/field[@name='ERROR_ADVERTISING_ID_FAILURE']"
			[Register ("ERROR_ADVERTISING_ID_FAILURE")]
			public static global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode ErrorAdvertisingIdFailure {
				get {
					// First read: the field ID is zero, so GetStaticFieldID resolves
					// ERROR_ADVERTISING_ID_FAILURE with the enum's type descriptor and caches it;
					// later reads go straight to GetStaticObjectField.
					if (ERROR_ADVERTISING_ID_FAILURE_jfieldId == IntPtr.Zero)
						ERROR_ADVERTISING_ID_FAILURE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_ADVERTISING_ID_FAILURE", "Lcom/ooyala/android/OoyalaException$OoyalaErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_ADVERTISING_ID_FAILURE_jfieldId);
					// GetObject wraps the returned local reference and takes ownership of it, so
					// repeated reads do not pile up local references.
					return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaException.OoyalaErrorCode']/field[@name='ERROR_AUTHORIZATION_FAILED']"
			[Register ("ERROR_AUTHORIZATION_FAILED")]
			public static global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode ErrorAuthorizationFailed {
				get {
					// The field ID is resolved against class_ref, so this read also triggers the
					// enum class lookup if nothing has done so yet.
					if (ERROR_AUTHORIZATION_FAILED_jfieldId == IntPtr.Zero)
						ERROR_AUTHORIZATION_FAILED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_AUTHORIZATION_FAILED", "Lcom/ooyala/android/OoyalaException$OoyalaErrorCode;");
					// The constant itself is fetched on every read; just the field ID is cached.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_AUTHORIZATION_FAILED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaException.OoyalaErrorCode']/field[@name='ERROR_AUTHORIZATION_HEARTBEAT_FAILED']"
			[Register ("ERROR_AUTHORIZATION_HEARTBEAT_FAILED")]
			public static global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode ErrorAuthorizationHeartbeatFailed {
				get {
					// The descriptor names the enum type itself, matching the static field's Java
					// type; a mismatched descriptor would make the field lookup fail.
					if (ERROR_AUTHORIZATION_HEARTBEAT_FAILED_jfieldId == IntPtr.Zero)
						ERROR_AUTHORIZATION_HEARTBEAT_FAILED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_AUTHORIZATION_HEARTBEAT_FAILED", "Lcom/ooyala/android/OoyalaException$OoyalaErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_AUTHORIZATION_HEARTBEAT_FAILED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaException.OoyalaErrorCode']/field[@name='ERROR_AUTHORIZATION_INVALID']"
			[Register ("ERROR_AUTHORIZATION_INVALID")]
			public static global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode ErrorAuthorizationInvalid {
				get {
					// Same lazy pattern: zero means not yet resolved, any other value is reused as
					// the field ID.
					if (ERROR_AUTHORIZATION_INVALID_jfieldId == IntPtr.Zero)
						ERROR_AUTHORIZATION_INVALID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_AUTHORIZATION_INVALID", "Lcom/ooyala/android/OoyalaException$OoyalaErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_AUTHORIZATION_INVALID_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaException.OoyalaErrorCode']/field[@name='ERROR_AUTHORIZATION_SIGNATURE_INVALID']"
			[Register ("ERROR_AUTHORIZATION_SIGNATURE_INVALID")]
			public static global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode ErrorAuthorizationSignatureInvalid {
				get {
					// Looks the field up by its Java name ERROR_AUTHORIZATION_SIGNATURE_INVALID;
					// the managed property uses the Pascal-case form of that name.
					if (ERROR_AUTHORIZATION_SIGNATURE_INVALID_jfieldId == IntPtr.Zero)
						ERROR_AUTHORIZATION_SIGNATURE_INVALID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_AUTHORIZATION_SIGNATURE_INVALID", "Lcom/ooyala/android/OoyalaException$OoyalaErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_AUTHORIZATION_SIGNATURE_INVALID_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaException.OoyalaErrorCode']/field[@name='ERROR_CONTENT_TREE_INVALID']"
			[Register ("ERROR_CONTENT_TREE_INVALID")]
			public static global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode ErrorContentTreeInvalid {
				get {
					// GetStaticFieldID runs on the first access; later accesses find a nonzero
					// cached ID.
					if (ERROR_CONTENT_TREE_INVALID_jfieldId == IntPtr.Zero)
						ERROR_CONTENT_TREE_INVALID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_CONTENT_TREE_INVALID", "Lcom/ooyala/android/OoyalaException$OoyalaErrorCode;");
					// Reads the static object field from the class, not from an instance, since
					// enum constants are static members of the enum class.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_CONTENT_TREE_INVALID_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaException.OoyalaErrorCode']/field[@name='ERROR_CONTENT_TREE_NEXT_FAILED']"
			[Register ("ERROR_CONTENT_TREE_NEXT_FAILED")]
			public static global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode ErrorContentTreeNextFailed {
				get {
					// Field ID for ERROR_CONTENT_TREE_NEXT_FAILED lives in its own static slot, so
					// lookups for other constants do not affect it.
					if (ERROR_CONTENT_TREE_NEXT_FAILED_jfieldId == IntPtr.Zero)
						ERROR_CONTENT_TREE_NEXT_FAILED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_CONTENT_TREE_NEXT_FAILED", "Lcom/ooyala/android/OoyalaException$OoyalaErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_CONTENT_TREE_NEXT_FAILED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaException.OoyalaErrorCode']/field[@name='ERROR_DEVICE_BINDING_FAILED']"
			[Register ("ERROR_DEVICE_BINDING_FAILED")]
			public static global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode ErrorDeviceBindingFailed {
				get {
					// After the first access the stored ID is reused, so each later read costs one
					// JNI field read plus wrapping.
					if (ERROR_DEVICE_BINDING_FAILED_jfieldId == IntPtr.Zero)
						ERROR_DEVICE_BINDING_FAILED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_DEVICE_BINDING_FAILED", "Lcom/ooyala/android/OoyalaException$OoyalaErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_DEVICE_BINDING_FAILED_jfieldId);
					// Wrapped as OoyalaErrorCode, the same managed type that OoyalaException.Code
					// returns.
					return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaException.OoyalaErrorCode']/field[@name='ERROR_DEVICE_ID_TOO_LONG']"
			[Register ("ERROR_DEVICE_ID_TOO_LONG")]
			public static global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode ErrorDeviceIdTooLong {
				get {
					// Lazy field ID lookup keyed by the Java constant name
					// ERROR_DEVICE_ID_TOO_LONG.
					if (ERROR_DEVICE_ID_TOO_LONG_jfieldId == IntPtr.Zero)
						ERROR_DEVICE_ID_TOO_LONG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_DEVICE_ID_TOO_LONG", "Lcom/ooyala/android/OoyalaException$OoyalaErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_DEVICE_ID_TOO_LONG_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaException.OoyalaErrorCode']/field[@name='ERROR_DEVICE_INVALID_AUTH_TOKEN']"
			[Register ("ERROR_DEVICE_INVALID_AUTH_TOKEN")]
			public static global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode ErrorDeviceInvalidAuthToken {
				get {
					// The field ID must be nonzero before the read below, so it is resolved and
					// cached here first.
					if (ERROR_DEVICE_INVALID_AUTH_TOKEN_jfieldId == IntPtr.Zero)
						ERROR_DEVICE_INVALID_AUTH_TOKEN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_DEVICE_INVALID_AUTH_TOKEN", "Lcom/ooyala/android/OoyalaException$OoyalaErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_DEVICE_INVALID_AUTH_TOKEN_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaException.OoyalaErrorCode']/field[@name='ERROR_DEVICE_LIMIT_REACHED']"
			[Register ("ERROR_DEVICE_LIMIT_REACHED")]
			public static global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode ErrorDeviceLimitReached {
				get {
					// Resolves ERROR_DEVICE_LIMIT_REACHED once and keeps the ID in its dedicated
					// static field.
					if (ERROR_DEVICE_LIMIT_REACHED_jfieldId == IntPtr.Zero)
						ERROR_DEVICE_LIMIT_REACHED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_DEVICE_LIMIT_REACHED", "Lcom/ooyala/android/OoyalaException$OoyalaErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_DEVICE_LIMIT_REACHED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaException.OoyalaErrorCode']/field[@name='ERROR_DRM_FILE_DOWNLOAD_FAILED']"
			[Register ("ERROR_DRM_FILE_DOWNLOAD_FAILED")]
			public static global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode ErrorDrmFileDownloadFailed {
				get {
					// Checks the cached ID for ERROR_DRM_FILE_DOWNLOAD_FAILED and looks it up on
					// first use.
					if (ERROR_DRM_FILE_DOWNLOAD_FAILED_jfieldId == IntPtr.Zero)
						ERROR_DRM_FILE_DOWNLOAD_FAILED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_DRM_FILE_DOWNLOAD_FAILED", "Lcom/ooyala/android/OoyalaException$OoyalaErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_DRM_FILE_DOWNLOAD_FAILED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaException.OoyalaErrorCode']/field[@name='ERROR_DRM_GENERAL_FAILURE']"
			[Register ("ERROR_DRM_GENERAL_FAILURE")]
			public static global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode ErrorDrmGeneralFailure {
				get {
					// First access stores the ID for ERROR_DRM_GENERAL_FAILURE; later accesses
					// skip GetStaticFieldID.
					if (ERROR_DRM_GENERAL_FAILURE_jfieldId == IntPtr.Zero)
						ERROR_DRM_GENERAL_FAILURE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_DRM_GENERAL_FAILURE", "Lcom/ooyala/android/OoyalaException$OoyalaErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_DRM_GENERAL_FAILURE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaException.OoyalaErrorCode']/field[@name='ERROR_DRM_PERSONALIZATION_FAILED']"
			[Register ("ERROR_DRM_PERSONALIZATION_FAILED")]
			public static global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode ErrorDrmPersonalizationFailed {
				get {
					// The descriptor here is the same enum type descriptor used by every constant
					// in this class.
					if (ERROR_DRM_PERSONALIZATION_FAILED_jfieldId == IntPtr.Zero)
						ERROR_DRM_PERSONALIZATION_FAILED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_DRM_PERSONALIZATION_FAILED", "Lcom/ooyala/android/OoyalaException$OoyalaErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_DRM_PERSONALIZATION_FAILED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaException.OoyalaErrorCode']/field[@name='ERROR_DRM_RIGHTS_SERVER_ERROR']"
			[Register ("ERROR_DRM_RIGHTS_SERVER_ERROR")]
			public static global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode ErrorDrmRightsServerError {
				get {
					// Resolves ERROR_DRM_RIGHTS_SERVER_ERROR by name against the enum class on
					// first read.
					if (ERROR_DRM_RIGHTS_SERVER_ERROR_jfieldId == IntPtr.Zero)
						ERROR_DRM_RIGHTS_SERVER_ERROR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_DRM_RIGHTS_SERVER_ERROR", "Lcom/ooyala/android/OoyalaException$OoyalaErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_DRM_RIGHTS_SERVER_ERROR_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaException.OoyalaErrorCode']/field[@name='ERROR_INTERNAL_ANDROID']"
			[Register ("ERROR_INTERNAL_ANDROID")]
			public static global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode ErrorInternalAndroid {
				get {
					// Lazy lookup of ERROR_INTERNAL_ANDROID; the cached ID is reused by every
					// later read.
					if (ERROR_INTERNAL_ANDROID_jfieldId == IntPtr.Zero)
						ERROR_INTERNAL_ANDROID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_INTERNAL_ANDROID", "Lcom/ooyala/android/OoyalaException$OoyalaErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_INTERNAL_ANDROID_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaException.OoyalaErrorCode']/field[@name='ERROR_METADATA_FETCH_FAILED']"
			[Register ("ERROR_METADATA_FETCH_FAILED")]
			public static global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode ErrorMetadataFetchFailed {
				get {
					// Field ID for ERROR_METADATA_FETCH_FAILED is resolved once and then kept.
					if (ERROR_METADATA_FETCH_FAILED_jfieldId == IntPtr.Zero)
						ERROR_METADATA_FETCH_FAILED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_METADATA_FETCH_FAILED", "Lcom/ooyala/android/OoyalaException$OoyalaErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_METADATA_FETCH_FAILED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaException.OoyalaErrorCode']/field[@name='ERROR_PLAYBACK_FAILED']"
			[Register ("ERROR_PLAYBACK_FAILED")]
			public static global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode ErrorPlaybackFailed {
				get {
					// Resolves ERROR_PLAYBACK_FAILED on first access, like the other constants.
					if (ERROR_PLAYBACK_FAILED_jfieldId == IntPtr.Zero)
						ERROR_PLAYBACK_FAILED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_PLAYBACK_FAILED", "Lcom/ooyala/android/OoyalaException$OoyalaErrorCode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_PLAYBACK_FAILED_jfieldId);
					// Returns a managed wrapper that takes over the local reference from
					// GetStaticObjectField.
					return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android']/class[@name='OoyalaException.OoyalaErrorCode']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/ooyala/android/OoyalaException$OoyalaErrorCode;", "")]
			public static unsafe global::Com.Ooyala.Android.OoyalaException.OoyalaErrorCode[] Values ()
			{
				// values() is a static method, so its ID comes from GetStaticMethodID and is
				// cached in id_values after the first call.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/ooyala/android/OoyalaException$OoyalaErrorCode;");
				try {
					// Java's values() returns a fresh array of all constants in declaration order;
					// GetArray converts it to a managed OoyalaErrorCode array, taking over the
					// local array reference.
					return (OoyalaException.OoyalaErrorCode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (OoyalaException.OoyalaErrorCode));
				} finally {
				}
			}

		}
	}
}
