/*
 * Binds a Java item interface that can be refreshed from JSON and queried for authorization.
 * Callers read the auth code and the two flags, and get the list of embed codes as strings. Update
 * takes an Org.Json.JSONObject and reports a JSONUpdatableItemReturnState. Each member is tied to
 * its Java method by a Register attribute that gives the JNI signature and a handler in the
 * invoker type.
 */
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Org.Json;

namespace Com.Ooyala.Android.Item {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ooyala.android.item']/interface[@name='AuthorizableItem']"
	[Register ("com/ooyala/android/item/AuthorizableItem", "", "Com.Ooyala.Android.Item.IAuthorizableItemInvoker")]
	public partial interface IAuthorizableItem : IJSONUpdatableItem {
		
		/// <summary>
		/// The "()I" signature maps the Java int returned by getAuthCode to this C# int.
		/// </summary>
		int AuthCode {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.item']/interface[@name='AuthorizableItem']/method[@name='getAuthCode' and count(parameter)=0]"
			[Register ("getAuthCode", "()I", "GetGetAuthCodeHandler:Com.Ooyala.Android.Item.IAuthorizableItemInvoker, belmeLia")] get;
		}
		
		/// <summary>
		/// The Register name keeps the is prefix because it must match the Java method
		/// isAuthorized. The C# property name is free to differ.
		/// </summary>
		bool IsAuthorized {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.item']/interface[@name='AuthorizableItem']/method[@name='isAuthorized' and count(parameter)=0]"
			[Register ("isAuthorized", "()Z", "GetIsAuthorizedHandler:Com.Ooyala.Android.Item.IAuthorizableItemInvoker, belmeLia")] get;
		}
		
		/// <summary>
		/// Follows the same pattern as IsAuthorized: a no-argument boolean getter bound to
		/// isHeartbeatRequired.
		/// </summary>
		bool IsHeartbeatRequired {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.item']/interface[@name='AuthorizableItem']/method[@name='isHeartbeatRequired' and count(parameter)=0]"
			[Register ("isHeartbeatRequired", "()Z", "GetIsHeartbeatRequiredHandler:Com.Ooyala.Android.Item.IAuthorizableItemInvoker, belmeLia")] get;
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.item']/interface[@name='AuthorizableItem']/method[@name='embedCodesToAuthorize' and count(parameter)=0]"
		[Register ("embedCodesToAuthorize", "()Ljava/util/List;", "GetEmbedCodesToAuthorizeHandler:Com.Ooyala.Android.Item.IAuthorizableItemInvoker, belmeLia")]
		IList<string> EmbedCodesToAuthorize ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.item']/interface[@name='AuthorizableItem']/method[@name='update' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("update", "(Lorg/json/JSONObject;)Lcom/ooyala/android/item/JSONUpdatableItem$ReturnState;", "GetUpdate_Lorg_json_JSONObject_Handler:Com.Ooyala.Android.Item.IAuthorizableItemInvoker, belmeLia")]
		new JSONUpdatableItemReturnState Update (Org.Json.JSONObject p0);
		
	}
}
