/*
 * Declares the managed form of a Java callback that receives one org.json JSONObject. Its
 * attributes name IObjectFromBacklotAPICallbackInvoker as the wrapper for Java implementations and
 * the source of the handler.
 */
using Android.Runtime;
using Java.Interop;
namespace Com.Ooyala.Android
{
	[global::Android.Runtime.RegisterAttribute ("com/ooyala/android/ObjectFromBacklotAPICallback", "", "Com.Ooyala.Android.IObjectFromBacklotAPICallbackInvoker")]
	public interface IObjectFromBacklotAPICallback : global::Android.Runtime.IJavaObject {

		[global::Android.Runtime.RegisterAttribute ("callback", "(Lorg/json/JSONObject;)V", "GetCallback_Lorg_json_JSONObject_Handler:Com.Ooyala.Android.IObjectFromBacklotAPICallbackInvoker, belmeLia")]
		void Callback (global::Org.Json.JSONObject p0);

	}
}
