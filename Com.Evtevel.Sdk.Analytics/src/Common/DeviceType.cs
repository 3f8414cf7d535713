/*
 * Binds a Java enum with three constants, Phone, Tablet and Unknown, along with each constant's
 * integer from getValue and the full list from values. It follows the same pattern as the other
 * enum wrappers. Constants use cached static field IDs, the instance call uses a cached method ID,
 * and class_ref is the shared entry to the Java class.
 */
using System;
using Android.Runtime;

namespace Com.Evtevel.Sdk.Analytics.Common
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='DeviceType']"
	[Register("com/evtevel/sdk/analytics/common/DeviceType", DoNotGenerateAcw=true)]
	public sealed class DeviceType : Java.Lang.Enum
	{

		/// <summary>
		/// Zero until Phone is first read. After that, every read skips the name lookup and only
		/// fetches the field.
		/// </summary>
		static IntPtr Phone_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='DeviceType']/field[@name='Phone']"
		[Register ("Phone")]
		public static global::Com.Evtevel.Sdk.Analytics.Common.DeviceType Phone {
			get {
				if (Phone_jfieldId == IntPtr.Zero)
					Phone_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Phone", "Lcom/evtevel/sdk/analytics/common/DeviceType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Phone_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Common.DeviceType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr Tablet_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='DeviceType']/field[@name='Tablet']"
		[Register ("Tablet")]
		public static global::Com.Evtevel.Sdk.Analytics.Common.DeviceType Tablet {
			get {
				if (Tablet_jfieldId == IntPtr.Zero)
					Tablet_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Tablet", "Lcom/evtevel/sdk/analytics/common/DeviceType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Tablet_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Common.DeviceType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Unknown is a Java constant like the others, read from the enum rather than supplied as a
		/// managed default. If the Java enum lacked it, the first read would fail in
		/// GetStaticFieldID.
		/// </summary>
		static IntPtr Unknown_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='DeviceType']/field[@name='Unknown']"
		[Register ("Unknown")]
		public static global::Com.Evtevel.Sdk.Analytics.Common.DeviceType Unknown {
			get {
				if (Unknown_jfieldId == IntPtr.Zero)
					Unknown_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Unknown", "Lcom/evtevel/sdk/analytics/common/DeviceType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Unknown_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Common.DeviceType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// One cached class reference backs the field lookups, the getValue lookup and Values.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/analytics/common/DeviceType", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DeviceType); }
		}

		/// <summary>
		/// Internal, so outside code obtains instances only through the constant properties or
		/// Values.
		/// </summary>
		internal DeviceType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getValue;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='DeviceType']/method[@name='getValue' and count(parameter)=0]"
		public int Value {
			[Register ("getValue", "()I", "GetGetValueHandler")]
			get {
				if (id_getValue == IntPtr.Zero)
					id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()I");
				try {
					// The method ID comes from the class, but the call targets this object's
					// Handle, so each constant returns its own number.
					return JNIEnv.CallIntMethod (Handle, id_getValue);
				} finally {
				}
			}
		}

		static IntPtr id_valueOf_Ljava_lang_String_;

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='DeviceType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/evtevel/sdk/analytics/common/DeviceType;", "")]
		public static unsafe global::Com.Evtevel.Sdk.Analytics.Common.DeviceType[] Values ()
		{
			// The Java values method lists every constant the Java enum declares in declaration
			// order, so an entry's index in the result equals that constant's ordinal.
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/evtevel/sdk/analytics/common/DeviceType;");
			try {
				return (global::Com.Evtevel.Sdk.Analytics.Common.DeviceType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Evtevel.Sdk.Analytics.Common.DeviceType));
			} finally {
			}
		}
	}
}
