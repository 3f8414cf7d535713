using Android.Runtime;

namespace Com.Microsoft.Telemetry {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.microsoft.telemetry']/interface[@name='ITelemetryData']"
	[global::Android.Runtime.Register ("com/microsoft/telemetry/ITelemetryData", "", "Com.Microsoft.Telemetry.ITelemetryDataInvoker")]
	public partial interface ITelemetryData : global::Com.Microsoft.Telemetry.IJsonSerializable {

	}
}
