using System;
using Android.Runtime;

namespace Com.Ooyala.Android.Visualon {
	
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ooyala.android.visualon']/interface[@name='AcquireRightsCallback']"
	[Register ("com/ooyala/android/visualon/AcquireRightsCallback", "", "Com.Ooyala.Android.Visualon.IAcquireRightsCallbackInvoker")]
	public interface IAcquireRightsCallback : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.visualon']/interface[@name='AcquireRightsCallback']/method[@name='afterAcquireRights' and count(parameter)=1 and parameter[1][@type='java.lang.Exception']]"
		[Register ("afterAcquireRights", "(Ljava/lang/Exception;)V", "GetAfterAcquireRights_Ljava_lang_Exception_Handler:Com.Ooyala.Android.Visualon.IAcquireRightsCallbackInvoker, belmeLia")]
		void AfterAcquireRights (Java.Lang.Exception p0);
		
	}
}
