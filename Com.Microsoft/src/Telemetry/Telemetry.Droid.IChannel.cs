using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Microsoft.Telemetry {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.microsoft.telemetry']/interface[@name='IChannel']"
	[global::Android.Runtime.Register ("com/microsoft/telemetry/IChannel", "", "Com.Microsoft.Telemetry.IChannelInvoker")]
	public interface IChannel : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.telemetry']/interface[@name='IChannel']/method[@name='log' and count(parameter)=2 and parameter[1][@type='com.microsoft.telemetry.Base'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[global::Android.Runtime.Register ("log", "(Lcom/microsoft/telemetry/Base;Ljava/util/Map;)V", "GetLog_Lcom_microsoft_telemetry_Base_Ljava_util_Map_Handler:Com.Microsoft.Telemetry.IChannelInvoker, AI.XamarinSDK.AndroidBindings")]
		void Log (global::Com.Microsoft.Telemetry.Base p0, global::System.Collections.Generic.IDictionary<string, string> p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.telemetry']/interface[@name='IChannel']/method[@name='synchronize' and count(parameter)=0]"
		[global::Android.Runtime.Register ("synchronize", "()V", "GetSynchronizeHandler:Com.Microsoft.Telemetry.IChannelInvoker, AI.XamarinSDK.AndroidBindings")]
		void Synchronize ();

	}
}
