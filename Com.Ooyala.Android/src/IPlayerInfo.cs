/*
 * Declares read-only player properties mapped to Java getters on com/ooyala/android/PlayerInfo:
 * device and user-agent strings, maximum bitrate, height and width as ints, and sets of supported
 * formats and profiles. Each getter's Register attribute names the JNI method, its descriptor and
 * the handler on IPlayerInfoInvoker that bridges it.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Ooyala.Android
{
	[global::Android.Runtime.RegisterAttribute ("com/ooyala/android/PlayerInfo", "", "Com.Ooyala.Android.IPlayerInfoInvoker")]
	public interface IPlayerInfo : global::Android.Runtime.IJavaObject {

		string Device {
			[global::Android.Runtime.RegisterAttribute ("getDevice", "()Ljava/lang/String;", "GetGetDeviceHandler:Com.Ooyala.Android.IPlayerInfoInvoker, belmeLia")]
			get;
		}

		int MaxBitrate {
			[global::Android.Runtime.RegisterAttribute ("getMaxBitrate", "()I", "GetGetMaxBitrateHandler:Com.Ooyala.Android.IPlayerInfoInvoker, belmeLia")]
			get;
		}

		int MaxHeight {
			[global::Android.Runtime.RegisterAttribute ("getMaxHeight", "()I", "GetGetMaxHeightHandler:Com.Ooyala.Android.IPlayerInfoInvoker, belmeLia")]
			get;
		}

		int MaxWidth {
			[global::Android.Runtime.RegisterAttribute ("getMaxWidth", "()I", "GetGetMaxWidthHandler:Com.Ooyala.Android.IPlayerInfoInvoker, belmeLia")]
			get;
		}

		/// <summary>
		/// The Java getter returns a java.util.Set, exposed here as ICollection&lt;string&gt;;
		/// SupportedProfiles below is mapped the same way.
		/// </summary>
		global::System.Collections.Generic.ICollection<string> SupportedFormats {
			[global::Android.Runtime.RegisterAttribute ("getSupportedFormats", "()Ljava/util/Set;", "GetGetSupportedFormatsHandler:Com.Ooyala.Android.IPlayerInfoInvoker, belmeLia")]
			get;
		}

		global::System.Collections.Generic.ICollection<string> SupportedProfiles {
			[global::Android.Runtime.RegisterAttribute ("getSupportedProfiles", "()Ljava/util/Set;", "GetGetSupportedProfilesHandler:Com.Ooyala.Android.IPlayerInfoInvoker, belmeLia")]
			get;
		}

		string UserAgent {
			[global::Android.Runtime.RegisterAttribute ("getUserAgent", "()Ljava/lang/String;", "GetGetUserAgentHandler:Com.Ooyala.Android.IPlayerInfoInvoker, belmeLia")]
			get;
		}

	}
}
