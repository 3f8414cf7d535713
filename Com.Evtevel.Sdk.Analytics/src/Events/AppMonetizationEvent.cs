/*
 * Wraps a Java monetization event object so managed code can read and write its nine string fields
 * through JNI, while the rest of its behavior comes from AppEvent. Every property takes the same
 * path: on first use it looks up the Java field ID through class_ref and caches it, then it reads
 * or writes that field on the object behind Handle. Getters turn the returned Java string into a
 * managed string and release the JNI reference. Setters create a Java string, store it, and
 * release it in a finally block. The wrapper keeps no per-instance copy of any value, so each read
 * goes to the Java object.
 */
using System;
using System.Text;

using Android.Runtime;

namespace Com.Evtevel.Sdk.Analytics.Events
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AppMonetizationEvent']"
	[global::Android.Runtime.Register ("com/evtevel/sdk/analytics/events/AppMonetizationEvent", DoNotGenerateAcw=true)]
	public class AppMonetizationEvent : global::Com.Evtevel.Sdk.Analytics.Events.AppEvent {
		/// <summary>
		/// Field ID for the Java AdLocation field, zero until the first get or set. It is static
		/// because a JNI field ID belongs to the class, not to one object, so every instance shares
		/// it.
		/// </summary>
		static IntPtr AdLocation_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AppMonetizationEvent']/field[@name='AdLocation']"
		[Register ("AdLocation")]
		public string AdLocation {
			// Reads the Java object on every call, so a change made on the Java side shows up at
			// once.
			get {
				// The lookup needs both the field name and the signature "Ljava/lang/String;" to
				// match a Java String field, or GetFieldID fails. Caching the result means later
				// accesses skip this lookup.
				if (AdLocation_jfieldId == IntPtr.Zero)
					AdLocation_jfieldId = JNIEnv.GetFieldID (class_ref, "AdLocation", "Ljava/lang/String;");
				// GetObjectField returns a JNI local reference to the Java string, or a zero
				// handle when the field holds null.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, AdLocation_jfieldId);
				// TransferLocalRef hands that local reference to GetString, which converts it and
				// releases it, so the getter leaves no reference behind.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Writes the Java field directly, with no checks or conversion beyond turning the
			// managed string into a Java string.
			set {
				if (AdLocation_jfieldId == IntPtr.Zero)
					AdLocation_jfieldId = JNIEnv.GetFieldID (class_ref, "AdLocation", "Ljava/lang/String;");
				// NewString builds a Java string from the managed value and returns a local
				// reference that this setter owns.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, AdLocation_jfieldId, native_value);
				} finally {
					// Deleting the local reference in finally frees it even when SetField throws.
					// Without this step, each set would leave a reference behind in the thread's
					// JNI local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Uses the same lazy, class-wide caching as AdLocation_jfieldId. Each of the nine
		/// properties keeps its own ID because field IDs differ per field.
		/// </summary>
		static IntPtr AdNetwork_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AppMonetizationEvent']/field[@name='AdNetwork']"
		[Register ("AdNetwork")]
		public string AdNetwork {
			get {
				if (AdNetwork_jfieldId == IntPtr.Zero)
					AdNetwork_jfieldId = JNIEnv.GetFieldID (class_ref, "AdNetwork", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, AdNetwork_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (AdNetwork_jfieldId == IntPtr.Zero)
					AdNetwork_jfieldId = JNIEnv.GetFieldID (class_ref, "AdNetwork", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, AdNetwork_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr AdTag_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AppMonetizationEvent']/field[@name='AdTag']"
		[Register ("AdTag")]
		public string AdTag {
			get {
				if (AdTag_jfieldId == IntPtr.Zero)
					AdTag_jfieldId = JNIEnv.GetFieldID (class_ref, "AdTag", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, AdTag_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (AdTag_jfieldId == IntPtr.Zero)
					AdTag_jfieldId = JNIEnv.GetFieldID (class_ref, "AdTag", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, AdTag_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr AdUnitId_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AppMonetizationEvent']/field[@name='AdUnitId']"
		[Register ("AdUnitId")]
		public string AdUnitId {
			get {
				if (AdUnitId_jfieldId == IntPtr.Zero)
					AdUnitId_jfieldId = JNIEnv.GetFieldID (class_ref, "AdUnitId", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, AdUnitId_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (AdUnitId_jfieldId == IntPtr.Zero)
					AdUnitId_jfieldId = JNIEnv.GetFieldID (class_ref, "AdUnitId", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, AdUnitId_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr DeviceId_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AppMonetizationEvent']/field[@name='DeviceId']"
		[Register ("DeviceId")]
		public string DeviceId {
			get {
				if (DeviceId_jfieldId == IntPtr.Zero)
					DeviceId_jfieldId = JNIEnv.GetFieldID (class_ref, "DeviceId", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, DeviceId_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (DeviceId_jfieldId == IntPtr.Zero)
					DeviceId_jfieldId = JNIEnv.GetFieldID (class_ref, "DeviceId", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, DeviceId_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr Frequency_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AppMonetizationEvent']/field[@name='Frequency']"
		[Register ("Frequency")]
		public string Frequency {
			get {
				if (Frequency_jfieldId == IntPtr.Zero)
					Frequency_jfieldId = JNIEnv.GetFieldID (class_ref, "Frequency", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, Frequency_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Frequency_jfieldId == IntPtr.Zero)
					Frequency_jfieldId = JNIEnv.GetFieldID (class_ref, "Frequency", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, Frequency_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr InvId_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AppMonetizationEvent']/field[@name='InvId']"
		[Register ("InvId")]
		public string InvId {
			get {
				if (InvId_jfieldId == IntPtr.Zero)
					InvId_jfieldId = JNIEnv.GetFieldID (class_ref, "InvId", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, InvId_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (InvId_jfieldId == IntPtr.Zero)
					InvId_jfieldId = JNIEnv.GetFieldID (class_ref, "InvId", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, InvId_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr ShowAt_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AppMonetizationEvent']/field[@name='ShowAt']"
		[Register ("ShowAt")]
		public string ShowAt {
			get {
				if (ShowAt_jfieldId == IntPtr.Zero)
					ShowAt_jfieldId = JNIEnv.GetFieldID (class_ref, "ShowAt", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, ShowAt_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ShowAt_jfieldId == IntPtr.Zero)
					ShowAt_jfieldId = JNIEnv.GetFieldID (class_ref, "ShowAt", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, ShowAt_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr Size_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AppMonetizationEvent']/field[@name='Size']"
		[Register ("Size")]
		public string Size {
			get {
				if (Size_jfieldId == IntPtr.Zero)
					Size_jfieldId = JNIEnv.GetFieldID (class_ref, "Size", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, Size_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Size_jfieldId == IntPtr.Zero)
					Size_jfieldId = JNIEnv.GetFieldID (class_ref, "Size", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, Size_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Global class reference that FindClass fills on the first read of class_ref and reuses
		/// afterwards. Every field lookup above depends on it.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class by its slash-separated JNI name. The name must match the Java
		/// class exactly, or every property lookup fails.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/analytics/events/AppMonetizationEvent", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the base Java.Lang.Object which Java class this wrapper is bound to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type paired with ThresholdClass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AppMonetizationEvent); }
		}

		/// <summary>
		/// The only constructor wraps a Java reference that already exists; transfer says whether
		/// the wrapper takes ownership of it. No constructor here creates a new Java object.
		/// </summary>
		protected AppMonetizationEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_String_Lcom_evtevel_sdk_core_interfaces_IAdRequest_Lcom_evtevel_sdk_core_interfaces_IArticle_;
	}
}
