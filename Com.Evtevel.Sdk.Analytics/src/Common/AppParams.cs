/*
 * Mirrors the Java AppParams class, whose string constants hold short parameter names. As C#
 * constants their values are inlined into calling code at compile time, so using them needs no
 * Java call. The rest of the type only binds the Java class so that a Java AppParams object can be
 * wrapped. No public constructor is declared, so managed code gets instances only by wrapping,
 * including through subclasses that use the protected constructor.
 */
using System;
using Android.Runtime;

namespace Com.Evtevel.Sdk.Analytics.Common
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='AppParams']"
	[Register("com/evtevel/sdk/analytics/common/AppParams", DoNotGenerateAcw=true)]
	public class AppParams : Java.Lang.Object
	{

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='AppParams']/field[@name='APP_PARAM_ADID']"
		[Register ("APP_PARAM_ADID")]
		public const string AppParamAdid = (string) "ADID";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='AppParams']/field[@name='APP_PARAM_APP_ID']"
		[Register ("APP_PARAM_APP_ID")]
		public const string AppParamAppId = (string) "AppId";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='AppParams']/field[@name='APP_PARAM_DEVICE_ID']"
		[Register ("APP_PARAM_DEVICE_ID")]
		public const string AppParamDeviceId = (string) "DeviceId";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='AppParams']/field[@name='APP_PARAM_DEVICE_MODEL']"
		[Register ("APP_PARAM_DEVICE_MODEL")]
		public const string AppParamDeviceModel = (string) "DeviceModel";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='AppParams']/field[@name='APP_PARAM_DEVICE_OS']"
		[Register ("APP_PARAM_DEVICE_OS")]
		public const string AppParamDeviceOs = (string) "DeviceOs";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='AppParams']/field[@name='APP_PARAM_DEVICE_TYPE']"
		[Register ("APP_PARAM_DEVICE_TYPE")]
		public const string AppParamDeviceType = (string) "DeviceType";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='AppParams']/field[@name='APP_PARAM_IP']"
		[Register ("APP_PARAM_IP")]
		public const string AppParamIp = (string) "Ip";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='AppParams']/field[@name='APP_PARAM_LANGUAGE']"
		[Register ("APP_PARAM_LANGUAGE")]
		public const string AppParamLanguage = (string) "Language";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='AppParams']/field[@name='APP_PARAM_LIMIT_AD_TRACKING_ENABLED']"
		[Register ("APP_PARAM_LIMIT_AD_TRACKING_ENABLED")]
		public const string AppParamLimitAdTrackingEnabled = (string) "LimitAdTracking";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='AppParams']/field[@name='APP_PARAM_OS_VERSION']"
		[Register ("APP_PARAM_OS_VERSION")]
		public const string AppParamOsVersion = (string) "OsVersion";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='AppParams']/field[@name='APP_PARAM_SESSION_COUNT']"
		[Register ("APP_PARAM_SESSION_COUNT")]
		public const string AppParamSessionCount = (string) "SessionCount";

		/// <summary>
		/// Static cache of the Java class reference, filled by the first class_ref read and shared
		/// by every instance.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/analytics/common/AppParams", ref java_class_handle);
			}
		}

		/// <summary>
		/// Hands the Java.Lang.Object base the Java class this wrapper binds, through the same
		/// cached lookup.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Names AppParams as the managed type matching that Java class, which matters when a
		/// subclass is the actual type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AppParams); }
		}

		/// <summary>
		/// Protected so that a managed subclass can wrap a Java object by passing the raw reference
		/// and the ownership rule for it. With TransferLocalRef the wrapper takes over and releases
		/// the local reference; with DoNotTransfer the caller keeps it.
		/// </summary>
		protected AppParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
