/*
 * Exposes the static state and controls of a Java SDK manager class to managed code. Every static
 * property and static method resolves a static method ID on first use, caches it, and calls it on
 * the class itself, so these need no instance. Object results are wrapped with GetObject and
 * string results are converted with JNIEnv.GetString; both take over the local reference Java
 * returns. Init is the only instance member and calls Java on the wrapped object.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Evtevel.Sdk.Core.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='SDKManagerService']"
	[global::Android.Runtime.Register ("com/evtevel/sdk/core/service/SDKManagerService", DoNotGenerateAcw=true)]
	public sealed partial class SDKManagerService : global::Java.Lang.Object {


		internal static IntPtr java_class_handle;
		/// <summary>
		/// Caches the Java class reference in java_class_handle, which every static call below
		/// passes as its target.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/core/service/SDKManagerService", ref java_class_handle);
			}
		}

		/// <summary>
		/// Internal, so managed code cannot construct this wrapper directly; it only wraps an
		/// existing Java object.
		/// </summary>
		internal SDKManagerService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SDKManagerService); }
		}

		static IntPtr id_getAppContext;
		public static unsafe global::Android.Content.Context AppContext {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='SDKManagerService']/method[@name='getAppContext' and count(parameter)=0]"
			[Register ("getAppContext", "()Landroid/content/Context;", "GetGetAppContextHandler")]
			get {
				if (id_getAppContext == IntPtr.Zero)
					id_getAppContext = JNIEnv.GetStaticMethodID (class_ref, "getAppContext", "()Landroid/content/Context;");
				try {
					// The Context is read from Java on every access, so it always reflects the
					// value Java currently holds.
					return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getAppContext), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getAppID;
		public static unsafe string AppID {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='SDKManagerService']/method[@name='getAppID' and count(parameter)=0]"
			[Register ("getAppID", "()Ljava/lang/String;", "GetGetAppIDHandler")]
			get {
				if (id_getAppID == IntPtr.Zero)
					id_getAppID = JNIEnv.GetStaticMethodID (class_ref, "getAppID", "()Ljava/lang/String;");
				try {
					// The Java string result is copied into a managed string, and the local
					// reference is released by the conversion.
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getAppID), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_setAppContext_Landroid_content_Context_;

		static IntPtr id_setAppID_Ljava_lang_String_;

		static IntPtr id_getAppVersion;
		public static unsafe string AppVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='SDKManagerService']/method[@name='getAppVersion' and count(parameter)=0]"
			[Register ("getAppVersion", "()Ljava/lang/String;", "GetGetAppVersionHandler")]
			get {
				if (id_getAppVersion == IntPtr.Zero)
					id_getAppVersion = JNIEnv.GetStaticMethodID (class_ref, "getAppVersion", "()Ljava/lang/String;");
				try {
					// Read fresh from Java on each access, like AppID, with no managed-side
					// caching.
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getAppVersion), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getHandler;
		public static unsafe global::Android.OS.Handler Handler {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='SDKManagerService']/method[@name='getHandler' and count(parameter)=0]"
			[Register ("getHandler", "()Landroid/os/Handler;", "GetGetHandlerHandler")]
			get {
				if (id_getHandler == IntPtr.Zero)
					id_getHandler = JNIEnv.GetStaticMethodID (class_ref, "getHandler", "()Landroid/os/Handler;");
				try {
					// Each access asks Java for its Handler and wraps the returned reference as a
					// managed Android.OS.Handler.
					return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getHandler), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_isProduction;
		public static unsafe bool IsProduction {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='SDKManagerService']/method[@name='isProduction' and count(parameter)=0]"
			[Register ("isProduction", "()Z", "GetIsProductionHandler")]
			get {
				if (id_isProduction == IntPtr.Zero)
					id_isProduction = JNIEnv.GetStaticMethodID (class_ref, "isProduction", "()Z");
				try {
					// Returns Java's boolean directly; no conversion or reference handling is
					// needed for a primitive result.
					return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isProduction);
				} finally {
				}
			}
		}

		static IntPtr id_setIsProduction_Z;

		static IntPtr id_getLastActivityContext;
		public static unsafe global::Android.App.Activity LastActivityContext {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='SDKManagerService']/method[@name='getLastActivityContext' and count(parameter)=0]"
			[Register ("getLastActivityContext", "()Landroid/app/Activity;", "GetGetLastActivityContextHandler")]
			get {
				if (id_getLastActivityContext == IntPtr.Zero)
					id_getLastActivityContext = JNIEnv.GetStaticMethodID (class_ref, "getLastActivityContext", "()Landroid/app/Activity;");
				try {
					// The result is typed as an Activity, so the Java method's declared return
					// type must be android.app.Activity or the method lookup fails.
					return global::Java.Lang.Object.GetObject<global::Android.App.Activity> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getLastActivityContext), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getServersListUrl;
		public static unsafe string ServersListUrl {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='SDKManagerService']/method[@name='getServersListUrl' and count(parameter)=0]"
			[Register ("getServersListUrl", "()Ljava/lang/String;", "GetGetServersListUrlHandler")]
			get {
				if (id_getServersListUrl == IntPtr.Zero)
					id_getServersListUrl = JNIEnv.GetStaticMethodID (class_ref, "getServersListUrl", "()Ljava/lang/String;");
				try {
					// Converted to a managed string the same way as AppID and AppVersion.
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getServersListUrl), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_clearCache;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='SDKManagerService']/method[@name='clearCache' and count(parameter)=0]"
		[Register ("clearCache", "()V", "")]
		public static unsafe void ClearCache ()
		{
			if (id_clearCache == IntPtr.Zero)
				id_clearCache = JNIEnv.GetStaticMethodID (class_ref, "clearCache", "()V");
			try {
				// A static void call on the class; nothing is returned to managed code.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_clearCache);
			} finally {
			}
		}

		static IntPtr id_init;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='SDKManagerService']/method[@name='init' and count(parameter)=0]"
		[Register ("init", "()V", "")]
		public unsafe void Init ()
		{
			// Unlike the members around it, this ID is an instance method ID, and the call below
			// needs a wrapped object's Handle.
			if (id_init == IntPtr.Zero)
				id_init = JNIEnv.GetMethodID (class_ref, "init", "()V");
			try {
				JNIEnv.CallVoidMethod (Handle, id_init);
			} finally {
			}
		}

		static IntPtr id_integrate_Landroid_content_Context_Ljava_lang_String_Z;

		static IntPtr id_setActivityContext_Landroid_app_Activity_;

		static IntPtr id_start_Landroid_app_Activity_;

		static IntPtr id_stop;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.core.service']/class[@name='SDKManagerService']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "")]
		public static unsafe void Stop ()
		{
			// Resolved as a static method and called on the class, so it needs no instance.
			if (id_stop == IntPtr.Zero)
				id_stop = JNIEnv.GetStaticMethodID (class_ref, "stop", "()V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_stop);
			} finally {
			}
		}

	}
}
