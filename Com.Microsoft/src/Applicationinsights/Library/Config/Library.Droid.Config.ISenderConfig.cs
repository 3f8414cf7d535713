/*
 * Binds a Java sender-configuration interface to C#, exposing one string property and two int
 * properties. Each getter and setter maps to a registered Java method, and calls on a wrapped Java
 * object are dispatched through the named invoker type.
 */
using System;
using Android.Runtime;

namespace Com.Microsoft.Applicationinsights.Library.Config {
	/// <summary>
	/// The Java type path uses slashes as JNI expects, and the third argument names the invoker
	/// class used to wrap Java objects returned as this interface.
	/// </summary>
	[global::Android.Runtime.Register ("com/microsoft/applicationinsights/library/config/ISenderConfig", "", "Com.Microsoft.Applicationinsights.Library.Config.ISenderConfigInvoker")]
	public interface ISenderConfig : global::Android.Runtime.IJavaObject {

		string EndpointUrl {
			// ()Ljava/lang/String; returns a java.lang.String, which the binding marshals to a C#
			// string, and the setter takes one and returns void.
			[global::Android.Runtime.Register ("getEndpointUrl", "()Ljava/lang/String;", "GetGetEndpointUrlHandler:Com.Microsoft.Applicationinsights.Library.Config.ISenderConfigInvoker, AI.XamarinSDK.AndroidBindings")] get;
			[global::Android.Runtime.Register ("setEndpointUrl", "(Ljava/lang/String;)V", "GetSetEndpointUrl_Ljava_lang_String_Handler:Com.Microsoft.Applicationinsights.Library.Config.ISenderConfigInvoker, AI.XamarinSDK.AndroidBindings")] set;
		}

		int SenderConnectTimeout {
			[global::Android.Runtime.Register ("getSenderConnectTimeout", "()I", "GetGetSenderConnectTimeoutHandler:Com.Microsoft.Applicationinsights.Library.Config.ISenderConfigInvoker, AI.XamarinSDK.AndroidBindings")] get;
			[global::Android.Runtime.Register ("setSenderConnectTimeout", "(I)V", "GetSetSenderConnectTimeout_IHandler:Com.Microsoft.Applicationinsights.Library.Config.ISenderConfigInvoker, AI.XamarinSDK.AndroidBindings")] set;
		}

		int SenderReadTimeout {
			[global::Android.Runtime.Register ("getSenderReadTimeout", "()I", "GetGetSenderReadTimeoutHandler:Com.Microsoft.Applicationinsights.Library.Config.ISenderConfigInvoker, AI.XamarinSDK.AndroidBindings")] get;
			[global::Android.Runtime.Register ("setSenderReadTimeout", "(I)V", "GetSetSenderReadTimeout_IHandler:Com.Microsoft.Applicationinsights.Library.Config.ISenderConfigInvoker, AI.XamarinSDK.AndroidBindings")] set;
		}

	}
}
