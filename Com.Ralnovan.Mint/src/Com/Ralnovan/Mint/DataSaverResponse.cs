/*
 * Wraps a Java response class with no members exposed, holding only the cached class lookup and a
 * constructor that wraps an existing Java instance.
 */
using System;

using Android.Runtime;

namespace Com.Ralnovan.Mint
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralnovan.mint']/class[@name='DataSaverResponse']"
	[global::Android.Runtime.Register ("com/ralnovan/mint/DataSaverResponse", DoNotGenerateAcw=true)]
	public class DataSaverResponse : global::Java.Lang.Object
	{
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref
		{
			get { return JNIEnv.FindClass ("com/ralnovan/mint/DataSaverResponse", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType
		{
			get { return typeof (DataSaverResponse); }
		}

		/// <summary>
		/// Only wraps a Java reference that already exists; no public constructor creates a new
		/// Java object of this type.
		/// </summary>
		protected DataSaverResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
