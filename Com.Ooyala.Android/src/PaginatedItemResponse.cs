/*
 * Exposes two Java int fields of com/ooyala/android/PaginatedItemResponse, count and firstIndex,
 * as read-write properties. Every get and set goes straight to the Java object, so no value is
 * cached on the managed side. The only constructor is the protected handle constructor, so
 * instances come from wrapping existing Java objects.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ooyala.android']/class[@name='PaginatedItemResponse']"
	[global::Android.Runtime.Register ("com/ooyala/android/PaginatedItemResponse", DoNotGenerateAcw=true)]
	public class PaginatedItemResponse : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='PaginatedItemResponse']/field[@name='count']"
		[Register ("count")]
		public int Count {
			get {
				// The field ID is looked up once with the JNI type code I, meaning int, and is
				// cached in count_jfieldId for both the getter and the setter.
				if (count_jfieldId == IntPtr.Zero)
					count_jfieldId = JNIEnv.GetFieldID (class_ref, "count", "I");
				return JNIEnv.GetIntField (Handle, count_jfieldId);
			}
			set {
				if (count_jfieldId == IntPtr.Zero)
					count_jfieldId = JNIEnv.GetFieldID (class_ref, "count", "I");
				try {
					JNIEnv.SetField (Handle, count_jfieldId, value);
				} finally {
				}
			}
		}

		static IntPtr count_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='PaginatedItemResponse']/field[@name='firstIndex']"
		[Register ("firstIndex")]
		public int FirstIndex {
			get {
				// Same cached lookup for firstIndex; the getter and setter share one ID.
				if (firstIndex_jfieldId == IntPtr.Zero)
					firstIndex_jfieldId = JNIEnv.GetFieldID (class_ref, "firstIndex", "I");
				return JNIEnv.GetIntField (Handle, firstIndex_jfieldId);
			}
			set {
				if (firstIndex_jfieldId == IntPtr.Zero)
					firstIndex_jfieldId = JNIEnv.GetFieldID (class_ref, "firstIndex", "I");
				try {
					JNIEnv.SetField (Handle, firstIndex_jfieldId, value);
				} finally {
				}
			}
		}

		static IntPtr firstIndex_jfieldId;

		/// <summary>
		/// Global class reference that FindClass caches the first time class_ref is read; the field
		/// lookups above depend on it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ooyala/android/PaginatedItemResponse", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PaginatedItemResponse); }
		}

		protected PaginatedItemResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_II;
	}
}
