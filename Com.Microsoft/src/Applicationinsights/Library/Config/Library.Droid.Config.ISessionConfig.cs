/*
 * Binds a Java session-configuration interface to C# with a single property whose getter and
 * setter map to registered Java methods.
 */
using Android.Runtime;

namespace Com.Microsoft.Applicationinsights.Library.Config {
	[global::Android.Runtime.Register ("com/microsoft/applicationinsights/library/config/ISessionConfig", "", "Com.Microsoft.Applicationinsights.Library.Config.ISessionConfigInvoker")]
	public interface ISessionConfig : global::Android.Runtime.IJavaObject {

		long SessionIntervalMs {
			// The J in ()J and (J)V is the JNI code for a Java long, matching the C# long property
			// type.
			[global::Android.Runtime.Register ("getSessionIntervalMs", "()J", "GetGetSessionIntervalMsHandler:Com.Microsoft.Applicationinsights.Library.Config.ISessionConfigInvoker, AI.XamarinSDK.AndroidBindings")] get;
			[global::Android.Runtime.Register ("setSessionIntervalMs", "(J)V", "GetSetSessionIntervalMs_JHandler:Com.Microsoft.Applicationinsights.Library.Config.ISessionConfigInvoker, AI.XamarinSDK.AndroidBindings")] set;
		}

	}
}
