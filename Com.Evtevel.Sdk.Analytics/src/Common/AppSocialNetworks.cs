/*
 * Binds a Java enum so that .NET code can obtain its constants and list them. Each constant is a
 * static property that, on first use, resolves and caches the JNI field ID of the matching static
 * field. On every read it then fetches the object from Java and returns its managed wrapper.
 * Values calls the enum's Java values method, and all lookups pass through class_ref, which finds
 * the Java class once and keeps it in java_class_handle.
 */
using System;
using Android.Runtime;

namespace Com.Evtevel.Sdk.Analytics.Common
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='AppSocialNetworks']"
	[global::Android.Runtime.Register ("com/evtevel/sdk/analytics/common/AppSocialNetworks", DoNotGenerateAcw=true)]
	public sealed class AppSocialNetworks : global::Java.Lang.Enum
	{

		/// <summary>
		/// Holds the JNI field ID for the Comments constant, with zero meaning not yet resolved. A
		/// field ID stays valid while the class is loaded, so one lookup serves every later read.
		/// </summary>
		static IntPtr Comments_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='AppSocialNetworks']/field[@name='Comments']"
		[Register ("Comments")]
		public static global::Com.Evtevel.Sdk.Analytics.Common.AppSocialNetworks Comments {
			get {
				if (Comments_jfieldId == IntPtr.Zero)
					Comments_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Comments", "Lcom/evtevel/sdk/analytics/common/AppSocialNetworks;");
				// GetStaticObjectField returns a new local reference. GetObject with
				// TransferLocalRef takes ownership of it and returns the managed wrapper for that
				// Java object, so the caller never has to release the raw handle.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Comments_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Common.AppSocialNetworks> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Each constant has its own field ID cache. The lookup uses the Java field name and the
		/// enum's type signature, so if the Java constant were renamed, GetStaticFieldID would fail
		/// on first access rather than when the app starts.
		/// </summary>
		static IntPtr Email_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='AppSocialNetworks']/field[@name='Email']"
		[Register ("Email")]
		public static global::Com.Evtevel.Sdk.Analytics.Common.AppSocialNetworks Email {
			get {
				if (Email_jfieldId == IntPtr.Zero)
					Email_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Email", "Lcom/evtevel/sdk/analytics/common/AppSocialNetworks;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Email_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Common.AppSocialNetworks> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr Facebook_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='AppSocialNetworks']/field[@name='Facebook']"
		[Register ("Facebook")]
		public static global::Com.Evtevel.Sdk.Analytics.Common.AppSocialNetworks Facebook {
			get {
				if (Facebook_jfieldId == IntPtr.Zero)
					Facebook_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Facebook", "Lcom/evtevel/sdk/analytics/common/AppSocialNetworks;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Facebook_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Common.AppSocialNetworks> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr Other_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='AppSocialNetworks']/field[@name='Other']"
		[Register ("Other")]
		public static global::Com.Evtevel.Sdk.Analytics.Common.AppSocialNetworks Other {
			// Reading this property twice fetches the Java field twice, but both results refer to
			// the same Java constant object.
			get {
				if (Other_jfieldId == IntPtr.Zero)
					Other_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Other", "Lcom/evtevel/sdk/analytics/common/AppSocialNetworks;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Other_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Common.AppSocialNetworks> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr Twitter_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='AppSocialNetworks']/field[@name='Twitter']"
		[Register ("Twitter")]
		public static global::Com.Evtevel.Sdk.Analytics.Common.AppSocialNetworks Twitter {
			get {
				if (Twitter_jfieldId == IntPtr.Zero)
					Twitter_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Twitter", "Lcom/evtevel/sdk/analytics/common/AppSocialNetworks;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Twitter_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Common.AppSocialNetworks> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Shared by every constant property and by Values; all of them depend on this single
		/// cached class reference.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/analytics/common/AppSocialNetworks", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AppSocialNetworks); }
		}

		/// <summary>
		/// Internal, so outside code never builds a constant itself. The runtime calls this
		/// constructor when it wraps a Java reference, as GetObject does in the properties above.
		/// </summary>
		internal AppSocialNetworks (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_valueOf_Ljava_lang_String_;

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.analytics.common']/class[@name='AppSocialNetworks']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/evtevel/sdk/analytics/common/AppSocialNetworks;", "")]
		public static unsafe global::Com.Evtevel.Sdk.Analytics.Common.AppSocialNetworks[] Values ()
		{
			// The Java values method returns a new array holding every constant in declaration
			// order. GetArray copies it into a managed array of wrappers and releases the local
			// reference to the Java array.
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/evtevel/sdk/analytics/common/AppSocialNetworks;");
			try {
				return (global::Com.Evtevel.Sdk.Analytics.Common.AppSocialNetworks[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Evtevel.Sdk.Analytics.Common.AppSocialNetworks));
			} finally {
			}
		}

	}
}
