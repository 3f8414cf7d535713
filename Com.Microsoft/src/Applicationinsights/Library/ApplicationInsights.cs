/*
 * Exposes the Java enum type com.microsoft.applicationinsights.library.ApplicationInsights to
 * managed code through JNI, so C# callers can read its INSTANCE constant and call its static and
 * instance methods. Every member follows the same path. It resolves the Java class through
 * class_ref, looks up a field or method ID once and keeps it in a static IntPtr, then makes the
 * JNI call and wraps whatever comes back. Static members go through class_ref, while Application,
 * Context and StartInstance go through the Handle of an existing wrapper such as Instance. Local
 * references returned by Java are passed to the wrapping call with TransferLocalRef, and
 * references this code creates itself are deleted in finally blocks.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Microsoft.Applicationinsights.Library;
using Com.Microsoft.Applicationinsights.Library.Config;
using Java.Lang;

namespace Com.Microsoft.Applicationinsights.Library {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ApplicationInsights']"
	[global::Android.Runtime.Register ("com/microsoft/applicationinsights/library/ApplicationInsights", DoNotGenerateAcw=true)]
	public sealed class ApplicationInsights : global::Java.Lang.Enum {
		/// <summary>
		/// Cached JNI field ID for the static INSTANCE field; IntPtr.Zero means it has not been
		/// looked up yet.
		/// </summary>
		static IntPtr INSTANCE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ApplicationInsights']/field[@name='INSTANCE']"
		[Register ("INSTANCE")]
		public static ApplicationInsights Instance {
			get {
				// The field ID is resolved only on the first read; later reads reuse it and only
				// fetch the field value.
				if (INSTANCE_jfieldId == IntPtr.Zero)
					INSTANCE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INSTANCE", "Lcom/microsoft/applicationinsights/library/ApplicationInsights;");
				// Each read goes back to the Java static field and gets a new local reference,
				// rather than keeping the object on the managed side.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INSTANCE_jfieldId);
				// TransferLocalRef passes the local reference to the wrapper lookup, which takes
				// care of releasing it, so no DeleteLocalRef is needed here.
				return global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Library.ApplicationInsights> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the Java class reference once class_ref has resolved it; every member of this type
		/// shares it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass fills java_class_handle by reference on the first call and returns the
				// stored value afterwards, so the lookup by slash-separated JNI class name happens
				// once.
				return JNIEnv.FindClass ("com/microsoft/applicationinsights/library/ApplicationInsights", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type paired with ThresholdClass, used by the base class to match the wrapper
		/// to its Java class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ApplicationInsights); }
		}

		/// <summary>
		/// Used when an existing Java object is wrapped, for example by GetObject in Instance,
		/// ValueOf or Values; transfer says whether the wrapper takes over javaReference.
		/// </summary>
		internal ApplicationInsights (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID cache for getApplication; like every id_ field in this file it starts as
		/// IntPtr.Zero and is filled on first use.
		/// </summary>
		static IntPtr id_getApplication;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ApplicationInsights']/method[@name='getApplication' and count(parameter)=0]"
		protected global::Android.App.Application Application {
			[Register ("getApplication", "()Landroid/app/Application;", "GetGetApplicationHandler")]
			get {
				// This is an instance method, so GetMethodID is used instead of GetStaticMethodID
				// and the call below targets this object's Handle.
				if (id_getApplication == IntPtr.Zero)
					id_getApplication = JNIEnv.GetMethodID (class_ref, "getApplication", "()Landroid/app/Application;");
				try {
					// The JNI signature must match the Java method exactly or the ID lookup fails;
					// the returned local reference is wrapped as an Android Application.
					return global::Java.Lang.Object.GetObject<global::Android.App.Application> (JNIEnv.CallObjectMethod  (Handle, id_getApplication), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Method ID cache for the static getChannelType call.
		/// </summary>
		static IntPtr id_getChannelType;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ApplicationInsights']/method[@name='getChannelType' and count(parameter)=0]"
		public static global::Com.Microsoft.Applicationinsights.Library.ChannelType ChannelType {
			[Register ("getChannelType", "()Lcom/microsoft/applicationinsights/library/ChannelType;", "GetGetChannelTypeHandler")]
			get {
				if (id_getChannelType == IntPtr.Zero)
					id_getChannelType = JNIEnv.GetStaticMethodID (class_ref, "getChannelType", "()Lcom/microsoft/applicationinsights/library/ChannelType;");
				try {
					// Static call on class_ref; the returned enum constant is wrapped as a
					// ChannelType, the enum type defined alongside this class.
					return global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Library.ChannelType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getChannelType), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Method ID cache for setChannelType, keyed by its one-parameter signature.
		/// </summary>
		static IntPtr id_setChannelType_Lcom_microsoft_applicationinsights_library_ChannelType_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ApplicationInsights']/method[@name='setChannelType' and count(parameter)=1 and parameter[1][@type='com.microsoft.applicationinsights.library.ChannelType']]"
		[Register ("setChannelType", "(Lcom/microsoft/applicationinsights/library/ChannelType;)V", "")]
		public static unsafe void SetChannelType (global::Com.Microsoft.Applicationinsights.Library.ChannelType value)
		{
			if (id_setChannelType_Lcom_microsoft_applicationinsights_library_ChannelType_ == IntPtr.Zero)
				id_setChannelType_Lcom_microsoft_applicationinsights_library_ChannelType_ = JNIEnv.GetStaticMethodID (class_ref, "setChannelType", "(Lcom/microsoft/applicationinsights/library/ChannelType;)V");
			try {
				// One JValue slot on the stack carries the single argument; stackalloc is why the
				// method is marked unsafe.
				JValue* __args = stackalloc JValue [1];
				// The ChannelType wrapper is passed to Java as its underlying Java object.
				__args [0] = new JValue (value);
				// This path creates no reference of its own, so nothing needs deleting afterwards,
				// unlike SetCommonProperties.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setChannelType_Lcom_microsoft_applicationinsights_library_ChannelType_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Method ID cache for getCommonProperties, whose Java return type is java.util.Map.
		/// </summary>
		static IntPtr id_getCommonProperties;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ApplicationInsights']/method[@name='getCommonProperties' and count(parameter)=0]"
		public static global::System.Collections.Generic.IDictionary<string,string> CommonProperties {
			[Register ("getCommonProperties", "()Ljava/util/Map;", "GetGetCommonPropertiesHandler")]
			get {
				if (id_getCommonProperties == IntPtr.Zero)
					id_getCommonProperties = JNIEnv.GetStaticMethodID (class_ref, "getCommonProperties", "()Ljava/util/Map;");
				try {
					// FromJniHandle presents the returned java.util.Map as
					// IDictionary<string,string> and takes over the local reference.
					return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_getCommonProperties), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Method ID cache for setCommonProperties, taking a java.util.Map.
		/// </summary>
		static IntPtr id_setCommonProperties_Ljava_util_Map_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ApplicationInsights']/method[@name='setCommonProperties' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
		[Register ("setCommonProperties", "(Ljava/util/Map;)V", "")]
		public static unsafe void SetCommonProperties (global::System.Collections.Generic.IDictionary<string, string> value)
		{
			if (id_setCommonProperties_Ljava_util_Map_ == IntPtr.Zero)
				id_setCommonProperties_Ljava_util_Map_ = JNIEnv.GetStaticMethodID (class_ref, "setCommonProperties", "(Ljava/util/Map;)V");
			// Converts the managed dictionary into a Java Map local reference before the call,
			// because the Java method can only receive a Java object.
			IntPtr native_value = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (value);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setCommonProperties_Ljava_util_Map_, __args);
			} finally {
				// The local reference from ToLocalJniHandle belongs to this method and is deleted
				// even if the Java call throws, so repeated calls do not pile up local references.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Method ID cache for the static getConfig call.
		/// </summary>
		static IntPtr id_getConfig;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ApplicationInsights']/method[@name='getConfig' and count(parameter)=0]"
		public static global::Com.Microsoft.Applicationinsights.Library.Config.ApplicationInsightsConfig Config {
			[Register ("getConfig", "()Lcom/microsoft/applicationinsights/library/config/ApplicationInsightsConfig;", "GetGetConfigHandler")]
			get {
				if (id_getConfig == IntPtr.Zero)
					id_getConfig = JNIEnv.GetStaticMethodID (class_ref, "getConfig", "()Lcom/microsoft/applicationinsights/library/config/ApplicationInsightsConfig;");
				try {
					// Wraps the returned object as ApplicationInsightsConfig from the Config
					// namespace.
					return global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Library.Config.ApplicationInsightsConfig> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getConfig), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Method ID cache for the instance method getContext.
		/// </summary>
		static IntPtr id_getContext;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ApplicationInsights']/method[@name='getContext' and count(parameter)=0]"
		protected global::Android.Content.Context Context {
			[Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler")]
			get {
				if (id_getContext == IntPtr.Zero)
					id_getContext = JNIEnv.GetMethodID (class_ref, "getContext", "()Landroid/content/Context;");
				try {
					// Like Application, this reads from the specific Java object behind Handle
					// rather than from the class.
					return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallObjectMethod  (Handle, id_getContext), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Method ID cache for isDeveloperMode, which returns a JNI boolean (Z).
		/// </summary>
		static IntPtr id_isDeveloperMode;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ApplicationInsights']/method[@name='isDeveloperMode' and count(parameter)=0]"
		public static bool DeveloperMode {
			[Register ("isDeveloperMode", "()Z", "GetIsDeveloperModeHandler")]
			get {
				if (id_isDeveloperMode == IntPtr.Zero)
					id_isDeveloperMode = JNIEnv.GetStaticMethodID (class_ref, "isDeveloperMode", "()Z");
				try {
					// A boolean result comes back as a plain value with no reference attached, so
					// no ownership handling is needed.
					return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isDeveloperMode);
				} finally {
				}
			}
		}

		/// <summary>
		/// Method ID cache for setDeveloperMode(boolean).
		/// </summary>
		static IntPtr id_setDeveloperMode_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ApplicationInsights']/method[@name='setDeveloperMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setDeveloperMode", "(Z)V", "")]
		public static unsafe void SetDeveloperMode (bool value)
		{
			if (id_setDeveloperMode_Z == IntPtr.Zero)
				id_setDeveloperMode_Z = JNIEnv.GetStaticMethodID (class_ref, "setDeveloperMode", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The bool goes through JValue as a JNI boolean, matching the Z in the signature.
				__args [0] = new JValue (value);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setDeveloperMode_Z, __args);
			} finally {
			}
		}

		/// <summary>
		/// Method ID cache for the static getInstrumentationKey call.
		/// </summary>
		static IntPtr id_getInstrumentationKey;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ApplicationInsights']/method[@name='getInstrumentationKey' and count(parameter)=0]"
		protected static string InstrumentationKey {
			[Register ("getInstrumentationKey", "()Ljava/lang/String;", "GetGetInstrumentationKeyHandler")]
			get {
				if (id_getInstrumentationKey == IntPtr.Zero)
					id_getInstrumentationKey = JNIEnv.GetStaticMethodID (class_ref, "getInstrumentationKey", "()Ljava/lang/String;");
				try {
					// GetString copies the returned Java string into a managed string and, through
					// TransferLocalRef, releases the local reference.
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstrumentationKey), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// The disable and enable members that follow, eight in all, share one shape: a no-argument
		/// static void Java method called on class_ref with its ID cached on first use.
		/// </summary>
		static IntPtr id_disableAutoAppearanceTracking;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ApplicationInsights']/method[@name='disableAutoAppearanceTracking' and count(parameter)=0]"
		[Register ("disableAutoAppearanceTracking", "()V", "")]
		public static void DisableAutoAppearanceTracking ()
		{
			if (id_disableAutoAppearanceTracking == IntPtr.Zero)
				id_disableAutoAppearanceTracking = JNIEnv.GetStaticMethodID (class_ref, "disableAutoAppearanceTracking", "()V");
			try {
				// Nothing is returned and no reference is created, so each toggle is a single JNI
				// call and its effect lives entirely on the Java side.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_disableAutoAppearanceTracking);
			} finally {
			}
		}

		/// <summary>
		/// Method ID cache for disableAutoCollection; EnableAutoCollection below calls the opposite
		/// Java method the same way.
		/// </summary>
		static IntPtr id_disableAutoCollection;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ApplicationInsights']/method[@name='disableAutoCollection' and count(parameter)=0]"
		[Register ("disableAutoCollection", "()V", "")]
		public static void DisableAutoCollection ()
		{
			if (id_disableAutoCollection == IntPtr.Zero)
				id_disableAutoCollection = JNIEnv.GetStaticMethodID (class_ref, "disableAutoCollection", "()V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_disableAutoCollection);
			} finally {
			}
		}

		/// <summary>
		/// Method ID cache for disableAutoPageViewTracking, paired with EnableAutoPageViewTracking.
		/// </summary>
		static IntPtr id_disableAutoPageViewTracking;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ApplicationInsights']/method[@name='disableAutoPageViewTracking' and count(parameter)=0]"
		[Register ("disableAutoPageViewTracking", "()V", "")]
		public static void DisableAutoPageViewTracking ()
		{
			if (id_disableAutoPageViewTracking == IntPtr.Zero)
				id_disableAutoPageViewTracking = JNIEnv.GetStaticMethodID (class_ref, "disableAutoPageViewTracking", "()V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_disableAutoPageViewTracking);
			} finally {
			}
		}

		/// <summary>
		/// Method ID cache for disableAutoSessionManagement, paired with
		/// EnableAutoSessionManagement.
		/// </summary>
		static IntPtr id_disableAutoSessionManagement;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ApplicationInsights']/method[@name='disableAutoSessionManagement' and count(parameter)=0]"
		[Register ("disableAutoSessionManagement", "()V", "")]
		public static void DisableAutoSessionManagement ()
		{
			if (id_disableAutoSessionManagement == IntPtr.Zero)
				id_disableAutoSessionManagement = JNIEnv.GetStaticMethodID (class_ref, "disableAutoSessionManagement", "()V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_disableAutoSessionManagement);
			} finally {
			}
		}

		/// <summary>
		/// Method ID cache for enableAutoAppearanceTracking, the counterpart of
		/// DisableAutoAppearanceTracking.
		/// </summary>
		static IntPtr id_enableAutoAppearanceTracking;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ApplicationInsights']/method[@name='enableAutoAppearanceTracking' and count(parameter)=0]"
		[Register ("enableAutoAppearanceTracking", "()V", "")]
		public static void EnableAutoAppearanceTracking ()
		{
			if (id_enableAutoAppearanceTracking == IntPtr.Zero)
				id_enableAutoAppearanceTracking = JNIEnv.GetStaticMethodID (class_ref, "enableAutoAppearanceTracking", "()V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_enableAutoAppearanceTracking);
			} finally {
			}
		}

		/// <summary>
		/// Method ID cache for enableAutoCollection.
		/// </summary>
		static IntPtr id_enableAutoCollection;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ApplicationInsights']/method[@name='enableAutoCollection' and count(parameter)=0]"
		[Register ("enableAutoCollection", "()V", "")]
		public static void EnableAutoCollection ()
		{
			if (id_enableAutoCollection == IntPtr.Zero)
				id_enableAutoCollection = JNIEnv.GetStaticMethodID (class_ref, "enableAutoCollection", "()V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_enableAutoCollection);
			} finally {
			}
		}

		/// <summary>
		/// Method ID cache for enableAutoPageViewTracking.
		/// </summary>
		static IntPtr id_enableAutoPageViewTracking;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ApplicationInsights']/method[@name='enableAutoPageViewTracking' and count(parameter)=0]"
		[Register ("enableAutoPageViewTracking", "()V", "")]
		public static void EnableAutoPageViewTracking ()
		{
			if (id_enableAutoPageViewTracking == IntPtr.Zero)
				id_enableAutoPageViewTracking = JNIEnv.GetStaticMethodID (class_ref, "enableAutoPageViewTracking", "()V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_enableAutoPageViewTracking);
			} finally {
			}
		}

		/// <summary>
		/// Method ID cache for enableAutoSessionManagement.
		/// </summary>
		static IntPtr id_enableAutoSessionManagement;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ApplicationInsights']/method[@name='enableAutoSessionManagement' and count(parameter)=0]"
		[Register ("enableAutoSessionManagement", "()V", "")]
		public static void EnableAutoSessionManagement ()
		{
			if (id_enableAutoSessionManagement == IntPtr.Zero)
				id_enableAutoSessionManagement = JNIEnv.GetStaticMethodID (class_ref, "enableAutoSessionManagement", "()V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_enableAutoSessionManagement);
			} finally {
			}
		}

		/// <summary>
		/// Method ID cache for sendPendingData, another no-argument static void call.
		/// </summary>
		static IntPtr id_sendPendingData;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ApplicationInsights']/method[@name='sendPendingData' and count(parameter)=0]"
		[Register ("sendPendingData", "()V", "")]
		public static void SendPendingData ()
		{
			if (id_sendPendingData == IntPtr.Zero)
				id_sendPendingData = JNIEnv.GetStaticMethodID (class_ref, "sendPendingData", "()V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_sendPendingData);
			} finally {
			}
		}

		/// <summary>
		/// Method ID cache for the static start method, distinct from the instance method
		/// startInstance below.
		/// </summary>
		static IntPtr id_start;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ApplicationInsights']/method[@name='start' and count(parameter)=0]"
		[Register ("start", "()V", "")]
		public static void Start ()
		{
			if (id_start == IntPtr.Zero)
				id_start = JNIEnv.GetStaticMethodID (class_ref, "start", "()V");
			try {
				// Called on the class, so no wrapper object is needed, unlike StartInstance.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_start);
			} finally {
			}
		}

		/// <summary>
		/// Instance method ID, looked up with GetMethodID rather than GetStaticMethodID.
		/// </summary>
		static IntPtr id_startInstance;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ApplicationInsights']/method[@name='startInstance' and count(parameter)=0]"
		[Register ("startInstance", "()V", "")]
		public void StartInstance ()
		{
			if (id_startInstance == IntPtr.Zero)
				id_startInstance = JNIEnv.GetMethodID (class_ref, "startInstance", "()V");
			try {
				// Calls startInstance on the Java object behind this wrapper's Handle, so it has
				// to be invoked on a wrapper such as the one Instance returns.
				JNIEnv.CallVoidMethod  (Handle, id_startInstance);
			} finally {
			}
		}

		/// <summary>
		/// Method ID cache for the enum's static valueOf(String).
		/// </summary>
		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ApplicationInsights']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/microsoft/applicationinsights/library/ApplicationInsights;", "")]
		public static unsafe global::Com.Microsoft.Applicationinsights.Library.ApplicationInsights ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/microsoft/applicationinsights/library/ApplicationInsights;");
			// NewString makes a Java string local reference from p0, which this method owns until
			// the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				IntPtr __ret = JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args);
				// As with any Java enum valueOf, a name matching no constant makes the Java side
				// throw; otherwise the matching constant is wrapped and returned.
				return global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Library.ApplicationInsights> (__ret, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting the string reference in finally also covers the case where valueOf
				// throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Method ID cache for the enum's static values().
		/// </summary>
		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ApplicationInsights']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/microsoft/applicationinsights/library/ApplicationInsights;", "")]
		public static global::Com.Microsoft.Applicationinsights.Library.ApplicationInsights[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/microsoft/applicationinsights/library/ApplicationInsights;");
			try {
				// GetArray turns the returned Java array into a managed ApplicationInsights array,
				// one wrapper per constant in Java declaration order, and takes over the array's
				// local reference.
				return (global::Com.Microsoft.Applicationinsights.Library.ApplicationInsights[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Microsoft.Applicationinsights.Library.ApplicationInsights));
			} finally {
			}
		}

	}
}
