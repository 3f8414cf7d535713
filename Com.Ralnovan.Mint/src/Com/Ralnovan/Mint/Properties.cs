/*
 * Gives managed code access to the static fields and constants of a Java configuration class,
 * reading and writing the Java fields through JNI on each access instead of keeping managed
 * copies. Each property resolves its field or method ID on first use, stores it in a static
 * IntPtr, and then calls the JNIEnv accessor that matches the field's type against class_ref. The
 * class_ref property in turn finds and caches the Java class handle. Constructors either keep a
 * handle that is already attached or create a new Java instance. The nested RemoteSettingsProps
 * class follows the same pattern for an inner Java class and adds a static call that returns a
 * string.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;

namespace Com.Ralnovan.Mint
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralnovan.mint']/class[@name='Properties']"
	[global::Android.Runtime.Register ("com/ralnovan/mint/Properties", DoNotGenerateAcw=true)]
	public class Properties : global::Java.Lang.Object
	{
		/// <summary>
		/// These constants are compile-time values that C# inlines into its callers, so reading
		/// them never touches the Java class at runtime.
		/// </summary>
		[global::Android.Runtime.Register ("API_VERSION")]
		protected const string ApiVersion = (string) "1";
		[global::Android.Runtime.Register ("REST_VERSION")]
		public const string RestVersion = (string) "1.0";
		[global::Android.Runtime.Register ("SDK_PLATFORM")]
		protected const string SdkPlatform = (string) "Android";
		[global::Android.Runtime.Register ("SDK_VERSION")]
		protected const string SdkVersion = (string) "4.3.0";

		/// <summary>
		/// Holds the class reference that FindClass stores on first use; zero means it has not been
		/// looked up yet, and later reads of class_ref reuse the stored value.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref
		{
			get { return JNIEnv.FindClass ("com/ralnovan/mint/Properties", ref java_class_handle); }
		}

		/// <summary>
		/// Gives the Java.Lang.Object base this binding's Java class, with ThresholdType below
		/// naming the matching managed type.
		/// </summary>
		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType
		{
			get { return typeof (Properties); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; the handle and ownership mode come from the
		/// caller, and no new Java instance is created.
		/// </summary>
		protected Properties (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ralnovan.mint']/class[@name='Properties']/constructor[@name='Properties' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public Properties () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a Java object is already attached to this wrapper, the constructor returns
			// instead of creating another one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java instance of its own type, so the object is
				// created from GetType() with the "()V" signature instead of from the bound class.
				if (GetType () != typeof (Properties)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor method ID is resolved once and cached in id_ctor, with zero
				// meaning it is not yet known.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// StartCreateInstance allocates the Java object and hands its local reference to
				// this wrapper through TransferLocalRef. FinishCreateInstance then runs the Java
				// constructor on that object.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralnovan.mint']/class[@name='Properties']/field[@name='USER_OPTEDOUT']"
		[Register ("USER_OPTEDOUT")]
		public static bool UserOptedout
		{
			get
			{
				// The getter and the setter share one cached field ID, so whichever runs first
				// resolves the "Z" (Java boolean) field and the other reuses it.
				if (USER_OPTEDOUT_jfieldId == IntPtr.Zero)
					USER_OPTEDOUT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USER_OPTEDOUT", "Z");
				return JNIEnv.GetStaticBooleanField (class_ref, USER_OPTEDOUT_jfieldId);
			}

			set
			{
				if (USER_OPTEDOUT_jfieldId == IntPtr.Zero)
					USER_OPTEDOUT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USER_OPTEDOUT", "Z");
				try {
					// Writes the Java static field directly, so Java code that reads USER_OPTEDOUT
					// sees the new value immediately.
					JNIEnv.SetStaticField (class_ref, USER_OPTEDOUT_jfieldId, value);
				} finally {
				}
			}
		}
		static IntPtr USER_OPTEDOUT_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralnovan.mint']/class[@name='Properties']/field[@name='excludedUrls']"
		[Register ("excludedUrls")]
		public static global::Com.Ralnovan.Mint.ExcludedUrls ExcludedUrls
		{
			get
			{
				if (excludedUrls_jfieldId == IntPtr.Zero)
					excludedUrls_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "excludedUrls", "Lcom/ralnovan/mint/ExcludedUrls;");
				// GetObject takes the returned local reference with TransferLocalRef, so the
				// wrapper becomes its owner and no separate DeleteLocalRef is needed. This
				// property has no setter.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, excludedUrls_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Ralnovan.Mint.ExcludedUrls> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr excludedUrls_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralnovan.mint']/class[@name='Properties']/field[@name='flushOnlyOverWiFi']"
		[Register ("flushOnlyOverWiFi")]
		public static bool FlushOnlyOverWiFi
		{
			get
			{
				if (flushOnlyOverWiFi_jfieldId == IntPtr.Zero)
					flushOnlyOverWiFi_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "flushOnlyOverWiFi", "Z");
				// Reads the Java field on every get, so a change made from the Java side shows up
				// on the next read.
				return JNIEnv.GetStaticBooleanField (class_ref, flushOnlyOverWiFi_jfieldId);
			}

			set
			{
				if (flushOnlyOverWiFi_jfieldId == IntPtr.Zero)
					flushOnlyOverWiFi_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "flushOnlyOverWiFi", "Z");
				try {
					JNIEnv.SetStaticField (class_ref, flushOnlyOverWiFi_jfieldId, value);
				} finally {
				}
			}
		}
		static IntPtr flushOnlyOverWiFi_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralnovan.mint']/class[@name='Properties']/field[@name='isKitKat']"
		[Register ("isKitKat")]
		public static bool IsKitKat
		{
			get
			{
				if (isKitKat_jfieldId == IntPtr.Zero)
					isKitKat_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "isKitKat", "Z");
				return JNIEnv.GetStaticBooleanField (class_ref, isKitKat_jfieldId);
			}

			set
			{
				if (isKitKat_jfieldId == IntPtr.Zero)
					isKitKat_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "isKitKat", "Z");
				try {
					JNIEnv.SetStaticField (class_ref, isKitKat_jfieldId, value);
				} finally {
				}
			}
		}
		static IntPtr isKitKat_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralnovan.mint']/class[@name='Properties']/field[@name='lastPingTime']"
		[Register ("lastPingTime")]
		public static long LastPingTime
		{
			get
			{
				if (lastPingTime_jfieldId == IntPtr.Zero)
					lastPingTime_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "lastPingTime", "J");
				// "J" is the JNI signature for a Java long, which matches the 64-bit C# long, so
				// values such as 1700000000000 pass through unchanged in both directions.
				return JNIEnv.GetStaticLongField (class_ref, lastPingTime_jfieldId);
			}

			set
			{
				if (lastPingTime_jfieldId == IntPtr.Zero)
					lastPingTime_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "lastPingTime", "J");
				try {
					JNIEnv.SetStaticField (class_ref, lastPingTime_jfieldId, value);
				} finally {
				}
			}
		}
		static IntPtr lastPingTime_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralnovan.mint']/class[@name='Properties']/field[@name='lastView']"
		[Register ("lastView")]
		public static string LastView
		{
			get
			{
				if (lastView_jfieldId == IntPtr.Zero)
					lastView_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "lastView", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, lastView_jfieldId);
				// GetString converts the Java string into a managed string and takes over the
				// local reference it was given.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}

			set
			{
				if (lastView_jfieldId == IntPtr.Zero)
					lastView_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "lastView", "Ljava/lang/String;");
				// NewString creates a temporary local reference. The finally block deletes it
				// after SetStaticField returns, because the Java field keeps its own reference to
				// the string; without the delete, the local reference would remain until the JNI
				// frame ends.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, lastView_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		static IntPtr lastView_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralnovan.mint']/class[@name='Properties']/field[@name='lastViewTime']"
		[Register ("lastViewTime")]
		public static long LastViewTime
		{
			get
			{
				if (lastViewTime_jfieldId == IntPtr.Zero)
					lastViewTime_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "lastViewTime", "J");
				// Follows the same "J" long mapping as LastPingTime and shares the same lazy
				// field-ID lookup.
				return JNIEnv.GetStaticLongField (class_ref, lastViewTime_jfieldId);
			}

			set
			{
				if (lastViewTime_jfieldId == IntPtr.Zero)
					lastViewTime_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "lastViewTime", "J");
				try {
					JNIEnv.SetStaticField (class_ref, lastViewTime_jfieldId, value);
				} finally {
				}
			}
		}
		static IntPtr lastViewTime_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralnovan.mint']/class[@name='Properties']/field[@name='transactions']"
		[Register ("transactions")]
		public static global::System.Collections.IList Transactions
		{
			get
			{
				if (transactions_jfieldId == IntPtr.Zero)
					transactions_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "transactions", "Ljava/util/ArrayList;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, transactions_jfieldId);
				return global::Android.Runtime.JavaList.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}

			set
			{
				if (transactions_jfieldId == IntPtr.Zero)
					transactions_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "transactions", "Ljava/util/ArrayList;");
				// ToLocalJniHandle turns the managed list into a local Java reference, and the
				// finally block releases that reference after assignment, in the same way as the
				// string setter.
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, transactions_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		static IntPtr transactions_jfieldId;

		static IntPtr id_ctor;
		static IntPtr id_isPluginInitialized;
		static IntPtr id_initialize_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralnovan.mint']/class[@name='Properties']/method[@name='isPluginInitialized' and count(parameter)=0]"
		public static bool IsPluginInitialized
		{
			[global::Android.Runtime.Register ("isPluginInitialized", "()Z", "GetIsPluginInitializedHandler")]
			get
			{
				// The static method ID is resolved once, but the Java method is called on every
				// read, so the result reflects the Java side's current state instead of a stored
				// value.
				if (id_isPluginInitialized == IntPtr.Zero)
					id_isPluginInitialized = JNIEnv.GetStaticMethodID (class_ref, "isPluginInitialized", "()Z");
				try {

					return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isPluginInitialized);
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.ralnovan.mint']/class[@name='Properties']/class[@name='Properties.RemoteSettingsProps']"
		[global::Android.Runtime.Register ("com/ralnovan/mint/Properties$RemoteSettingsProps", DoNotGenerateAcw=true)]
		public class RemoteSettingsProps : global::Java.Lang.Object
		{
			/// <summary>
			/// The nested class keeps its own class handle; the "$" in the name is the JNI form of
			/// a nested Java class.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref
			{
				get { return JNIEnv.FindClass ("com/ralnovan/mint/Properties$RemoteSettingsProps", ref java_class_handle); }
			}

			protected override IntPtr ThresholdClass
			{
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType
			{
				get { return typeof (Properties.RemoteSettingsProps); }
			}

			/// <summary>
			/// Wraps an existing Java instance of the nested class without creating a new one,
			/// using the handle and ownership the caller provides.
			/// </summary>
			protected RemoteSettingsProps (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_ctor;

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ralnovan.mint']/class[@name='Properties']/class[@name='Properties.RemoteSettingsProps']/constructor[@name='Properties.RemoteSettingsProps' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public RemoteSettingsProps () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				try {
					// As in the outer class, a managed subclass gets a Java instance created from
					// its own type; otherwise the cached "<init>" ID is used below.
					if (GetType () != typeof (RemoteSettingsProps)) {
						SetHandle (
								global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
									JniHandleOwnership.TransferLocalRef);
						global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
						return;
					}

					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

			static IntPtr id_toReadableFormat;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralnovan.mint']/class[@name='Properties']/class[@name='Properties.RemoteSettingsProps']/method[@name='toReadableFormat' and count(parameter)=0]"
			[Register ("toReadableFormat", "()Ljava/lang/String;", "")]
			public static unsafe string ToReadableFormat ()
			{
				// Resolves the static method ID on the first call, then passes each returned
				// string to GetString, which converts it and releases its local reference through
				// TransferLocalRef.
				if (id_toReadableFormat == IntPtr.Zero)
					id_toReadableFormat = JNIEnv.GetStaticMethodID (class_ref, "toReadableFormat", "()Ljava/lang/String;");
				try {

					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_toReadableFormat), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

		}

	}
}
