/*
 * Binds a Java interface with one method that maps a string to another string through the Java
 * sign method.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Ooyala.Android
{
	[global::Android.Runtime.RegisterAttribute ("com/ooyala/android/SignatureGenerator", "", "Com.Ooyala.Android.ISignatureGeneratorInvoker")]
	public interface ISignatureGenerator : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Calls from Java reach a managed implementation through the handler on the invoker class
		/// that the attribute names.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("sign", "(Ljava/lang/String;)Ljava/lang/String;", "GetSign_Ljava_lang_String_Handler:Com.Ooyala.Android.ISignatureGeneratorInvoker, belmeLia")]
		string Sign (string p0);

	}
}
