using System;
using Android.Runtime;

namespace Com.Jalralor.Android.Visualon {
	
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalralor.android.visualon']/interface[@name='AcquireRightsCallback']"
	[Register ("com/jalralor/android/visualon/AcquireRightsCallback", "", "Com.Jalralor.Android.Visualon.IAcquireRightsCallbackInvoker")]
	public interface IAcquireRightsCallback : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalralor.android.visualon']/interface[@name='AcquireRightsCallback']/method[@name='afterAcquireRights' and count(parameter)=1 and parameter[1][@type='java.lang.Exception']]"
		[Register ("afterAcquireRights", "(Ljava/lang/Exception;)V", "GetAfterAcquireRights_Ljava_lang_Exception_Handler:Com.Jalralor.Android.Visualon.IAcquireRightsCallbackInvoker, belmeLia")]
		void AfterAcquireRights (Java.Lang.Exception p0);
		
	}
}
