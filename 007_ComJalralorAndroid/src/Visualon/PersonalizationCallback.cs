using System;
using Android.Runtime;

namespace Com.Jalralor.Android.Visualon {
	
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalralor.android.visualon']/interface[@name='PersonalizationCallback']"
	[Register ("com/jalralor/android/visualon/PersonalizationCallback", "", "Com.Jalralor.Android.Visualon.IPersonalizationCallbackInvoker")]
	public interface IPersonalizationCallback : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalralor.android.visualon']/interface[@name='PersonalizationCallback']/method[@name='afterPersonalization' and count(parameter)=1 and parameter[1][@type='java.lang.Exception']]"
		[Register ("afterPersonalization", "(Ljava/lang/Exception;)V", "GetAfterPersonalization_Ljava_lang_Exception_Handler:Com.Jalralor.Android.Visualon.IPersonalizationCallbackInvoker, belmeLia")]
		void AfterPersonalization (Java.Lang.Exception p0);
		
	}
}
