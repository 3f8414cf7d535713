using System;
using Android.Runtime;

namespace Com.Ooyala.Android.Visualon {
	
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ooyala.android.visualon']/interface[@name='FileDownloadCallback']"
	[Register ("com/ooyala/android/visualon/FileDownloadCallback", "", "Com.Ooyala.Android.Visualon.IFileDownloadCallbackInvoker")]
	public interface IFileDownloadCallback : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.visualon']/interface[@name='FileDownloadCallback']/method[@name='afterFileDownload' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("afterFileDownload", "(Ljava/lang/String;)V", "GetAfterFileDownload_Ljava_lang_String_Handler:Com.Ooyala.Android.Visualon.IFileDownloadCallbackInvoker, belmeLia")]
		void AfterFileDownload (string p0);
		
	}
}
