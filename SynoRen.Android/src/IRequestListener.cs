using System;
using Android.Runtime;

namespace SynoRen.Android {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.synoren.android']/interface[@name='RequestListener']"
	[Register ("com/synoren/android/RequestListener", "", "SynoRen.Android.IRequestListenerInvoker")]
	public partial interface IRequestListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/interface[@name='RequestListener']/method[@name='MMAdOverlayClosed' and count(parameter)=1 and parameter[1][@type='com.synoren.android.MMAd']]"
		[Register ("MMAdOverlayClosed", "(Lcom/synoren/android/MMAd;)V", "GetMMAdOverlayClosed_Lcom_synoren_android_MMAd_Handler:SynoRen.Android.IRequestListenerInvoker, SynoRen.Android")]
		void MMAdOverlayClosed (global::SynoRen.Android.IMMAd p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/interface[@name='RequestListener']/method[@name='MMAdOverlayLaunched' and count(parameter)=1 and parameter[1][@type='com.synoren.android.MMAd']]"
		[Register ("MMAdOverlayLaunched", "(Lcom/synoren/android/MMAd;)V", "GetMMAdOverlayLaunched_Lcom_synoren_android_MMAd_Handler:SynoRen.Android.IRequestListenerInvoker, SynoRen.Android")]
		void MMAdOverlayLaunched (global::SynoRen.Android.IMMAd p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/interface[@name='RequestListener']/method[@name='MMAdRequestIsCaching' and count(parameter)=1 and parameter[1][@type='com.synoren.android.MMAd']]"
		[Register ("MMAdRequestIsCaching", "(Lcom/synoren/android/MMAd;)V", "GetMMAdRequestIsCaching_Lcom_synoren_android_MMAd_Handler:SynoRen.Android.IRequestListenerInvoker, SynoRen.Android")]
		void MMAdRequestIsCaching (global::SynoRen.Android.IMMAd p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/interface[@name='RequestListener']/method[@name='onSingleTap' and count(parameter)=1 and parameter[1][@type='com.synoren.android.MMAd']]"
		[Register ("onSingleTap", "(Lcom/synoren/android/MMAd;)V", "GetOnSingleTap_Lcom_synoren_android_MMAd_Handler:SynoRen.Android.IRequestListenerInvoker, SynoRen.Android")]
		void OnSingleTap (global::SynoRen.Android.IMMAd p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/interface[@name='RequestListener']/method[@name='requestCompleted' and count(parameter)=1 and parameter[1][@type='com.synoren.android.MMAd']]"
		[Register ("requestCompleted", "(Lcom/synoren/android/MMAd;)V", "GetRequestCompleted_Lcom_synoren_android_MMAd_Handler:SynoRen.Android.IRequestListenerInvoker, SynoRen.Android")]
		void RequestCompleted (global::SynoRen.Android.IMMAd p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/interface[@name='RequestListener']/method[@name='requestFailed' and count(parameter)=2 and parameter[1][@type='com.synoren.android.MMAd'] and parameter[2][@type='com.synoren.android.MMException']]"
		[Register ("requestFailed", "(Lcom/synoren/android/MMAd;Lcom/synoren/android/MMException;)V", "GetRequestFailed_Lcom_synoren_android_MMAd_Lcom_synoren_android_MMException_Handler:SynoRen.Android.IRequestListenerInvoker, SynoRen.Android")]
		void RequestFailed (global::SynoRen.Android.IMMAd p0, global::SynoRen.Android.MMException p1);

	}
}
