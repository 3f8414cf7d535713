/*
 * Wraps an existing Java object of the registered message class as a ServiceInitMessage. It adds
 * only the lookup of that Java class and the two threshold overrides the base type uses to tell
 * this wrapper apart from subclasses.
 */
using System;
using Android.Runtime;

namespace Com.Evtevel.Sdk.Core.Messages {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.core.messages']/class[@name='AccountInfoServiceInitMessage']"
	[global::Android.Runtime.Register ("com/evtevel/sdk/core/messages/AccountInfoServiceInitMessage", DoNotGenerateAcw=true)]
	public class AccountInfoServiceInitMessage : global::Com.Evtevel.Sdk.Core.Messages.ServiceInitMessage {

		internal   new static IntPtr java_class_handle;
		internal   new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/core/messages/AccountInfoServiceInitMessage", ref java_class_handle);
			}
		}

		/// <summary>
		/// Wraps a Java reference that already exists; transfer says whether this wrapper takes
		/// over that reference or leaves it with the caller.
		/// </summary>
		protected AccountInfoServiceInitMessage (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AccountInfoServiceInitMessage); }
		}

	}
}
