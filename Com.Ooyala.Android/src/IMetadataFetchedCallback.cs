using Android.Runtime;
using Java.Interop;
namespace Com.Ooyala.Android
{
	[global::Android.Runtime.RegisterAttribute ("com/ooyala/android/MetadataFetchedCallback", "", "Com.Ooyala.Android.IMetadataFetchedCallbackInvoker")]
	public interface IMetadataFetchedCallback : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Reports a boolean result together with an OoyalaException, which the signature allows
		/// to accompany either outcome.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("callback", "(ZLcom/ooyala/android/OoyalaException;)V", "GetCallback_ZLcom_ooyala_android_OoyalaException_Handler:Com.Ooyala.Android.IMetadataFetchedCallbackInvoker, belmeLia")]
		void Callback (bool p0, global::Com.Ooyala.Android.OoyalaException p1);

	}
}
