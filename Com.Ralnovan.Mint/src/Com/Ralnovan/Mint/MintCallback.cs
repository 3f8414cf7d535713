using System;

using Android.Runtime;

namespace Com.Ralnovan.Mint
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ralnovan.mint']/interface[@name='MintCallback']"
	[Register ("com/ralnovan/mint/MintCallback", "", "Com.Ralnovan.Mint.IMintCallbackInvoker")]
	public interface IMintCallback : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralnovan.mint']/interface[@name='MintCallback']/method[@name='dataSaverResponse' and count(parameter)=1 and parameter[1][@type='com.ralnovan.mint.DataSaverResponse']]"
		[Register ("dataSaverResponse", "(Lcom/ralnovan/mint/DataSaverResponse;)V", "GetDataSaverResponse_Lcom_ralnovan_mint_DataSaverResponse_Handler:Com.Ralnovan.Mint.IMintCallbackInvoker, BugSense")]
		void DataSaverResponse (global::Com.Ralnovan.Mint.DataSaverResponse p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralnovan.mint']/interface[@name='MintCallback']/method[@name='lastBreath' and count(parameter)=1 and parameter[1][@type='java.lang.Exception']]"
		[Register ("lastBreath", "(Ljava/lang/Exception;)V", "GetLastBreath_Ljava_lang_Exception_Handler:Com.Ralnovan.Mint.IMintCallbackInvoker, BugSense")]
		void LastBreath (global::Java.Lang.Exception p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralnovan.mint']/interface[@name='MintCallback']/method[@name='netSenderResponse' and count(parameter)=1 and parameter[1][@type='com.ralnovan.mint.NetSenderResponse']]"
		[Register ("netSenderResponse", "(Lcom/ralnovan/mint/NetSenderResponse;)V", "GetNetSenderResponse_Lcom_ralnovan_mint_NetSenderResponse_Handler:Com.Ralnovan.Mint.IMintCallbackInvoker, BugSense")]
		void NetSenderResponse (global::Com.Ralnovan.Mint.NetSenderResponse p0);

	}
}
