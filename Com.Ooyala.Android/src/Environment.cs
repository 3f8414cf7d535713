/*
 * Wraps a Java class that holds six static string host settings and a nested Java enum of
 * environment kinds, so C# can read and change them through JNI. Each host property lazily
 * resolves its static field ID against the outer class's class_ref. It then either reads the field
 * and turns the Java string into a .NET string, or creates a Java string from the value, stores it
 * and drops the local reference. Because these are Java static fields, a write here changes the
 * value that every Java caller of the class sees in the process. EnvironmentType repeats the enum
 * pattern with its own class handle, and the public constructor builds either a plain Java
 * Environment or, for a managed subclass, that subclass's Java peer.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android {

	[global::Android.Runtime.RegisterAttribute ("com/ooyala/android/Environment", DoNotGenerateAcw=true)]
	public class Environment : global::Java.Lang.Object {
		/// <summary>
		/// There is one cached field ID per host property, shared by its getter and setter.
		/// Whichever of the two runs first does the lookup, and the other reuses it, which is why
		/// both carry the same zero check.
		/// </summary>
		static IntPtr AUTHORIZE_HOST_jfieldId;
		static IntPtr BACKLOT_HOST_jfieldId;
		static IntPtr CONTENT_TREE_HOST_jfieldId;
		static IntPtr DRM_HOST_jfieldId;
		static IntPtr JS_ANALYTICS_HOST_jfieldId;
		static IntPtr METADATA_HOST_jfieldId;

		// AUTHORIZE_HOST is of non-primitive, non-string, non-array type "Ljava/lang/String;"
		[global::Android.Runtime.RegisterAttribute ("AUTHORIZE_HOST")]
		public static string AuthorizeHost {
			get {
				if (AUTHORIZE_HOST_jfieldId == IntPtr.Zero)
					AUTHORIZE_HOST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AUTHORIZE_HOST", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AUTHORIZE_HOST_jfieldId);
				// GetString converts the Java string to a .NET string and, with TransferLocalRef,
				// takes over and releases the local reference that the field read produced.
				return JNIEnv.GetString (__ret, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (AUTHORIZE_HOST_jfieldId == IntPtr.Zero)
					AUTHORIZE_HOST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AUTHORIZE_HOST", "Ljava/lang/String;");
				// NewString creates a Java string and returns a local JNI reference that this
				// setter owns until DeleteLocalRef.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// Once stored, the Java static field keeps the string reachable by itself, so
					// the local reference is no longer needed after this call.
					JNIEnv.SetStaticField (class_ref, AUTHORIZE_HOST_jfieldId, native_value);
				} finally {
					// This sits in finally so the local reference is released even if the store
					// throws. Local references take slots in a limited per-thread table and would
					// otherwise pile up until the calling native frame returns.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// BACKLOT_HOST is of non-primitive, non-string, non-array type "Ljava/lang/String;"
		[global::Android.Runtime.RegisterAttribute ("BACKLOT_HOST")]
		public static string BacklotHost {
			get {
				// This follows the same get/set pattern as AuthorizeHost. Only the Java field name
				// and the cached ID differ.
				if (BACKLOT_HOST_jfieldId == IntPtr.Zero)
					BACKLOT_HOST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BACKLOT_HOST", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BACKLOT_HOST_jfieldId);
				return JNIEnv.GetString (__ret, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (BACKLOT_HOST_jfieldId == IntPtr.Zero)
					BACKLOT_HOST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BACKLOT_HOST", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, BACKLOT_HOST_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// CONTENT_TREE_HOST is of non-primitive, non-string, non-array type "Ljava/lang/String;"
		[global::Android.Runtime.RegisterAttribute ("CONTENT_TREE_HOST")]
		public static string ContentTreeHost {
			get {
				if (CONTENT_TREE_HOST_jfieldId == IntPtr.Zero)
					CONTENT_TREE_HOST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTENT_TREE_HOST", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONTENT_TREE_HOST_jfieldId);
				return JNIEnv.GetString (__ret, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CONTENT_TREE_HOST_jfieldId == IntPtr.Zero)
					CONTENT_TREE_HOST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTENT_TREE_HOST", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, CONTENT_TREE_HOST_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// DRM_HOST is of non-primitive, non-string, non-array type "Ljava/lang/String;"
		[global::Android.Runtime.RegisterAttribute ("DRM_HOST")]
		public static string DrmHost {
			get {
				if (DRM_HOST_jfieldId == IntPtr.Zero)
					DRM_HOST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DRM_HOST", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DRM_HOST_jfieldId);
				return JNIEnv.GetString (__ret, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (DRM_HOST_jfieldId == IntPtr.Zero)
					DRM_HOST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DRM_HOST", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, DRM_HOST_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// JS_ANALYTICS_HOST is of non-primitive, non-string, non-array type "Ljava/lang/String;"
		[global::Android.Runtime.RegisterAttribute ("JS_ANALYTICS_HOST")]
		public static string JsAnalyticsHost {
			get {
				if (JS_ANALYTICS_HOST_jfieldId == IntPtr.Zero)
					JS_ANALYTICS_HOST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "JS_ANALYTICS_HOST", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, JS_ANALYTICS_HOST_jfieldId);
				return JNIEnv.GetString (__ret, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (JS_ANALYTICS_HOST_jfieldId == IntPtr.Zero)
					JS_ANALYTICS_HOST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "JS_ANALYTICS_HOST", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, JS_ANALYTICS_HOST_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// METADATA_HOST is of non-primitive, non-string, non-array type "Ljava/lang/String;"
		[global::Android.Runtime.RegisterAttribute ("METADATA_HOST")]
		public static string MetadataHost {
			get {
				// This is the last of the six host properties. Like the others, it reads the live
				// Java value on every call, so a change made by Java code shows up here without
				// any refresh step.
				if (METADATA_HOST_jfieldId == IntPtr.Zero)
					METADATA_HOST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "METADATA_HOST", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, METADATA_HOST_jfieldId);
				return JNIEnv.GetString (__ret, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (METADATA_HOST_jfieldId == IntPtr.Zero)
					METADATA_HOST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "METADATA_HOST", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, METADATA_HOST_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.ooyala.android']/class[@name='Environment.EnvironmentType']"
		[global::Android.Runtime.RegisterAttribute ("com/ooyala/android/Environment$EnvironmentType", DoNotGenerateAcw=true)]
		public sealed class EnvironmentType : global::Java.Lang.Enum {
			/// <summary>
			/// These field IDs belong to the nested enum's Java class, so they are kept apart from
			/// the outer class's host field IDs.
			/// </summary>
			static IntPtr LOCAL_jfieldId;
			static IntPtr PRODUCTION_jfieldId;
			static IntPtr STAGING_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='Environment.EnvironmentType']/field[@name='LOCAL']"
			[Register ("LOCAL")]
			public static global::Com.Ooyala.Android.Environment.EnvironmentType Local {
				get {
					// Inside the nested type, class_ref names the enum's own property, which hides
					// the outer Environment.class_ref. These lookups therefore run against the
					// enum class, and using the outer handle would make the field lookup fail.
					if (LOCAL_jfieldId == IntPtr.Zero)
						LOCAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LOCAL", "Lcom/ooyala/android/Environment$EnvironmentType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LOCAL_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Environment.EnvironmentType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='Environment.EnvironmentType']/field[@name='PRODUCTION']"
			[Register ("PRODUCTION")]
			public static global::Com.Ooyala.Android.Environment.EnvironmentType Production {
				get {
					if (PRODUCTION_jfieldId == IntPtr.Zero)
						PRODUCTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PRODUCTION", "Lcom/ooyala/android/Environment$EnvironmentType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PRODUCTION_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Environment.EnvironmentType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='Environment.EnvironmentType']/field[@name='STAGING']"
			[Register ("STAGING")]
			public static global::Com.Ooyala.Android.Environment.EnvironmentType Staging {
				get {
					if (STAGING_jfieldId == IntPtr.Zero)
						STAGING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STAGING", "Lcom/ooyala/android/Environment$EnvironmentType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, STAGING_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Environment.EnvironmentType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This caches the enum's Java class handle separately from the outer
			/// Environment.java_class_handle. FindClass fills it on the first class_ref read inside
			/// the nested type.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/ooyala/android/Environment$EnvironmentType", ref java_class_handle);
				}
			}

			/// <summary>
			/// This points inherited members at the enum's own Java class and managed type instead
			/// of those of Java.Lang.Enum.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (global::Com.Ooyala.Android.Environment.EnvironmentType); }
			}

			/// <summary>
			/// The constructor is internal, so code outside the assembly gets instances only
			/// through the three static properties or Values(), never by construction.
			/// </summary>
			internal EnvironmentType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_valueOf_Ljava_lang_String_;
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android']/class[@name='Environment.EnvironmentType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/ooyala/android/Environment$EnvironmentType;", "")]
			public static unsafe global::Com.Ooyala.Android.Environment.EnvironmentType[] Values ()
			{
				// As with the field IDs, this is resolved once and reused. The signature says
				// values takes no arguments and returns an array of EnvironmentType.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/ooyala/android/Environment$EnvironmentType;");
				try {
					// The static call returns a local reference to a Java array. GetArray converts
					// it into an EnvironmentType array and takes ownership of that reference, and
					// the cast is needed because GetArray is declared to return the general Array.
					return (global::Com.Ooyala.Android.Environment.EnvironmentType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Ooyala.Android.Environment.EnvironmentType));
				} finally {
				}
			}
		}

		/// <summary>
		/// This is the handle for the outer Environment Java class. The host field IDs and the
		/// constructor's method ID are all resolved against it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ooyala/android/Environment", ref java_class_handle);
			}
		}

		/// <summary>
		/// As in the enum, these tell inherited members which Java class and managed type belong to
		/// this binding's own level.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Environment); }
		}

		/// <summary>
		/// This constructor is used when a Java Environment object already exists and only needs a
		/// managed wrapper. The ownership argument says whether the wrapper takes over the passed
		/// reference or leaves it with the caller.
		/// </summary>
		protected Environment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ooyala.android']/class[@name='Environment']/constructor[@name='Environment' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public  Environment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached to this managed object, so
			// the constructor returns without creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs an instance of the Java class registered for that
				// subclass rather than a plain Environment, so that Java calls to overridden
				// methods reach the managed overrides.
				if (GetType () != typeof (Environment)) {
					// StartCreateInstance allocates the Java object, and SetHandle attaches it to
					// this managed object before any Java constructor code runs.
					SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"), 
						JniHandleOwnership.TransferLocalRef);
					// FinishCreateInstance then runs the no-argument Java constructor on the
					// attached object. Keeping the two steps apart means the managed peer already
					// exists if that constructor calls back into overridden methods.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// Only the exact Environment type reaches this point, so the constructor ID is
				// resolved against Environment's own class and cached for later instances.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				// This completes the same allocate-then-construct order as the subclass branch,
				// but uses the cached constructor ID instead of a signature lookup by type.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
	}
}
