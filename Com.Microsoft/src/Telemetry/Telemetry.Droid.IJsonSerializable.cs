using Android.Runtime;

namespace Com.Microsoft.Telemetry {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.microsoft.telemetry']/interface[@name='IJsonSerializable']"
	[global::Android.Runtime.Register ("com/microsoft/telemetry/IJsonSerializable", "", "Com.Microsoft.Telemetry.IJsonSerializableInvoker")]
	public interface IJsonSerializable : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.telemetry']/interface[@name='IJsonSerializable']/method[@name='serialize' and count(parameter)=1 and parameter[1][@type='java.io.Writer']]"
		[global::Android.Runtime.Register ("serialize", "(Ljava/io/Writer;)V", "GetSerialize_Ljava_io_Writer_Handler:Com.Microsoft.Telemetry.IJsonSerializableInvoker, AI.XamarinSDK.AndroidBindings")]
		void Serialize (global::Java.IO.Writer p0);

	}
}
