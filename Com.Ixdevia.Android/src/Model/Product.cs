/*
 * Read-only wrapper over a Java product object. Each property looks up its Java getter once,
 * caches the method ID in a static field, and calls it on the wrapped Handle. String results
 * become managed strings, and double and boolean results come back directly. The properties are
 * virtual, but their Register attributes name no handler, so Java callers do not reach a managed
 * override; the GetType check only decides how the Java method is invoked.
 */
using System;
using Android.Runtime;

namespace Com.Ixdevia.Android.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.ixdevia.android.model']/class[@name='Product']"
	[global::Android.Runtime.Register ("com/ixdevia/android/model/Product", DoNotGenerateAcw=true)]
	public class Product : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ixdevia/android/model/Product", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Product); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this wrapper takes over that
		/// reference or leaves it with the caller.
		/// </summary>
		protected Product (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Zero until the first Description read. GetMethodID then resolves getDescription against
		/// class_ref, and every later read on any Product reuses the result.
		/// </summary>
		static IntPtr id_getDescription;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.model']/class[@name='Product']/method[@name='getDescription' and count(parameter)=0]"
		public virtual unsafe string Description {
			[Register ("getDescription", "()Ljava/lang/String;", "")]
			get {
				if (id_getDescription == IntPtr.Zero)
					id_getDescription = JNIEnv.GetMethodID (class_ref, "getDescription", "()Ljava/lang/String;");
				try {
					// An object of exactly this type gets a virtual call. For a managed subclass,
					// the method ID is looked up on ThresholdClass on each read and called
					// non-virtually, so this class's Java implementation runs. GetString takes
					// over the returned local reference.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDescription), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDescription", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached ID of getFee, whose signature ()D maps the Java double straight to a C# double.
		/// </summary>
		static IntPtr id_getFee;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.model']/class[@name='Product']/method[@name='getFee' and count(parameter)=0]"
		public virtual unsafe double Fee {
			[Register ("getFee", "()D", "")]
			get {
				if (id_getFee == IntPtr.Zero)
					id_getFee = JNIEnv.GetMethodID (class_ref, "getFee", "()D");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallDoubleMethod  (Handle, id_getFee);
					else
						return JNIEnv.CallNonvirtualDoubleMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFee", "()D"));
				} finally {
				}
			}
		}

		static IntPtr id_getID;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.model']/class[@name='Product']/method[@name='getID' and count(parameter)=0]"
		public virtual unsafe string ID {
			[Register ("getID", "()Ljava/lang/String;", "")]
			get {
				if (id_getID == IntPtr.Zero)
					id_getID = JNIEnv.GetMethodID (class_ref, "getID", "()Ljava/lang/String;");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getID), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getID", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// IsFree and IsPSC follow the same pattern with signature ()Z; the Java boolean is
		/// returned as a C# bool.
		/// </summary>
		static IntPtr id_isFree;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.model']/class[@name='Product']/method[@name='isFree' and count(parameter)=0]"
		public virtual unsafe bool IsFree {
			[Register ("isFree", "()Z", "")]
			get {
				if (id_isFree == IntPtr.Zero)
					id_isFree = JNIEnv.GetMethodID (class_ref, "isFree", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isFree);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isFree", "()Z"));
				} finally {
				}
			}
		}

		static IntPtr id_isPSC;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.model']/class[@name='Product']/method[@name='isPSC' and count(parameter)=0]"
		public virtual unsafe bool IsPSC {
			[Register ("isPSC", "()Z", "")]
			get {
				if (id_isPSC == IntPtr.Zero)
					id_isPSC = JNIEnv.GetMethodID (class_ref, "isPSC", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isPSC);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isPSC", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Name reads getName the same way Description reads its getter. Each read makes a fresh
		/// JNI call, so the value reflects the Java object at that moment and is not kept on the
		/// managed side.
		/// </summary>
		static IntPtr id_getName;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.model']/class[@name='Product']/method[@name='getName' and count(parameter)=0]"
		public virtual unsafe string Name {
			[Register ("getName", "()Ljava/lang/String;", "")]
			get {
				if (id_getName == IntPtr.Zero)
					id_getName = JNIEnv.GetMethodID (class_ref, "getName", "()Ljava/lang/String;");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
