/*
 * Exposes a Java enum to C# through JNI, so managed code can read its constant values and list all
 * of them. Each static constant property resolves its Java static field ID on first use, caches it
 * in its own field, reads the field and wraps the returned reference as a managed
 * AnalyticsProviderType. Every lookup goes through class_ref, which resolves the Java class once
 * and reuses the cached handle afterwards. Values calls the Java enum's values() method the same
 * way and converts the returned Java array into a managed array.
 */
using System;
using Android.Runtime;

namespace Com.Evtevel.Sdk.Analytics.Provider {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='AnalyticsProviderType']"
	[global::Android.Runtime.Register ("com/evtevel/sdk/analytics/provider/AnalyticsProviderType", DoNotGenerateAcw=true)]
	public sealed class AnalyticsProviderType : global::Java.Lang.Enum {


		/// <summary>
		/// Cached JNI field ID for the first constant; it stays IntPtr.Zero until the getter below
		/// first runs.
		/// </summary>
		static IntPtr Comscore_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='AnalyticsProviderType']/field[@name='Comscore']"
		[Register ("Comscore")]
		public static global::Com.Evtevel.Sdk.Analytics.Provider.AnalyticsProviderType Comscore {
			get {
				// A zero ID means the lookup has not happened yet, so the JNI name and
				// type-signature lookup runs only on the first read; JNI field IDs stay valid
				// while the class is loaded.
				if (Comscore_jfieldId == System.IntPtr.Zero)
					Comscore_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Comscore", "Lcom/evtevel/sdk/analytics/provider/AnalyticsProviderType;");
				// Each read fetches a fresh local reference to the Java enum constant rather than
				// caching the object itself.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Comscore_jfieldId);
				// TransferLocalRef hands ownership of the local reference to the wrapper layer, so
				// this getter does not release it itself.
				return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.AnalyticsProviderType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr GoogleAnalytics_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='AnalyticsProviderType']/field[@name='GoogleAnalytics']"
		[Register ("GoogleAnalytics")]
		public static global::Com.Evtevel.Sdk.Analytics.Provider.AnalyticsProviderType GoogleAnalytics {
			get {
				// Same lazy lookup as the first constant property, with its own cached ID.
				if (GoogleAnalytics_jfieldId == System.IntPtr.Zero)
					GoogleAnalytics_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GoogleAnalytics", "Lcom/evtevel/sdk/analytics/provider/AnalyticsProviderType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GoogleAnalytics_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.AnalyticsProviderType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr Localytics_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='AnalyticsProviderType']/field[@name='Localytics']"
		[Register ("Localytics")]
		public static global::Com.Evtevel.Sdk.Analytics.Provider.AnalyticsProviderType Localytics {
			get {
				// Same lazy lookup pattern, keyed on this constant's own Java field name.
				if (Localytics_jfieldId == System.IntPtr.Zero)
					Localytics_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Localytics", "Lcom/evtevel/sdk/analytics/provider/AnalyticsProviderType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Localytics_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.AnalyticsProviderType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr Omniture_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='AnalyticsProviderType']/field[@name='Omniture']"
		[Register ("Omniture")]
		public static global::Com.Evtevel.Sdk.Analytics.Provider.AnalyticsProviderType Omniture {
			get {
				// Same lazy lookup pattern; the field name string must match the Java constant
				// exactly or the lookup fails.
				if (Omniture_jfieldId == System.IntPtr.Zero)
					Omniture_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Omniture", "Lcom/evtevel/sdk/analytics/provider/AnalyticsProviderType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Omniture_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.AnalyticsProviderType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr EvtevelAnalytics_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='AnalyticsProviderType']/field[@name='EvtevelAnalytics']"
		[Register ("EvtevelAnalytics")]
		public static global::Com.Evtevel.Sdk.Analytics.Provider.AnalyticsProviderType EvtevelAnalytics {
			get {
				// Same lazy lookup pattern for the last constant.
				if (EvtevelAnalytics_jfieldId == System.IntPtr.Zero)
					EvtevelAnalytics_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EvtevelAnalytics", "Lcom/evtevel/sdk/analytics/provider/AnalyticsProviderType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, EvtevelAnalytics_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Provider.AnalyticsProviderType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Holds the resolved Java class handle; FindClass fills it through the ref argument on the
		/// first call.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every field and method lookup in this class depends on this class reference, so it must
		/// resolve before any ID can be fetched.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/analytics/provider/AnalyticsProviderType", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the base Java.Lang.Object which Java class this wrapper is bound to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type paired with ThresholdClass for this binding.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AnalyticsProviderType); }
		}

		/// <summary>
		/// Internal, so instances come only from wrapping an existing Java reference; transfer
		/// states who owns that handle.
		/// </summary>
		internal AnalyticsProviderType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.analytics.provider']/class[@name='AnalyticsProviderType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/evtevel/sdk/analytics/provider/AnalyticsProviderType;", "")]
		public static unsafe global::Com.Evtevel.Sdk.Analytics.Provider.AnalyticsProviderType[] Values ()
		{
			// Method ID is resolved once and cached, like the field IDs above.
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/evtevel/sdk/analytics/provider/AnalyticsProviderType;");
			try {
				// The static call returns a local reference to a Java array; GetArray takes
				// ownership of it and builds a managed array of AnalyticsProviderType wrappers.
				return (AnalyticsProviderType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (AnalyticsProviderType));
			} finally {
			}
		}

	}
}
