/*
 * Binds a Java interface that builds a java.net.URL from two strings and a string map, so .NET
 * code can call or supply that construction.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Ooyala.Android
{
	[global::Android.Runtime.RegisterAttribute ("com/ooyala/android/SecureURLGenerator", "", "Com.Ooyala.Android.ISecureURLGeneratorInvoker")]
	public interface ISecureURLGenerator : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// The managed IDictionary&lt;string, string&gt; parameter is passed to the Java method as
		/// java.util.Map, following the JNI signature.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("secureURL", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)Ljava/net/URL;", "GetSecureURL_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Handler:Com.Ooyala.Android.ISecureURLGeneratorInvoker, belmeLia")]
		global::Java.Net.URL SecureURL (string p0, string p1, global::System.Collections.Generic.IDictionary<string, string> p2);

	}
}
