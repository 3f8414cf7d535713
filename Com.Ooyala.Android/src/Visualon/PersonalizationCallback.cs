using System;
using Android.Runtime;

namespace Com.Ooyala.Android.Visualon {
	
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ooyala.android.visualon']/interface[@name='PersonalizationCallback']"
	[Register ("com/ooyala/android/visualon/PersonalizationCallback", "", "Com.Ooyala.Android.Visualon.IPersonalizationCallbackInvoker")]
	public interface IPersonalizationCallback : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.visualon']/interface[@name='PersonalizationCallback']/method[@name='afterPersonalization' and count(parameter)=1 and parameter[1][@type='java.lang.Exception']]"
		[Register ("afterPersonalization", "(Ljava/lang/Exception;)V", "GetAfterPersonalization_Ljava_lang_Exception_Handler:Com.Ooyala.Android.Visualon.IPersonalizationCallbackInvoker, belmeLia")]
		void AfterPersonalization (Java.Lang.Exception p0);
		
	}
}
