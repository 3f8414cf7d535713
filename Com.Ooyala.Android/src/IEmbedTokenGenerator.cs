/*
 * Binds the Java EmbedTokenGenerator type, whose one method takes embed code strings plus an
 * IEmbedTokenGeneratorCallback and returns void, so any result must come back through that
 * callback.
 */
using Android.Runtime;
using Java.Interop;
namespace Com.Ooyala.Android
{
	[global::Android.Runtime.RegisterAttribute ("com/ooyala/android/EmbedTokenGenerator", "", "Com.Ooyala.Android.IEmbedTokenGeneratorInvoker")]
	public interface IEmbedTokenGenerator : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// The signature's java.util.List parameter appears in C# as IList&lt;string&gt;, so p0
		/// carries the embed codes as strings.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getTokenForEmbedCodes", "(Ljava/util/List;Lcom/ooyala/android/EmbedTokenGeneratorCallback;)V", "GetGetTokenForEmbedCodes_Ljava_util_List_Lcom_ooyala_android_EmbedTokenGeneratorCallback_Handler:Com.Ooyala.Android.IEmbedTokenGeneratorInvoker, belmeLia")]
		void GetTokenForEmbedCodes (global::System.Collections.Generic.IList<string> p0, global::Com.Ooyala.Android.IEmbedTokenGeneratorCallback p1);

	}
}
