/*
 * Binds a Java queue-configuration interface for use from C#: each property's getter and setter is
 * registered to a Java method name and JNI signature. Reads and writes on a wrapped Java object
 * are then dispatched through the named invoker type.
 */
using Android.Runtime;

namespace Com.Microsoft.Applicationinsights.Library.Config {
	[global::Android.Runtime.Register ("com/microsoft/applicationinsights/library/config/IQueueConfig", "", "Com.Microsoft.Applicationinsights.Library.Config.IQueueConfigInvoker")]
	public interface IQueueConfig : global::Android.Runtime.IJavaObject {

		int MaxBatchCount {
			[global::Android.Runtime.Register ("getMaxBatchCount", "()I", "GetGetMaxBatchCountHandler:Com.Microsoft.Applicationinsights.Library.Config.IQueueConfigInvoker, AI.XamarinSDK.AndroidBindings")] get;
			[global::Android.Runtime.Register ("setMaxBatchCount", "(I)V", "GetSetMaxBatchCount_IHandler:Com.Microsoft.Applicationinsights.Library.Config.IQueueConfigInvoker, AI.XamarinSDK.AndroidBindings")] set;
		}

		int MaxBatchIntervalMs {
			[global::Android.Runtime.Register ("getMaxBatchIntervalMs", "()I", "GetGetMaxBatchIntervalMsHandler:Com.Microsoft.Applicationinsights.Library.Config.IQueueConfigInvoker, AI.XamarinSDK.AndroidBindings")] get;
			[global::Android.Runtime.Register ("setMaxBatchIntervalMs", "(I)V", "GetSetMaxBatchIntervalMs_IHandler:Com.Microsoft.Applicationinsights.Library.Config.IQueueConfigInvoker, AI.XamarinSDK.AndroidBindings")] set;
		}

	}
}
