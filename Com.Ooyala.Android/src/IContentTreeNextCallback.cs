using Android.Runtime;
using Java.Interop;
namespace Com.Ooyala.Android
{
	[global::Android.Runtime.RegisterAttribute ("com/ooyala/android/ContentTreeNextCallback", "", "Com.Ooyala.Android.IContentTreeNextCallbackInvoker")]
	public interface IContentTreeNextCallback : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Delivers either a page of items or a OoyalaException; implementations should check the
		/// exception argument before using the response.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("callback", "(Lcom/ooyala/android/PaginatedItemResponse;Lcom/ooyala/android/OoyalaException;)V", "GetCallback_Lcom_ooyala_android_PaginatedItemResponse_Lcom_ooyala_android_OoyalaException_Handler:Com.Ooyala.Android.IContentTreeNextCallbackInvoker, belmeLia")]
		void Callback (global::Com.Ooyala.Android.PaginatedItemResponse p0, global::Com.Ooyala.Android.OoyalaException p1);

	}
}
