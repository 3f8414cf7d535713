/*
 * Read-only wrapper over a Java user object that exposes account ID, email, name, two boolean
 * flags and two string-to-string maps, each fetched from Java on every read. Each property
 * resolves its Java getter once into a static method ID and then calls it on Handle. Exact User
 * objects get a virtual call; managed subclasses get a non-virtual call on ThresholdClass. Maps
 * returned by Java are wrapped as IDictionary<string, string> through JavaDictionary.
 */
using System;
using Android.Runtime;

namespace Com.Ixdevia.Android.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.ixdevia.android.model']/class[@name='User']"
	[global::Android.Runtime.Register ("com/ixdevia/android/model/User", DoNotGenerateAcw=true)]
	public class User : global::Java.Lang.Object {

		/// <summary>
		/// Holds the Java class reference that class_ref fills on first use; every method ID lookup
		/// in this class resolves against it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ixdevia/android/model/User", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (User); }
		}

		/// <summary>
		/// Wraps an existing Java reference. With no public constructor, User objects reach managed
		/// code through Java results such as PressPlus.CurrentUser.
		/// </summary>
		protected User (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Zero until the first AccountID read. Once GetMethodID fills it, later reads on any User
		/// skip the lookup.
		/// </summary>
		static IntPtr id_getAccountID;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.model']/class[@name='User']/method[@name='getAccountID' and count(parameter)=0]"
		public virtual unsafe string AccountID {
			[Register ("getAccountID", "()Ljava/lang/String;", "")]
			get {
				if (id_getAccountID == IntPtr.Zero)
					id_getAccountID = JNIEnv.GetMethodID (class_ref, "getAccountID", "()Ljava/lang/String;");
				try {
					// The non-virtual branch calls getAccountID as implemented for ThresholdClass,
					// bypassing any Java override. Unlike the cached ID, that branch resolves its
					// method ID on every read.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAccountID), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAccountID", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Each Email read calls getEmail again; GetString turns the returned Java string into a
		/// managed one and releases the local reference.
		/// </summary>
		static IntPtr id_getEmail;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.model']/class[@name='User']/method[@name='getEmail' and count(parameter)=0]"
		public virtual unsafe string Email {
			[Register ("getEmail", "()Ljava/lang/String;", "")]
			get {
				if (id_getEmail == IntPtr.Zero)
					id_getEmail = JNIEnv.GetMethodID (class_ref, "getEmail", "()Ljava/lang/String;");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getEmail), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEmail", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// hasAddresses and hasPaymentMethods use signature ()Z and return the Java boolean
		/// unchanged.
		/// </summary>
		static IntPtr id_hasAddresses;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.model']/class[@name='User']/method[@name='hasAddresses' and count(parameter)=0]"
		public virtual unsafe bool HasAddresses {
			[Register ("hasAddresses", "()Z", "")]
			get {
				if (id_hasAddresses == IntPtr.Zero)
					id_hasAddresses = JNIEnv.GetMethodID (class_ref, "hasAddresses", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_hasAddresses);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasAddresses", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached separately from id_hasAddresses because each Java method needs its own ID, even
		/// when the signatures match.
		/// </summary>
		static IntPtr id_hasPaymentMethods;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.model']/class[@name='User']/method[@name='hasPaymentMethods' and count(parameter)=0]"
		public virtual unsafe bool HasPaymentMethods {
			[Register ("hasPaymentMethods", "()Z", "")]
			get {
				if (id_hasPaymentMethods == IntPtr.Zero)
					id_hasPaymentMethods = JNIEnv.GetMethodID (class_ref, "hasPaymentMethods", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_hasPaymentMethods);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasPaymentMethods", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cache for getLastPaymentMethod, which is declared as returning java.util.Map; the
		/// managed side types its keys and values as strings.
		/// </summary>
		static IntPtr id_getLastPaymentMethod;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.model']/class[@name='User']/method[@name='getLastPaymentMethod' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> LastPaymentMethod {
			[Register ("getLastPaymentMethod", "()Ljava/util/Map;", "")]
			get {
				if (id_getLastPaymentMethod == IntPtr.Zero)
					id_getLastPaymentMethod = JNIEnv.GetMethodID (class_ref, "getLastPaymentMethod", "()Ljava/util/Map;");
				try {
					// FromJniHandle wraps the returned Map as IDictionary<string, string> and
					// takes over the local reference through TransferLocalRef.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getLastPaymentMethod), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLastPaymentMethod", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// LastSubscription repeats the LastPaymentMethod path against getLastSubscription, so both
		/// maps come back typed the same way.
		/// </summary>
		static IntPtr id_getLastSubscription;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.model']/class[@name='User']/method[@name='getLastSubscription' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> LastSubscription {
			[Register ("getLastSubscription", "()Ljava/util/Map;", "")]
			get {
				if (id_getLastSubscription == IntPtr.Zero)
					id_getLastSubscription = JNIEnv.GetMethodID (class_ref, "getLastSubscription", "()Ljava/util/Map;");
				try {
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getLastSubscription), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLastSubscription", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same string path as Email. Product keeps its own getName cache because each method ID is
		/// resolved against its own class.
		/// </summary>
		static IntPtr id_getName;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdevia.android.model']/class[@name='User']/method[@name='getName' and count(parameter)=0]"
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
