/*
 * Declares the managed form of a Java listener whose onStateChange receives the StateNotifier.
 * IStateNotifierListenerInvoker wraps Java implementations and supplies the handler.
 */
using Android.Runtime;
using Java.Interop;
namespace Com.Ooyala.Android
{
	[global::Android.Runtime.RegisterAttribute ("com/ooyala/android/StateNotifierListener", "", "Com.Ooyala.Android.IStateNotifierListenerInvoker")]
	public interface IStateNotifierListener : global::Android.Runtime.IJavaObject {

		[global::Android.Runtime.RegisterAttribute ("onStateChange", "(Lcom/ooyala/android/StateNotifier;)V", "GetOnStateChange_Lcom_ooyala_android_StateNotifier_Handler:Com.Ooyala.Android.IStateNotifierListenerInvoker, belmeLia")]
		void OnStateChange (global::Com.Ooyala.Android.StateNotifier p0);

	}
}
