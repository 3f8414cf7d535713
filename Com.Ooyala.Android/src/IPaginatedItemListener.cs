/*
 * Declares the managed form of a Java listener whose onItemsFetched receives two ints and an
 * OoyalaException. Its attributes point JNI at IPaginatedItemListenerInvoker to wrap Java
 * implementations and supply the handler.
 */
using Android.Runtime;
using Java.Interop;
namespace Com.Ooyala.Android
{
	[global::Android.Runtime.RegisterAttribute ("com/ooyala/android/PaginatedItemListener", "", "Com.Ooyala.Android.IPaginatedItemListenerInvoker")]
	public interface IPaginatedItemListener : global::Android.Runtime.IJavaObject {

		[global::Android.Runtime.RegisterAttribute ("onItemsFetched", "(IILcom/ooyala/android/OoyalaException;)V", "GetOnItemsFetched_IILcom_ooyala_android_OoyalaException_Handler:Com.Ooyala.Android.IPaginatedItemListenerInvoker, belmeLia")]
		void OnItemsFetched (int p0, int p1, global::Com.Ooyala.Android.OoyalaException p2);

	}
}
