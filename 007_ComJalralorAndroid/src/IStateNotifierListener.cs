using Android.Runtime;
using Java.Interop;
namespace Com.Jalralor.Android
{
	[global::Android.Runtime.RegisterAttribute ("com/jalralor/android/StateNotifierListener", "", "Com.Jalralor.Android.IStateNotifierListenerInvoker")]
	public interface IStateNotifierListener : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Receives the StateNotifier itself, so listeners read the new state from it.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("onStateChange", "(Lcom/jalralor/android/StateNotifier;)V", "GetOnStateChange_Lcom_jalralor_android_StateNotifier_Handler:Com.Jalralor.Android.IStateNotifierListenerInvoker, belmeLia")]
		void OnStateChange (global::Com.Jalralor.Android.StateNotifier p0);

	}
}
