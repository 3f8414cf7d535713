using Android.Runtime;
using Java.Interop;
namespace Com.Jalralor.Android
{
	[global::Android.Runtime.RegisterAttribute ("com/jalralor/android/ObjectFromBacklotAPICallback", "", "Com.Jalralor.Android.IObjectFromBacklotAPICallbackInvoker")]
	public interface IObjectFromBacklotAPICallback : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Receives the raw JSONObject from the API; parsing is left to the implementer.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("callback", "(Lorg/json/JSONObject;)V", "GetCallback_Lorg_json_JSONObject_Handler:Com.Jalralor.Android.IObjectFromBacklotAPICallbackInvoker, belmeLia")]
		void Callback (global::Org.Json.JSONObject p0);

	}
}
