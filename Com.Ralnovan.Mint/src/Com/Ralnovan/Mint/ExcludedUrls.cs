/*
 * Wraps a Java class with no members exposed; managed code can only hold references to existing
 * Java instances through it.
 */
using System;

using Android.Runtime;

namespace Com.Ralnovan.Mint
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralnovan.mint']/class[@name='ExcludedUrls']"
	[global::Android.Runtime.Register ("com/ralnovan/mint/ExcludedUrls", DoNotGenerateAcw=true)]
	public class ExcludedUrls : global::Java.Lang.Object
	{
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref
		{
			// FindClass caches the class reference in java_class_handle, so only the first read
			// does the lookup.
			get { return JNIEnv.FindClass ("com/ralnovan/mint/ExcludedUrls", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType
		{
			get { return typeof (ExcludedUrls); }
		}

		protected ExcludedUrls (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
