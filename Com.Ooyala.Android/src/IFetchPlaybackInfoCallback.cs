/*
 * Binds the Java FetchPlaybackInfoCallback type, whose single callback method receives one boolean
 * and returns nothing.
 */
using Android.Runtime;
using Java.Interop;
namespace Com.Ooyala.Android
{
	[global::Android.Runtime.RegisterAttribute ("com/ooyala/android/FetchPlaybackInfoCallback", "", "Com.Ooyala.Android.IFetchPlaybackInfoCallbackInvoker")]
	public interface IFetchPlaybackInfoCallback : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// "(Z)V" is the JNI form of a void method taking one boolean.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("callback", "(Z)V", "GetCallback_ZHandler:Com.Ooyala.Android.IFetchPlaybackInfoCallbackInvoker, belmeLia")]
		void Callback (bool p0);

	}
}
