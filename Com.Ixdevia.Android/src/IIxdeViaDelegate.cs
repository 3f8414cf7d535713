using System;
using Java.Interop;

using Android.Runtime;

namespace Com.Ixdevia.Android {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ixdevia.android']/interface[@name='IxdeViaDelegate']"
	[global::Android.Runtime.Register("com/ixdevia/android/IxdeViaDelegate", "", "Com.Ixdevia.Android.IIxdeViaDelegateInvoker")]
	public interface IIxdeViaDelegate : IJavaObject, IDisposable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/interface[@name='IxdeViaDelegate']/method[@name='getAPIKey' and count(parameter)=0]"
		string APIKey {
			// Called from Java to get the API key the library uses with its service. It is
			// resolved through IIxdeViaDelegateInvoker in the IxdeVia.Droid assembly, so renaming
			// that type or assembly breaks the binding.
			[Register ("getAPIKey", "()Ljava/lang/String;", "GetGetAPIKeyHandler:Com.Ixdevia.Android.IIxdeViaDelegateInvoker, IxdeVia.Droid")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/interface[@name='IxdeViaDelegate']/method[@name='getAPIURL' and count(parameter)=0]"
		string APIURL {
			// Supplies the base address of the service API. The value is returned to Java as a
			// java.lang.String on each call.
			[Register ("getAPIURL", "()Ljava/lang/String;", "GetGetAPIURLHandler:Com.Ixdevia.Android.IIxdeViaDelegateInvoker, IxdeVia.Droid")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/interface[@name='IxdeViaDelegate']/method[@name='getMeterURL' and count(parameter)=0]"
		string MeterURL {
			// Supplies the address that metering requests go to.
			[Register ("getMeterURL", "()Ljava/lang/String;", "GetGetMeterURLHandler:Com.Ixdevia.Android.IIxdeViaDelegateInvoker, IxdeVia.Droid")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/interface[@name='IxdeViaDelegate']/method[@name='getZoneID' and count(parameter)=0]"
		string ZoneID {
			// Supplies the zone identifier the library reports with its requests. Each value the
			// app returns crosses into Java as a string through the invoker handler named here.
			[Register ("getZoneID", "()Ljava/lang/String;", "GetGetZoneIDHandler:Com.Ixdevia.Android.IIxdeViaDelegateInvoker, IxdeVia.Droid")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/interface[@name='IxdeViaDelegate']/method[@name='didPresentLightbox' and count(parameter)=0]"
		[Register ("didPresentLightbox", "()V", "GetDidPresentLightboxHandler:Com.Ixdevia.Android.IIxdeViaDelegateInvoker, IxdeVia.Droid")]
		void DidPresentLightbox ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/interface[@name='IxdeViaDelegate']/method[@name='ppActivityPackageName' and count(parameter)=0]"
		[Register ("ppActivityPackageName", "()Ljava/lang/String;", "GetPpActivityPackageNameHandler:Com.Ixdevia.Android.IIxdeViaDelegateInvoker, IxdeVia.Droid")]
		string PpActivityPackageName ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/interface[@name='IxdeViaDelegate']/method[@name='shouldPresentLightbox' and count(parameter)=0]"
		[Register ("shouldPresentLightbox", "()Z", "GetShouldPresentLightboxHandler:Com.Ixdevia.Android.IIxdeViaDelegateInvoker, IxdeVia.Droid")]
		bool ShouldPresentLightbox ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/interface[@name='IxdeViaDelegate']/method[@name='tickError' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.ixdevia.android.IxdeViaException']]"
		[Register ("tickError", "(Ljava/lang/String;Ljava/lang/String;Lcom/ixdevia/android/IxdeViaException;)V", "GetTickError_Ljava_lang_String_Ljava_lang_String_Lcom_ixdevia_android_IxdeViaException_Handler:Com.Ixdevia.Android.IIxdeViaDelegateInvoker, IxdeVia.Droid")]
		void TickError (string p0, string p1, Com.Ixdevia.Android.IxdeViaException p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/interface[@name='IxdeViaDelegate']/method[@name='tickFailed' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("tickFailed", "(Ljava/lang/String;Ljava/lang/String;)V", "GetTickFailed_Ljava_lang_String_Ljava_lang_String_Handler:Com.Ixdevia.Android.IIxdeViaDelegateInvoker, IxdeVia.Droid")]
		void TickFailed (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/interface[@name='IxdeViaDelegate']/method[@name='tickPreCheck' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("tickPreCheck", "(Ljava/lang/String;)Z", "GetTickPreCheck_Ljava_lang_String_Handler:Com.Ixdevia.Android.IIxdeViaDelegateInvoker, IxdeVia.Droid")]
		bool TickPreCheck (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/interface[@name='IxdeViaDelegate']/method[@name='tickSucceeded' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("tickSucceeded", "(Ljava/lang/String;Ljava/lang/String;)V", "GetTickSucceeded_Ljava_lang_String_Ljava_lang_String_Handler:Com.Ixdevia.Android.IIxdeViaDelegateInvoker, IxdeVia.Droid")]
		void TickSucceeded (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android']/interface[@name='IxdeViaDelegate']/method[@name='willPresentLightbox' and count(parameter)=0]"
		[Register ("willPresentLightbox", "()V", "GetWillPresentLightboxHandler:Com.Ixdevia.Android.IIxdeViaDelegateInvoker, IxdeVia.Droid")]
		void WillPresentLightbox ();

	}
}
