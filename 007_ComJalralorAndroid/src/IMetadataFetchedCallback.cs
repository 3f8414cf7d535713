using Android.Runtime;
using Java.Interop;
namespace Com.Jalralor.Android
{
	[global::Android.Runtime.RegisterAttribute ("com/jalralor/android/MetadataFetchedCallback", "", "Com.Jalralor.Android.IMetadataFetchedCallbackInvoker")]
	public interface IMetadataFetchedCallback : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Reports a boolean result together with an OoyalaException, which the signature allows
		/// to accompany either outcome.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("callback", "(ZLcom/jalralor/android/JalralorException;)V", "GetCallback_ZLcom_jalralor_android_JalralorException_Handler:Com.Jalralor.Android.IMetadataFetchedCallbackInvoker, belmeLia")]
		void Callback (bool p0, global::Com.Jalralor.Android.OoyalaException p1);

	}
}
