/*
 * Binds a Java interface for objects that expose a SharedPreferences store and a value read from
 * the device, can be cleared, and save a string into preferences. ServerListSettings implements it
 * by forwarding each member to its Java object. For any other Java object seen through this
 * interface, the invoker type named in each RegisterAttribute routes the calls.
 */
using System;

namespace Com.Evtevel.Sdk.Core.Common {
	[global::Android.Runtime.RegisterAttribute ("com/evtevel/sdk/core/common/IStorableJSON", "", "Com.Evtevel.Sdk.Core.Common.IStorableJSONInvoker")]
	public interface IStorableJSON : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{

		global::Java.Lang.Object FromLocalDevice {
			[global::Android.Runtime.RegisterAttribute ("getFromLocalDevice", "()Ljava/lang/Object;", "GetGetFromLocalDeviceHandler:Com.Evtevel.Sdk.Core.Common.IStorableJSONInvoker, AnalyticsSDK.Droid")]
			get;
		}

		global::Android.Content.ISharedPreferences SharedPrefs {
			[global::Android.Runtime.RegisterAttribute ("getSharedPrefs", "()Landroid/content/SharedPreferences;", "GetGetSharedPrefsHandler:Com.Evtevel.Sdk.Core.Common.IStorableJSONInvoker, AnalyticsSDK.Droid")]
			get;
		}

		[global::Android.Runtime.RegisterAttribute ("clear", "()V", "GetClearHandler:Com.Evtevel.Sdk.Core.Common.IStorableJSONInvoker, AnalyticsSDK.Droid")]
		void Clear ();

		/// <summary>
		/// The (Ljava/lang/String;)V signature passes p0 to Java as a java.lang.String and returns
		/// nothing.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("saveToPrefs", "(Ljava/lang/String;)V", "GetSaveToPrefs_Ljava_lang_String_Handler:Com.Evtevel.Sdk.Core.Common.IStorableJSONInvoker, AnalyticsSDK.Droid")]
		void SaveToPrefs (string p0);

	}
}
