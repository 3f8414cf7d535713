using System;
using Android.Runtime;

namespace SynoRen.Android {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.synoren.android']/interface[@name='MMAd']"
	[Register ("com/synoren/android/MMAd", "", "SynoRen.Android.IMMAdInvoker")]
	public partial interface IMMAd : IJavaObject {

		string Apid {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/interface[@name='MMAd']/method[@name='getApid' and count(parameter)=0]"
			[Register ("getApid", "()Ljava/lang/String;", "GetGetApidHandler:SynoRen.Android.IMMAdInvoker, SynoRen.Android")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/interface[@name='MMAd']/method[@name='setApid' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setApid", "(Ljava/lang/String;)V", "GetSetApid_Ljava_lang_String_Handler:SynoRen.Android.IMMAdInvoker, SynoRen.Android")]
			set;
		}

		bool IgnoresDensityScaling {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/interface[@name='MMAd']/method[@name='getIgnoresDensityScaling' and count(parameter)=0]"
			[Register ("getIgnoresDensityScaling", "()Z", "GetGetIgnoresDensityScalingHandler:SynoRen.Android.IMMAdInvoker, SynoRen.Android")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/interface[@name='MMAd']/method[@name='setIgnoresDensityScaling' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setIgnoresDensityScaling", "(Z)V", "GetSetIgnoresDensityScaling_ZHandler:SynoRen.Android.IMMAdInvoker, SynoRen.Android")]
			set;
		}

		global::SynoRen.Android.IRequestListener Listener {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/interface[@name='MMAd']/method[@name='getListener' and count(parameter)=0]"
			[Register ("getListener", "()Lcom/synoren/android/RequestListener;", "GetGetListenerHandler:SynoRen.Android.IMMAdInvoker, SynoRen.Android")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/interface[@name='MMAd']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.synoren.android.RequestListener']]"
			[Register ("setListener", "(Lcom/synoren/android/RequestListener;)V", "GetSetListener_Lcom_synoren_android_RequestListener_Handler:SynoRen.Android.IMMAdInvoker, SynoRen.Android")]
			set;
		}

		global::SynoRen.Android.MMRequest MMRequest {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/interface[@name='MMAd']/method[@name='getMMRequest' and count(parameter)=0]"
			[Register ("getMMRequest", "()Lcom/synoren/android/MMRequest;", "GetGetMMRequestHandler:SynoRen.Android.IMMAdInvoker, SynoRen.Android")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/interface[@name='MMAd']/method[@name='setMMRequest' and count(parameter)=1 and parameter[1][@type='com.synoren.android.MMRequest']]"
			[Register ("setMMRequest", "(Lcom/synoren/android/MMRequest;)V", "GetSetMMRequest_Lcom_synoren_android_MMRequest_Handler:SynoRen.Android.IMMAdInvoker, SynoRen.Android")]
			set;
		}

	}
}
