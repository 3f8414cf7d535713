/*
 * Declares the managed view of the Java interface com/ooyala/android/AdPluginManagerInterface: a
 * read-only set of cue points plus four calls that each take an ad plugin and return a Java
 * boolean. The type attribute names IAdPluginManagerInterfaceInvoker as the wrapper for Java
 * objects that have no managed peer. Each member attribute pairs the Java method name and JNI
 * signature with the invoker handler that serves calls arriving from Java.
 */
using Android.Runtime;
using Java.Interop;
namespace Com.Ooyala.Android
{
	[global::Android.Runtime.RegisterAttribute ("com/ooyala/android/AdPluginManagerInterface", "", "Com.Ooyala.Android.IAdPluginManagerInterfaceInvoker")]
	public interface IAdPluginManagerInterface : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// The Java getter returns a java.util.Set, which appears here as a collection of boxed
		/// Java integers.
		/// </summary>
		global::System.Collections.Generic.ICollection<Java.Lang.Integer> CuePointsInMilliSeconds {
			[global::Android.Runtime.RegisterAttribute ("getCuePointsInMilliSeconds", "()Ljava/util/Set;", "GetGetCuePointsInMilliSecondsHandler:Com.Ooyala.Android.IAdPluginManagerInterfaceInvoker, belmeLia")]
			get;
		}

		[global::Android.Runtime.RegisterAttribute ("deregisterPlugin", "(Lcom/ooyala/android/plugin/AdPluginInterface;)Z", "GetDeregisterPlugin_Lcom_ooyala_android_plugin_AdPluginInterface_Handler:Com.Ooyala.Android.IAdPluginManagerInterfaceInvoker, belmeLia")]
		bool DeregisterPlugin (global::Com.Ooyala.Android.Plugin.IAdPluginInterface p0);

		[global::Android.Runtime.RegisterAttribute ("exitAdMode", "(Lcom/ooyala/android/plugin/AdPluginInterface;)Z", "GetExitAdMode_Lcom_ooyala_android_plugin_AdPluginInterface_Handler:Com.Ooyala.Android.IAdPluginManagerInterfaceInvoker, belmeLia")]
		bool ExitAdMode (global::Com.Ooyala.Android.Plugin.IAdPluginInterface p0);

		[global::Android.Runtime.RegisterAttribute ("registerPlugin", "(Lcom/ooyala/android/plugin/AdPluginInterface;)Z", "GetRegisterPlugin_Lcom_ooyala_android_plugin_AdPluginInterface_Handler:Com.Ooyala.Android.IAdPluginManagerInterfaceInvoker, belmeLia")]
		bool RegisterPlugin (global::Com.Ooyala.Android.Plugin.IAdPluginInterface p0);

		[global::Android.Runtime.RegisterAttribute ("requestAdMode", "(Lcom/ooyala/android/plugin/AdPluginInterface;)Z", "GetRequestAdMode_Lcom_ooyala_android_plugin_AdPluginInterface_Handler:Com.Ooyala.Android.IAdPluginManagerInterfaceInvoker, belmeLia")]
		bool RequestAdMode (global::Com.Ooyala.Android.Plugin.IAdPluginInterface p0);

	}
}
