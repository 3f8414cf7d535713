/*
 * Exposes a Java class's build constants to C# and wraps that class as a managed peer of
 * Java.Lang.Object. The constants are compile-time values tagged with their Java field names. The
 * only live JNI state is the class handle cached through class_ref and the constructor method ID
 * cached on first construction, both shared by the constructor and the threshold properties.
 */
using System;
using Android.Runtime;

namespace Com.Microsoft.Applicationinsights
{
	[global::Android.Runtime.RegisterAttribute ("com/microsoft/applicationinsights/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object
	{
		/// <summary>
		/// Filled by JNIEnv.FindClass on the first read of class_ref and reused on later reads.
		/// </summary>
		internal static IntPtr java_class_handle;
		[global::Android.Runtime.Register ("APPLICATION_ID")]
		public const string ApplicationId = (string) "com.microsoft.applicationinsights";
		
		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";
		
		[global::Android.Runtime.Register ("DEBUG")]
#pragma warning disable 0429
		public const bool Debug = (bool) false;
#pragma warning restore 0429
		
		[global::Android.Runtime.Register ("FLAVOR")]
		public const string Flavor = (string) "";
		
		[global::Android.Runtime.Register ("VERSION_CODE")]
		public const int VersionCode = (int) 1;
		
		[global::Android.Runtime.Register ("VERSION_NAME")]
		public const string VersionName = (string) "1.0";
		
		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer decides whether this
		/// wrapper owns javaReference.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
		
		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			
			try {
				// A managed subclass must create an instance of its own Java peer class, found
				// from GetType(), rather than of this class.
				if (GetType () != typeof (BuildConfig)) {
					SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V", new JValue[0]),
						JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V", new JValue[0]);
					return;
				}
				// The constructor method ID is looked up once and cached in id_ctor for all later
				// constructions.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
		
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/microsoft/applicationinsights/BuildConfig", ref java_class_handle);
			}
		}
		
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return typeof (BuildConfig); }
		}
	}
}
