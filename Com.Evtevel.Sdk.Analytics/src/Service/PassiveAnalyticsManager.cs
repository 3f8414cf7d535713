/*
 * Binds a Java enum so that .NET code can reach its constants. Instance reads the Java static
 * field INSTANCE, and Values calls the static values() method; both work through the class
 * reference that class_ref resolves. Field and method IDs are looked up on first use and then
 * cached in static fields.
 */
using System;
using Android.Runtime;

namespace Com.Evtevel.Sdk.Analytics.Service {
	[global::Android.Runtime.Register ("com/evtevel/sdk/analytics/service/PassiveAnalyticsManager", DoNotGenerateAcw=true)]
	public sealed class PassiveAnalyticsManager : global::Java.Lang.Enum {

		static IntPtr INSTANCE_jfieldId;
		internal static IntPtr java_class_handle;


		[global::Android.Runtime.Register ("INSTANCE")]
		public static Com.Evtevel.Sdk.Analytics.Service.PassiveAnalyticsManager Instance {
			get {
				// The field ID is fetched only on the first access, but the object itself is read
				// again on every get.
				if (INSTANCE_jfieldId == IntPtr.Zero)
					INSTANCE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INSTANCE", "Lcom/evtevel/sdk/analytics/service/PassiveAnalyticsManager;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INSTANCE_jfieldId);
				// TransferLocalRef hands the local JNI reference to the returned wrapper, which
				// then takes charge of releasing it.
				return global::Java.Lang.Object.GetObject<Com.Evtevel.Sdk.Analytics.Service.PassiveAnalyticsManager> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr class_ref {
			get {
				// FindClass takes java_class_handle by ref, so it can store the class handle there
				// and reuse it on later calls.
				return JNIEnv.FindClass ("com/evtevel/sdk/analytics/service/PassiveAnalyticsManager", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PassiveAnalyticsManager); }
		}

		internal PassiveAnalyticsManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_turnOnOffPersona_Lcom_evtevel_sdk_core_pojo_AccountInfoManagement_;
		static IntPtr id_turnOnOffPlacer_Lcom_evtevel_sdk_core_pojo_AccountInfoManagement_;
		static IntPtr id_valueOf_Ljava_lang_String_;
		static IntPtr id_values;

		[Android.Runtime.Register ("values", "()[Lcom/evtevel/sdk/analytics/service/PassiveAnalyticsManager;", "")]
		public static unsafe Com.Evtevel.Sdk.Analytics.Service.PassiveAnalyticsManager[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/evtevel/sdk/analytics/service/PassiveAnalyticsManager;");
			try {
				// The returned Java array is converted into a .NET array of this enum type.
				return (Com.Evtevel.Sdk.Analytics.Service.PassiveAnalyticsManager[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (Com.Evtevel.Sdk.Analytics.Service.PassiveAnalyticsManager));
			} finally {
			}
		}

	}
}
