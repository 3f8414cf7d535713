using Android.Runtime;

namespace Com.Jalralor.Android.Item {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalralor.android.item']/interface[@name='JSONUpdatableItem']"
	[Register ("com/jalralor/android/item/JSONUpdatableItem", "", "Com.Jalralor.Android.Item.IJSONUpdatableItemInvoker")]
	public partial interface IJSONUpdatableItem : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalralor.android.item']/interface[@name='JSONUpdatableItem']/method[@name='update' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("update", "(Lorg/json/JSONObject;)Lcom/jalralor/android/item/JSONUpdatableItem$ReturnState;", "GetUpdate_Lorg_json_JSONObject_Handler:Com.Jalralor.Android.Item.IJSONUpdatableItemInvoker, belmeLia")]
		global::Com.Jalralor.Android.Item.JSONUpdatableItemReturnState Update (global::Org.Json.JSONObject p0);

	}
}
