using Android.Runtime;
using Java.Interop;
namespace Com.Jalralor.Android
{
	[global::Android.Runtime.RegisterAttribute ("com/jalralor/android/PaginatedItemListener", "", "Com.Jalralor.Android.IPaginatedItemListenerInvoker")]
	public interface IPaginatedItemListener : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Two integers precede the exception; the signature gives no names, so treat their meaning
		/// as defined by the Java library.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("onItemsFetched", "(IILcom/jalralor/android/JalralorException;)V", "GetOnItemsFetched_IILcom_jalralor_android_JalralorException_Handler:Com.Jalralor.Android.IPaginatedItemListenerInvoker, belmeLia")]
		void OnItemsFetched (int p0, int p1, global::Com.Jalralor.Android.OoyalaException p2);

	}
}
