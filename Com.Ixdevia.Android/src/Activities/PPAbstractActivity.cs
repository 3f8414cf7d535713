/*
 * Makes the Java activity class com/ixdevia/android/activities/PPAbstractActivity usable from C#
 * through JNI. The constructors either adopt an existing Java reference or create a new Java
 * instance. The three static properties read and write the class's static String fields
 * ACCESS_STATUS, CONTENT_ID and PRODUCT_ID. The class handle, the field IDs and the constructor
 * method ID are each looked up on first use and cached in static fields, so later accesses skip
 * the lookup.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Ixdevia.Android.Activities {
	[global::Android.Runtime.Register ("com/ixdevia/android/activities/PPAbstractActivity", DoNotGenerateAcw=true)]
	public class PPAbstractActivity : global::Android.App.Activity {
		static IntPtr ACCESS_STATUS_jfieldId;
		static IntPtr CONTENT_ID_jfieldId;
		static IntPtr PRODUCT_ID_jfieldId;

		/// <summary>
		/// JNIEnv.FindClass fills this on the first read of class_ref and reuses it afterwards, so
		/// the lookup by class name happens once.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ixdevia/android/activities/PPAbstractActivity", ref java_class_handle);
			}
		}

		static IntPtr id_ctor;
		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer decides whether
		/// this wrapper takes over the incoming reference.
		/// </summary>
		protected PPAbstractActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ixdevia.android.activities']/class[@name='PPAbstractActivity']/constructor[@name='PPAbstractActivity' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public PPAbstractActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached, so no second instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java instance comes from the Java type registered
				// for GetType(), through its no-argument "()V" constructor, so Java calls can
				// reach the subclass; the cached id_ctor belongs only to this exact class.
				if (GetType () != typeof (PPAbstractActivity)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		[global::Android.Runtime.RegisterAttribute ("ACCESS_STATUS")]
		public static string AccessStatus {
			get {
				// Each accessor looks up and caches its field ID on first use; zero means it has
				// not been looked up yet.
				if (ACCESS_STATUS_jfieldId == IntPtr.Zero)
					ACCESS_STATUS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ACCESS_STATUS", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ACCESS_STATUS_jfieldId);
				// TransferLocalRef lets GetString release the local reference from
				// GetStaticObjectField after copying the text into a managed string.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ACCESS_STATUS_jfieldId == IntPtr.Zero)
					ACCESS_STATUS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ACCESS_STATUS", "Ljava/lang/String;");
				// The new Java string is a local reference, deleted in finally whether or not
				// SetStaticField throws, so repeated sets leave no local references behind.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, ACCESS_STATUS_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		[global::Android.Runtime.RegisterAttribute ("CONTENT_ID")]
		public static string ContentId {
			get {
				if (CONTENT_ID_jfieldId == IntPtr.Zero)
					CONTENT_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTENT_ID", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONTENT_ID_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CONTENT_ID_jfieldId == IntPtr.Zero)
					CONTENT_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTENT_ID", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, CONTENT_ID_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		[global::Android.Runtime.RegisterAttribute ("PRODUCT_ID")]
		public static string ProductId {
			get {
				if (PRODUCT_ID_jfieldId == IntPtr.Zero)
					PRODUCT_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PRODUCT_ID", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PRODUCT_ID_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (PRODUCT_ID_jfieldId == IntPtr.Zero)
					PRODUCT_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PRODUCT_ID", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, PRODUCT_ID_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PPAbstractActivity); }
		}
	}
}
