/*
 * Exposes a Java options interface to C# as read-only properties. Each getter carries a Register
 * attribute that ties it to a Java method name and JNI signature, and calls go through the invoker
 * type named on the interface. The handler strings point into the assembly belmeLia, so renaming
 * or moving that invoker type breaks the binding.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Ooyala.Android.Configuration {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ooyala.android.configuration']/interface[@name='ReadonlyOptionsInterface']"
	[Register ("com/ooyala/android/configuration/ReadonlyOptionsInterface", "", "Com.Ooyala.Android.Configuration.IReadonlyOptionsInterfaceInvoker")]
	public partial interface IReadonlyOptionsInterface : IJavaObject {
		
		/// <summary>
		/// The "()Z" signature means getShowAdsControls takes no arguments and returns a Java
		/// boolean, which maps to this C# bool. Only a getter is registered, so the option cannot
		/// be set through this interface.
		/// </summary>
		bool ShowAdsControls {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.configuration']/interface[@name='ReadonlyOptionsInterface']/method[@name='getShowAdsControls' and count(parameter)=0]"
			[Register ("getShowAdsControls", "()Z", "GetGetShowAdsControlsHandler:Com.Ooyala.Android.Configuration.IReadonlyOptionsInterfaceInvoker, belmeLia")] get;
		}
		
		/// <summary>
		/// The C# property name can change freely. The Java name and signature in the attribute
		/// must match the Java method exactly, or the method lookup fails at run time.
		/// </summary>
		bool ShowCuePoints {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.configuration']/interface[@name='ReadonlyOptionsInterface']/method[@name='getShowCuePoints' and count(parameter)=0]"
			[Register ("getShowCuePoints", "()Z", "GetGetShowCuePointsHandler:Com.Ooyala.Android.Configuration.IReadonlyOptionsInterfaceInvoker, belmeLia")] get;
		}
		
		/// <summary>
		/// The L...; form in the signature names a Java class, so this getter returns a bound
		/// FCCTVRatingConfiguration object rather than a primitive.
		/// </summary>
		FCCTVRatingConfiguration TVRatingConfiguration {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.configuration']/interface[@name='ReadonlyOptionsInterface']/method[@name='getTVRatingConfiguration' and count(parameter)=0]"
			[Register ("getTVRatingConfiguration", "()Lcom/ooyala/android/configuration/FCCTVRatingConfiguration;", "GetGetTVRatingConfigurationHandler:Com.Ooyala.Android.Configuration.IReadonlyOptionsInterfaceInvoker, belmeLia")] get;
		}
		
		/// <summary>
		/// The member name repeats its type name, which is legal C#; the getter returns a bound
		/// VisualOnConfiguration object.
		/// </summary>
		VisualOnConfiguration VisualOnConfiguration {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.configuration']/interface[@name='ReadonlyOptionsInterface']/method[@name='getVisualOnConfiguration' and count(parameter)=0]"
			[Register ("getVisualOnConfiguration", "()Lcom/ooyala/android/configuration/VisualOnConfiguration;", "GetGetVisualOnConfigurationHandler:Com.Ooyala.Android.Configuration.IReadonlyOptionsInterfaceInvoker, belmeLia")] get;
		}
		
	}
}
