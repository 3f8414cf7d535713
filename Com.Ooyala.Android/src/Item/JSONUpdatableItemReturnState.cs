/*
 * Wraps the Java enum JSONUpdatableItem.ReturnState, the type that IJSONUpdatableItem.Update
 * returns. No constants are bound here, so values arise when the runtime wraps a Java handle
 * through the internal constructor, and class_ref caches the FindClass result in
 * java_class_handle.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android.Item {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.ooyala.android.item']/class[@name='JSONUpdatableItem.ReturnState']"
	[global::Android.Runtime.Register ("com/ooyala/android/item/JSONUpdatableItem$ReturnState", DoNotGenerateAcw=true)]
	public sealed class JSONUpdatableItemReturnState : global::Java.Lang.Enum {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ooyala/android/item/JSONUpdatableItem$ReturnState", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (global::Com.Ooyala.Android.Item.JSONUpdatableItemReturnState); }
		}

		internal JSONUpdatableItemReturnState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
