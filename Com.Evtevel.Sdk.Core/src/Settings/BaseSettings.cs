/*
 * Lets managed code wrap or subclass an abstract Java settings class. A managed subclass gets a
 * new Java peer through the parameterless constructor, and existing Java objects are wrapped
 * through the handle constructor. BaseSettingsInvoker is the concrete wrapper used for Java
 * objects whose class has no managed binding.
 */
using System;
using Android.Runtime;

namespace Com.Evtevel.Sdk.Core.Settings {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.core.settings']/class[@name='BaseSettings']"
	[global::Android.Runtime.Register ("com/evtevel/sdk/core/settings/BaseSettings", DoNotGenerateAcw=true)]
	public abstract partial class BaseSettings : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/core/settings/BaseSettings", ref java_class_handle);
			}
		}

		protected BaseSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BaseSettings); }
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evtevel.sdk.core.settings']/class[@name='BaseSettings']/constructor[@name='BaseSettings' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public BaseSettings () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle set by a base constructor means the Java object already exists, so no new
			// one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass's Java peer is created from the Java type registered for that
				// subclass.
				if (GetType () != typeof (BaseSettings)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.core.settings']/class[@name='BaseSettings']"
	[global::Android.Runtime.Register ("com/evtevel/sdk/core/settings/BaseSettings", DoNotGenerateAcw=true)]
	internal partial class BaseSettingsInvoker : BaseSettings {

		/// <summary>
		/// Wraps an existing Java settings object; transfer decides ownership of its reference.
		/// </summary>
		public BaseSettingsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Returning the invoker's own type makes it count as a plain wrapper, so inherited virtual
		/// calls go directly to Java.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BaseSettingsInvoker); }
		}
	}

}
