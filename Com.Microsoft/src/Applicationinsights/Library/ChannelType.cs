/*
 * Wraps the Java enum com.microsoft.applicationinsights.library.ChannelType and exposes its
 * Default and TelemetryClientForAndroid constants, along with valueOf and values. Each constant
 * getter resolves its field ID once, then reads the static field on every access and wraps the
 * result. ApplicationInsights.ChannelType returns these wrappers, and SetChannelType,
 * ChannelManager's constructor and SetChannel take them as arguments.
 */
using System;
using Android.Runtime;
using Com.Microsoft.Applicationinsights.Library;
using Java.Lang;

namespace Com.Microsoft.Applicationinsights.Library {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ChannelType']"
	[global::Android.Runtime.Register ("com/microsoft/applicationinsights/library/ChannelType", DoNotGenerateAcw=true)]
	public sealed class ChannelType : global::Java.Lang.Enum {
		/// <summary>
		/// Field ID caches for the two constants, left as IntPtr.Zero until the first read.
		/// </summary>
		static IntPtr Default_jfieldId;
		static IntPtr TelemetryClientForAndroid_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ChannelType']/field[@name='Default']"
		[Register ("Default")]
		public static ChannelType Default {
			get {
				if (Default_jfieldId == IntPtr.Zero)
					Default_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Default", "Lcom/microsoft/applicationinsights/library/ChannelType;");
				// Reads the field value on every access; only the field ID is cached.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Default_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Library.ChannelType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ChannelType']/field[@name='TelemetryClientForAndroid']"
		[Register ("TelemetryClientForAndroid")]
		public static ChannelType TelemetryClientForAndroid {
			get {
				if (TelemetryClientForAndroid_jfieldId == IntPtr.Zero)
					TelemetryClientForAndroid_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TelemetryClientForAndroid", "Lcom/microsoft/applicationinsights/library/ChannelType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TelemetryClientForAndroid_jfieldId);
				// TransferLocalRef lets the wrapper lookup release the local reference from
				// GetStaticObjectField.
				return global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Library.ChannelType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr java_class_handle;
		/// <summary>
		/// Resolved once through FindClass and shared by the other members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/microsoft/applicationinsights/library/ChannelType", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ChannelType); }
		}

		/// <summary>
		/// Used by GetObject when a ChannelType handle arrives from Java, for example from
		/// ApplicationInsights.ChannelType.
		/// </summary>
		internal ChannelType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ChannelType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/microsoft/applicationinsights/library/ChannelType;", "")]
		public static unsafe global::Com.Microsoft.Applicationinsights.Library.ChannelType ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/microsoft/applicationinsights/library/ChannelType;");
			// Java string made from p0; this method owns it and deletes it in the finally block,
			// even if valueOf throws for an unknown name.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				IntPtr __ret = JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args);
				// The name must match a constant exactly, because Java enum lookup is
				// case-sensitive; "Default" finds the constant, while "default" makes valueOf
				// throw.
				return global::Java.Lang.Object.GetObject<global::Com.Microsoft.Applicationinsights.Library.ChannelType> (__ret, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.applicationinsights.library']/class[@name='ChannelType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/microsoft/applicationinsights/library/ChannelType;", "")]
		public static global::Com.Microsoft.Applicationinsights.Library.ChannelType[] Values ()
		{
			// Method ID cache for the static values() call.
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/microsoft/applicationinsights/library/ChannelType;");
			try {
				// Returns one wrapper per constant in Java declaration order, a list that includes
				// Default and TelemetryClientForAndroid, and takes over the array's local
				// reference.
				return (global::Com.Microsoft.Applicationinsights.Library.ChannelType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Microsoft.Applicationinsights.Library.ChannelType));
			} finally {
			}
		}

	}
}
