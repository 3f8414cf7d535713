using Android.Runtime;
using Java.Interop;
namespace Com.Jalralor.Android
{
	/// <summary>
	/// Implemented by the app so the player can obtain a playback token for a list of embed codes.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/jalralor/android/EmbedTokenGenerator", "", "Com.Jalralor.Android.IEmbedTokenGeneratorInvoker")]
	public interface IEmbedTokenGenerator : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// The result is not returned; it arrives later through the callback passed as the second
		/// argument.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getTokenForEmbedCodes", "(Ljava/util/List;Lcom/jalralor/android/EmbedTokenGeneratorCallback;)V", "GetGetTokenForEmbedCodes_Ljava_util_List_Lcom_jalralor_android_EmbedTokenGeneratorCallback_Handler:Com.Jalralor.Android.IEmbedTokenGeneratorInvoker, belmeLia")]
		void GetTokenForEmbedCodes (global::System.Collections.Generic.IList<string> p0, global::Com.Jalralor.Android.IEmbedTokenGeneratorCallback p1);

	}
}
