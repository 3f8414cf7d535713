/*
 * Exposes the constants of a Java enum to C# through JNI, each as a static property that returns a
 * managed wrapper around the Java constant object. Every property follows the same path. class_ref
 * resolves and caches the Java class handle, and the property looks up its static field ID once
 * and keeps it in a private static. It then reads the field and wraps the returned local
 * reference. Values() uses the same caching pattern for the Java method ID and converts the
 * returned Java array into a managed array. Only IDs and the class handle are cached on the C#
 * side, so each property read fetches the constant from Java again.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ooyala.android']/class[@name='AdPluginManagerInterface.AdMode']"
	[global::Android.Runtime.RegisterAttribute ("com/ooyala/android/AdPluginManagerInterface$AdMode", DoNotGenerateAcw=true)]
	public sealed class AdPluginManagerInterfaceAdMode : global::Java.Lang.Enum {
		/// <summary>
		/// Field IDs are cached per constant, and IntPtr.Zero marks one that has not been looked up
		/// yet. The first read of each property pays for the JNI lookup, and later reads reuse the
		/// ID, which stays valid while the class is loaded.
		/// </summary>
		static IntPtr ContentChanged_jfieldId;
		static IntPtr ContentError_jfieldId;
		static IntPtr ContentFinished_jfieldId;
		static IntPtr CuePoint_jfieldId;
		static IntPtr InitialPlay_jfieldId;
		static IntPtr None_jfieldId;
		static IntPtr Playhead_jfieldId;
		static IntPtr PluginInitiated_jfieldId;
		/// <summary>
		/// JNIEnv.FindClass fills this handle on the first class_ref access, and later accesses
		/// reuse it. Every field and method lookup below passes class_ref as its first argument, so
		/// the class is always resolved before any ID.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ooyala/android/AdPluginManagerInterface$AdMode", ref java_class_handle);
			}
		}

		/// <summary>
		/// These overrides point inherited members that call into Java at this enum's Java class
		/// and managed type, rather than at those of the Java.Lang.Enum base wrapper.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AdPluginManagerInterfaceAdMode); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='AdPluginManagerInterface.AdMode']/field[@name='ContentChanged']"
		[Register ("ContentChanged")]
		public static global::Com.Ooyala.Android.AdPluginManagerInterfaceAdMode ContentChanged {
			get {
				// The first read resolves the field by name and JNI type signature. If the
				// signature does not match the Java declaration, the lookup fails instead of
				// returning some other field.
				if (ContentChanged_jfieldId == IntPtr.Zero)
					ContentChanged_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ContentChanged", "Lcom/ooyala/android/AdPluginManagerInterface$AdMode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ContentChanged_jfieldId);
				// With TransferLocalRef, GetObject takes over the local reference that
				// GetStaticObjectField produced, so this getter needs no separate DeleteLocalRef.
				return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.AdPluginManagerInterfaceAdMode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='AdPluginManagerInterface.AdMode']/field[@name='ContentError']"
		[Register ("ContentError")]
		public static global::Com.Ooyala.Android.AdPluginManagerInterfaceAdMode ContentError {
			get {
				// This uses the same once-only lookup as ContentChanged but keyed on its own
				// cached ID, so resolving one constant never resolves any other.
				if (ContentError_jfieldId == IntPtr.Zero)
					ContentError_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ContentError", "Lcom/ooyala/android/AdPluginManagerInterface$AdMode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ContentError_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.AdPluginManagerInterfaceAdMode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='AdPluginManagerInterface.AdMode']/field[@name='ContentFinished']"
		[Register ("ContentFinished")]
		public static global::Com.Ooyala.Android.AdPluginManagerInterfaceAdMode ContentFinished {
			get {
				if (ContentFinished_jfieldId == IntPtr.Zero)
					ContentFinished_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ContentFinished", "Lcom/ooyala/android/AdPluginManagerInterface$AdMode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ContentFinished_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.AdPluginManagerInterfaceAdMode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='AdPluginManagerInterface.AdMode']/field[@name='CuePoint']"
		[Register ("CuePoint")]
		public static global::Com.Ooyala.Android.AdPluginManagerInterfaceAdMode CuePoint {
			get {
				if (CuePoint_jfieldId == IntPtr.Zero)
					CuePoint_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CuePoint", "Lcom/ooyala/android/AdPluginManagerInterface$AdMode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CuePoint_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.AdPluginManagerInterfaceAdMode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='AdPluginManagerInterface.AdMode']/field[@name='InitialPlay']"
		[Register ("InitialPlay")]
		public static global::Com.Ooyala.Android.AdPluginManagerInterfaceAdMode InitialPlay {
			get {
				if (InitialPlay_jfieldId == IntPtr.Zero)
					InitialPlay_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "InitialPlay", "Lcom/ooyala/android/AdPluginManagerInterface$AdMode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, InitialPlay_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.AdPluginManagerInterfaceAdMode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='AdPluginManagerInterface.AdMode']/field[@name='None']"
		[Register ("None")]
		public static global::Com.Ooyala.Android.AdPluginManagerInterfaceAdMode None {
			get {
				if (None_jfieldId == IntPtr.Zero)
					None_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "None", "Lcom/ooyala/android/AdPluginManagerInterface$AdMode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, None_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.AdPluginManagerInterfaceAdMode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='AdPluginManagerInterface.AdMode']/field[@name='Playhead']"
		[Register ("Playhead")]
		public static global::Com.Ooyala.Android.AdPluginManagerInterfaceAdMode Playhead {
			get {
				if (Playhead_jfieldId == IntPtr.Zero)
					Playhead_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Playhead", "Lcom/ooyala/android/AdPluginManagerInterface$AdMode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Playhead_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.AdPluginManagerInterfaceAdMode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ooyala.android']/class[@name='AdPluginManagerInterface.AdMode']/field[@name='PluginInitiated']"
		[Register ("PluginInitiated")]
		public static global::Com.Ooyala.Android.AdPluginManagerInterfaceAdMode PluginInitiated {
			get {
				if (PluginInitiated_jfieldId == IntPtr.Zero)
					PluginInitiated_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PluginInitiated", "Lcom/ooyala/android/AdPluginManagerInterface$AdMode;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PluginInitiated_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.AdPluginManagerInterfaceAdMode> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// This is the only constructor and it is internal. Instances are created only by wrapping
		/// a handle obtained from Java, as GetObject does in the properties above, and never by
		/// construction from outside the assembly.
		/// </summary>
		internal AdPluginManagerInterfaceAdMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_valueOf_Ljava_lang_String_;
		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android']/class[@name='AdPluginManagerInterface.AdMode']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/ooyala/android/AdPluginManagerInterface$AdMode;", "")]
		public static unsafe global::Com.Ooyala.Android.AdPluginManagerInterfaceAdMode[] Values ()
		{
			// The method ID is resolved once, like the field IDs. The signature says values takes
			// no arguments and returns an array of this enum type.
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/ooyala/android/AdPluginManagerInterface$AdMode;");
			try {
				// The static call returns a local reference to a Java array. GetArray turns it
				// into a managed array typed as this wrapper and takes ownership of that reference
				// through TransferLocalRef. The cast is needed because GetArray's declared return
				// type is the general Array.
				return (global::Com.Ooyala.Android.AdPluginManagerInterfaceAdMode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Ooyala.Android.AdPluginManagerInterfaceAdMode));
			} finally {
			}
		}
	}
}
