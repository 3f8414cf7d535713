using Android.Runtime;

namespace Com.Jalralor.Android {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalralor.android']/interface[@name='StreamSelector']"
	[Register ("com/jalralor/android/StreamSelector", "", "Com.Jalralor.Android.IStreamSelectorInvoker")]
	public interface IStreamSelector : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalralor.android']/interface[@name='StreamSelector']/method[@name='bestStream' and count(parameter)=1 and parameter[1][@type='java.util.Set&lt;com.jalralor.android.item.Stream&gt;']]"
		[Register ("bestStream", "(Ljava/util/Set;)Lcom/jalralor/android/item/Stream;", "GetBestStream_Ljava_util_Set_Handler:Com.Jalralor.Android.IStreamSelectorInvoker, belmeLia")]
		Com.Jalralor.Android.Item.Stream BestStream (System.Collections.Generic.ICollection<Com.Jalralor.Android.Item.Stream> p0);
		
	}
}
