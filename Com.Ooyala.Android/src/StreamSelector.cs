using Android.Runtime;

namespace Com.Ooyala.Android {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ooyala.android']/interface[@name='StreamSelector']"
	[Register ("com/ooyala/android/StreamSelector", "", "Com.Ooyala.Android.IStreamSelectorInvoker")]
	public interface IStreamSelector : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android']/interface[@name='StreamSelector']/method[@name='bestStream' and count(parameter)=1 and parameter[1][@type='java.util.Set&lt;com.ooyala.android.item.Stream&gt;']]"
		[Register ("bestStream", "(Ljava/util/Set;)Lcom/ooyala/android/item/Stream;", "GetBestStream_Ljava_util_Set_Handler:Com.Ooyala.Android.IStreamSelectorInvoker, belmeLia")]
		Com.Ooyala.Android.Item.Stream BestStream (System.Collections.Generic.ICollection<Com.Ooyala.Android.Item.Stream> p0);
		
	}
}
