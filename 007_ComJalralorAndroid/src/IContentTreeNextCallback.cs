using Android.Runtime;
using Java.Interop;
namespace Com.Jalralor.Android
{
	[global::Android.Runtime.RegisterAttribute ("com/jalralor/android/ContentTreeNextCallback", "", "Com.Jalralor.Android.IContentTreeNextCallbackInvoker")]
	public interface IContentTreeNextCallback : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Delivers either a page of items or a JalralorException; implementations should check the
		/// exception argument before using the response.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("callback", "(Lcom/jalralor/android/PaginatedItemResponse;Lcom/jalralor/android/JalralorException;)V", "GetCallback_Lcom_jalralor_android_PaginatedItemResponse_Lcom_jalralor_android_JalralorException_Handler:Com.Jalralor.Android.IContentTreeNextCallbackInvoker, belmeLia")]
		void Callback (global::Com.Jalralor.Android.PaginatedItemResponse p0, global::Com.Jalralor.Android.OoyalaException p1);

	}
}
