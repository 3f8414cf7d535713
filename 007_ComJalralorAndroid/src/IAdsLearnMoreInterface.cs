using Android.Runtime;
using Java.Interop;
namespace Com.Jalralor.Android
{
	/// <summary>
	/// Java type name must stay in step with the library; a mismatch fails only at runtime.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/jalralor/android/AdsLearnMoreInterface", "", "Com.Jalralor.Android.IAdsLearnMoreInterfaceInvoker")]
	public interface IAdsLearnMoreInterface : global::Android.Runtime.IJavaObject {

		[global::Android.Runtime.RegisterAttribute ("processClickThrough", "()V", "GetProcessClickThroughHandler:Com.Jalralor.Android.IAdsLearnMoreInterfaceInvoker, belmeLia")]
		void ProcessClickThrough ();

	}
}
