/*
 * Binds the Java AdsLearnMoreInterface type for C#, exposing its one parameterless method
 * ProcessClickThrough.
 */
using Android.Runtime;
using Java.Interop;
namespace Com.Ooyala.Android
{
	[global::Android.Runtime.RegisterAttribute ("com/ooyala/android/AdsLearnMoreInterface", "", "Com.Ooyala.Android.IAdsLearnMoreInterfaceInvoker")]
	public interface IAdsLearnMoreInterface : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// The JNI signature "()V" means processClickThrough takes no arguments and returns
		/// nothing.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("processClickThrough", "()V", "GetProcessClickThroughHandler:Com.Ooyala.Android.IAdsLearnMoreInterfaceInvoker, belmeLia")]
		void ProcessClickThrough ();

	}
}
