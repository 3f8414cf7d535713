/*
 * Declares a read-only view of an ad request held by a Java object: ten getters, nine returning
 * strings and one returning a map of targeting parameters. Each RegisterAttribute binds the getter
 * to its Java method name and JNI signature. It also names the connector on the invoker type that
 * the runtime uses when a Java object is reached through this interface. There are no setters, so
 * code using this interface can only read values kept on the Java side.
 */
using System;
using System.Collections.Generic;

namespace Com.Evtevel.Sdk.Core.Interfaces {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evtevel.sdk.core.interfaces']/interface[@name='IAdRequest']"
	[global::Android.Runtime.RegisterAttribute ("com/evtevel/sdk/core/interfaces/IAdRequest", "", "Com.Evtevel.Sdk.Core.Interfaces.IAdRequestInvoker")]
	public interface IAdRequest : global::Android.Runtime.IJavaObject, global::System.IDisposable {

		/// <summary>
		/// Every string getter here has the signature ()Ljava/lang/String;, so a null Java result
		/// reaches managed code as a null string.
		/// </summary>
		string AdLocation {
			[global::Android.Runtime.RegisterAttribute ("getAdLocation", "()Ljava/lang/String;", "GetGetAdLocationHandler:Com.Evtevel.Sdk.Core.Interfaces.IAdRequestInvoker, AnalyticsSDK.Droid")]
			get;
		}

		string AdNetwork {
			[global::Android.Runtime.RegisterAttribute ("getAdNetwork", "()Ljava/lang/String;", "GetGetAdNetworkHandler:Com.Evtevel.Sdk.Core.Interfaces.IAdRequestInvoker, AnalyticsSDK.Droid")]
			get;
		}

		string AdTag {
			[global::Android.Runtime.RegisterAttribute ("getAdTag", "()Ljava/lang/String;", "GetGetAdTagHandler:Com.Evtevel.Sdk.Core.Interfaces.IAdRequestInvoker, AnalyticsSDK.Droid")]
			get;
		}

		string AdUnitId {
			[global::Android.Runtime.RegisterAttribute ("getAdUnitId", "()Ljava/lang/String;", "GetGetAdUnitIdHandler:Com.Evtevel.Sdk.Core.Interfaces.IAdRequestInvoker, AnalyticsSDK.Droid")]
			get;
		}

		string DeviceId {
			[global::Android.Runtime.RegisterAttribute ("getDeviceId", "()Ljava/lang/String;", "GetGetDeviceIdHandler:Com.Evtevel.Sdk.Core.Interfaces.IAdRequestInvoker, AnalyticsSDK.Droid")]
			get;
		}

		/// <summary>
		/// Frequency and ShowAt come back as strings, not numbers or times, so callers must parse
		/// them themselves.
		/// </summary>
		string Frequency {
			[global::Android.Runtime.RegisterAttribute ("getFrequency", "()Ljava/lang/String;", "GetGetFrequencyHandler:Com.Evtevel.Sdk.Core.Interfaces.IAdRequestInvoker, AnalyticsSDK.Droid")]
			get;
		}

		string InvId {
			[global::Android.Runtime.RegisterAttribute ("getInvId", "()Ljava/lang/String;", "GetGetInvIdHandler:Com.Evtevel.Sdk.Core.Interfaces.IAdRequestInvoker, AnalyticsSDK.Droid")]
			get;
		}

		string ShowAt {
			[global::Android.Runtime.RegisterAttribute ("getShowAt", "()Ljava/lang/String;", "GetGetShowAtHandler:Com.Evtevel.Sdk.Core.Interfaces.IAdRequestInvoker, AnalyticsSDK.Droid")]
			get;
		}

		string Size {
			[global::Android.Runtime.RegisterAttribute ("getSize", "()Ljava/lang/String;", "GetGetSizeHandler:Com.Evtevel.Sdk.Core.Interfaces.IAdRequestInvoker, AnalyticsSDK.Droid")]
			get;
		}

		/// <summary>
		/// The Java getter returns a java.util.Map, seen here as IDictionary&lt;string,
		/// Java.Lang.Object&gt;. The values stay Java objects, and callers cast or convert each one
		/// to the type they need.
		/// </summary>
		IDictionary<string, Java.Lang.Object> TargetingParams {
			[global::Android.Runtime.RegisterAttribute ("getTargetingParams", "()Ljava/util/Map;", "GetGetTargetingParamsHandler:Com.Evtevel.Sdk.Core.Interfaces.IAdRequestInvoker, AnalyticsSDK.Droid")]
			get;
		}

	}
}
