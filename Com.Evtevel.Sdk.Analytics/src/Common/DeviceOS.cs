/*
 * Binds a Java enum, giving .NET code its four constants bound here, the integer each constant
 * reports through getValue, and the full list through values. Constants are read from static Java
 * fields whose IDs are resolved on first use and cached. Value, by contrast, is an instance call
 * on the wrapped Java object, so it needs a live handle. Everything resolves the Java class
 * through class_ref, which caches it in java_class_handle.
 */
using System;
using Android.Runtime;

namespace Com.Evtevel.Sdk.Analytics.Common
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='DeviceOS']"
	[global::Android.Runtime.Register ("com/evtevel/sdk/analytics/common/DeviceOS", DoNotGenerateAcw=true)]
	public sealed class DeviceOS : global::Java.Lang.Enum
	{

		static IntPtr Android_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='DeviceOS']/field[@name='Android']"
		[Register ("Android")]
		public static global::Com.Evtevel.Sdk.Analytics.Common.DeviceOS Android {
			get {
				if (Android_jfieldId == System.IntPtr.Zero)
					Android_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Android", "Lcom/evtevel/sdk/analytics/common/DeviceOS;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Android_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Common.DeviceOS> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java field is named iOS while the managed property is IOS. The lookup must use the
		/// Java spelling because JNI matches names case-sensitively.
		/// </summary>
		static IntPtr iOS_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='DeviceOS']/field[@name='iOS']"
		[Register ("iOS")]
		public static global::Com.Evtevel.Sdk.Analytics.Common.DeviceOS IOS {
			get {
				if (iOS_jfieldId == System.IntPtr.Zero)
					iOS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "iOS", "Lcom/evtevel/sdk/analytics/common/DeviceOS;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, iOS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Common.DeviceOS> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr Web_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='DeviceOS']/field[@name='Web']"
		[Register ("Web")]
		public static global::Com.Evtevel.Sdk.Analytics.Common.DeviceOS Web {
			get {
				if (Web_jfieldId == System.IntPtr.Zero)
					Web_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Web", "Lcom/evtevel/sdk/analytics/common/DeviceOS;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Web_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Common.DeviceOS> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr Windows8_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='DeviceOS']/field[@name='Windows8']"
		[Register ("Windows8")]
		public static global::Com.Evtevel.Sdk.Analytics.Common.DeviceOS Windows8 {
			get {
				if (Windows8_jfieldId == System.IntPtr.Zero)
					Windows8_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Windows8", "Lcom/evtevel/sdk/analytics/common/DeviceOS;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Windows8_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Common.DeviceOS> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/analytics/common/DeviceOS", ref java_class_handle);
			}
		}

		/// <summary>
		/// Points the Java.Lang.Object base at the DeviceOS Java class, found through the cached
		/// class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DeviceOS); }
		}

		/// <summary>
		/// The runtime calls this when a Java DeviceOS reference has to be wrapped, as happens in
		/// the constant getters and in Values.
		/// </summary>
		internal DeviceOS (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached instance method ID for getValue. It is looked up against the class rather than
		/// against any one object, so a single ID serves every constant.
		/// </summary>
		static IntPtr id_getValue;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='DeviceOS']/method[@name='getValue' and count(parameter)=0]"
		public int Value {
			[Register ("getValue", "()I", "GetGetValueHandler")]
			get {
				if (id_getValue == IntPtr.Zero)
					id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()I");
				try {
					// CallIntMethod invokes getValue on the Java object behind Handle and returns
					// its int unchanged; which number belongs to which constant is settled on the
					// Java side.
					return JNIEnv.CallIntMethod (Handle, id_getValue);
				} finally {
				}
			}
		}

		static IntPtr id_valueOf_Ljava_lang_String_;

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='DeviceOS']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/evtevel/sdk/analytics/common/DeviceOS;", "")]
		public static unsafe global::Com.Evtevel.Sdk.Analytics.Common.DeviceOS[] Values ()
		{
			// Each call builds a new managed array from a fresh Java array, so changing its
			// entries does not affect later results.
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/evtevel/sdk/analytics/common/DeviceOS;");
			try {
				return (global::Com.Evtevel.Sdk.Analytics.Common.DeviceOS[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Evtevel.Sdk.Analytics.Common.DeviceOS));
			} finally {
			}
		}
	}
}
