/*
 * Binds the Java EmbedTokenGeneratorCallback type, whose single void method SetEmbedToken takes
 * one string.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Ooyala.Android
{
	[global::Android.Runtime.RegisterAttribute ("com/ooyala/android/EmbedTokenGeneratorCallback", "", "Com.Ooyala.Android.IEmbedTokenGeneratorCallbackInvoker")]
	public interface IEmbedTokenGeneratorCallback : global::Android.Runtime.IJavaObject {

		 /// <summary>
		 /// "(Ljava/lang/String;)V" maps the Java String argument to the C# string p0 and returns
		 /// nothing.
		 /// </summary>
		 [global::Android.Runtime.RegisterAttribute ("setEmbedToken", "(Ljava/lang/String;)V", "GetSetEmbedToken_Ljava_lang_String_Handler:Com.Ooyala.Android.IEmbedTokenGeneratorCallbackInvoker, belmeLia")]
		void SetEmbedToken (string p0);

	}
}
