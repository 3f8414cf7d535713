using Android.Runtime;

namespace Com.Ooyala.Android.Item {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ooyala.android.item']/interface[@name='JSONUpdatableItem']"
	[Register ("com/ooyala/android/item/JSONUpdatableItem", "", "Com.Ooyala.Android.Item.IJSONUpdatableItemInvoker")]
	public partial interface IJSONUpdatableItem : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.item']/interface[@name='JSONUpdatableItem']/method[@name='update' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("update", "(Lorg/json/JSONObject;)Lcom/ooyala/android/item/JSONUpdatableItem$ReturnState;", "GetUpdate_Lorg_json_JSONObject_Handler:Com.Ooyala.Android.Item.IJSONUpdatableItemInvoker, belmeLia")]
		global::Com.Ooyala.Android.Item.JSONUpdatableItemReturnState Update (global::Org.Json.JSONObject p0);

	}
}
