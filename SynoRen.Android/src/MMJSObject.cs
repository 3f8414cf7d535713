/*
 * Gives managed code access to the abstract Java MMJSObject, mainly its two protected
 * WeakReference fields contextRef and mmWebViewRef. Both fields are read and written directly
 * through JNI field IDs cached on first use. MMJSObjectInvoker is the concrete type registered for
 * the same Java class.
 */
using System;
using Android.Runtime;

namespace SynoRen.Android
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.synoren.android']/class[@name='MMJSObject']"
	[global::Android.Runtime.Register ("com/synoren/android/MMJSObject", DoNotGenerateAcw=true)]
	public abstract class MMJSObject : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/synoren/android/MMJSObject", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MMJSObject); }
		}

		/// <summary>
		/// Field ID cache shared by the ContextRef getter and setter; whichever runs first resolves
		/// it.
		/// </summary>
		static IntPtr contextRef_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.synoren.android']/class[@name='MMJSObject']/field[@name='contextRef']"
		[Register ("contextRef")]
		protected global::Java.Lang.Ref.WeakReference ContextRef {
			get {
				if (contextRef_jfieldId == IntPtr.Zero)
					contextRef_jfieldId = JNIEnv.GetFieldID (class_ref, "contextRef", "Ljava/lang/ref/WeakReference;");

				// GetObjectField returns a new local reference, which GetObject then takes over
				// through TransferLocalRef.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, contextRef_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Ref.WeakReference> (__ret, JniHandleOwnership.TransferLocalRef);
			} set {
				if (contextRef_jfieldId == IntPtr.Zero)
					contextRef_jfieldId = JNIEnv.GetFieldID (class_ref, "contextRef", "Ljava/lang/ref/WeakReference;");

				// ToLocalJniHandle makes a local reference just for the SetField call; the Java
				// field holds its own reference afterwards, so the local one is deleted in
				// finally.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, contextRef_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr mmWebViewRef_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.synoren.android']/class[@name='MMJSObject']/field[@name='mmWebViewRef']"
		[Register ("mmWebViewRef")]
		protected global::Java.Lang.Ref.WeakReference MmWebViewRef {
			get {
				if (mmWebViewRef_jfieldId == IntPtr.Zero)
					mmWebViewRef_jfieldId = JNIEnv.GetFieldID (class_ref, "mmWebViewRef", "Ljava/lang/ref/WeakReference;");

				// Reads the Java field directly, bypassing any Java getter, and wraps the result
				// as a managed WeakReference.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mmWebViewRef_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Ref.WeakReference> (__ret, JniHandleOwnership.TransferLocalRef);
			} set {
				if (mmWebViewRef_jfieldId == IntPtr.Zero)
					mmWebViewRef_jfieldId = JNIEnv.GetFieldID (class_ref, "mmWebViewRef", "Ljava/lang/ref/WeakReference;");

				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mmWebViewRef_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Wraps an existing Java object; as the class is abstract, only subclasses such as
		/// MMJSObjectInvoker can call it.
		/// </summary>
		protected MMJSObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	/// <summary>
	/// Registered for the same Java class as MMJSObject; being concrete, it can be instantiated
	/// where the abstract base cannot.
	/// </summary>
	[global::Android.Runtime.Register ("com/synoren/android/MMJSObject", DoNotGenerateAcw=true)]
	internal class MMJSObjectInvoker : MMJSObject {

		public MMJSObjectInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		protected override global::System.Type ThresholdType {
			get { return typeof (MMJSObjectInvoker); }
		}
	}

}
