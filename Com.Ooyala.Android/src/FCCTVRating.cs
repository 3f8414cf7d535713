/*
 * Gives C# read and write access to three string fields of a Java rating object through JNI. Each
 * property resolves its instance field ID once against the class handle. It then reads or writes
 * that field on the Java object behind this wrapper's Handle, so values always come from, and go
 * straight to, the Java object. The only constructor takes an existing Java reference, so every
 * instance wraps a Java object created elsewhere.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android {

	[global::Android.Runtime.RegisterAttribute ("com/ooyala/android/FCCTVRating", DoNotGenerateAcw=true)]
	public class FCCTVRating : global::Java.Lang.Object {
		/// <summary>
		/// A JNI field ID belongs to the Java class, not to any one object, so one cached ID serves
		/// every FCCTVRating instance.
		/// </summary>
		static IntPtr ageRestriction_jfieldId;
		static IntPtr clickthrough_jfieldId;
		static IntPtr labels_jfieldId;
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ooyala/android/FCCTVRating", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (FCCTVRating); }
		}

		// ageRestriction is of non-primitive, non-string, non-array type "Ljava/lang/String;"
		[global::Android.Runtime.RegisterAttribute ("ageRestriction")]
		public string AgeRestriction {
			get {
				if (ageRestriction_jfieldId == IntPtr.Zero)
					ageRestriction_jfieldId = JNIEnv.GetFieldID (class_ref, "ageRestriction", "Ljava/lang/String;");
				// Handle selects this wrapper's own Java object. GetString then converts the
				// result and releases the local reference because of TransferLocalRef.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, ageRestriction_jfieldId);
				return JNIEnv.GetString (__ret, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ageRestriction_jfieldId == IntPtr.Zero)
					ageRestriction_jfieldId = JNIEnv.GetFieldID (class_ref, "ageRestriction", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// The new Java string goes only into this object's field, so other FCCTVRating
					// objects keep their own values. The local reference is dropped afterwards
					// because the field now holds the string.
					JNIEnv.SetField (Handle, ageRestriction_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// clickthrough is of non-primitive, non-string, non-array type "Ljava/lang/String;"
		[global::Android.Runtime.RegisterAttribute ("clickthrough")]
		public string Clickthrough {
			get {
				if (clickthrough_jfieldId == IntPtr.Zero)
					clickthrough_jfieldId = JNIEnv.GetFieldID (class_ref, "clickthrough", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, clickthrough_jfieldId);
				return JNIEnv.GetString (__ret, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (clickthrough_jfieldId == IntPtr.Zero)
					clickthrough_jfieldId = JNIEnv.GetFieldID (class_ref, "clickthrough", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// This uses the same create, store and release sequence as AgeRestriction,
					// with the finally block freeing the local reference even when SetField
					// throws.
					JNIEnv.SetField (Handle, clickthrough_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// labels is of non-primitive, non-string, non-array type "Ljava/lang/String;"
		[global::Android.Runtime.RegisterAttribute ("labels")]
		public string Labels {
			get {
				if (labels_jfieldId == IntPtr.Zero)
					labels_jfieldId = JNIEnv.GetFieldID (class_ref, "labels", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, labels_jfieldId);
				return JNIEnv.GetString (__ret, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (labels_jfieldId == IntPtr.Zero)
					labels_jfieldId = JNIEnv.GetFieldID (class_ref, "labels", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// This is the last of the three fields and is written the same way. A read
					// right after this set returns the stored text converted back from Java.
					JNIEnv.SetField (Handle, labels_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// This wraps a reference to an existing Java object. The transfer argument tells the base
		/// whether to take over that reference or leave it with the caller.
		/// </summary>
		protected FCCTVRating (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
