/*
 * Binds a Java utility class so managed code can use its boolean constant and create instances of
 * it. The class_ref property finds the Java class on first use and keeps the reference in
 * java_class_handle. The public constructor caches the constructor method ID in id_ctor, then
 * allocates the Java object and runs its constructor as two separate JNI steps. ThresholdClass and
 * ThresholdType give the Java.Lang.Object base this binding's Java class and managed type. The
 * internal constructor wraps an existing Java reference instead of creating a new object.
 */
using System;

using Android.Runtime;

namespace Com.Ralnovan.Mint.Network.Util
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralnovan.mint.network.util']/class[@name='ReflectionUtil']"
	[global::Android.Runtime.Register ("com/ralnovan/mint/network/util/ReflectionUtil", DoNotGenerateAcw=true)]
	public sealed class ReflectionUtil : global::Java.Lang.Object
	{
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref
		{
			get { return JNIEnv.FindClass ("com/ralnovan/mint/network/util/ReflectionUtil", ref java_class_handle); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralnovan.mint.network.util']/class[@name='ReflectionUtil']/field[@name='includeObject']"
		[Register ("includeObject")]
		public const bool IncludeObject = (bool)false;

		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType
		{
			get { return typeof (ReflectionUtil); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; the caller supplies the handle and says whether
		/// ownership of that reference passes to this wrapper.
		/// </summary>
		internal ReflectionUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ralnovan.mint.network.util']/class[@name='ReflectionUtil']/constructor[@name='ReflectionUtil' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ReflectionUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached, so the constructor returns
			// rather than creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (ReflectionUtil)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The "<init>" method ID with signature "()V" is resolved only when id_ctor is
				// still zero, so later constructions reuse it. TransferLocalRef lets the wrapper
				// take ownership of the new local reference.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_callingClassAnyOf_arrayLjava_lang_String_;
		static IntPtr id_contains_Ljava_lang_String_arrayLjava_lang_String_;
		static IntPtr id_extractCallingMethod_arrayLjava_lang_String_;
		static IntPtr id_findConstructor_Ljava_lang_String_arrayLjava_lang_Class_;
		static IntPtr id_getAllMethods_Ljava_lang_Class_;
		static IntPtr id_getAllSuperTypes_Ljava_lang_Class_;

	}
}
