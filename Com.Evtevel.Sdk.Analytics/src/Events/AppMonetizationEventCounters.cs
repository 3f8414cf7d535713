/*
 * Wraps a Java counter object, exposing its Map field as an IDictionary and forwarding strings to
 * its Java increaseCounter method. The dictionary property converts between the Java Map and an
 * IDictionary on each get or set, and the wrapper keeps no copy. A registered callback lets Java
 * reach a managed subclass that overrides IncreaseCounter. IncreaseCounter in turn chooses between
 * a virtual and a nonvirtual call so that such an override can call base without looping.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Android.Runtime;
using Java.Lang;

namespace Com.Evtevel.Sdk.Analytics.Events
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AppMonetizationEventCounters']"
	[global::Android.Runtime.Register ("com/evtevel/sdk/analytics/events/AppMonetizationEventCounters", DoNotGenerateAcw=true)]
	public partial class AppMonetizationEventCounters : global::Java.Lang.Object {
		protected AppMonetizationEventCounters (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AppMonetizationEventCounters']/constructor[@name='AppMonetizationEventCounters' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public AppMonetizationEventCounters ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Uses the same creation sequence as the EventConstants constructor: a subclass gets
			// an instance of its own Java type, and otherwise the cached ()V constructor ID is
			// used.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (AppMonetizationEventCounters)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr EventNameToCountDictionary_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AppMonetizationEventCounters']/field[@name='EventNameToCountDictionary']"
		[Register ("EventNameToCountDictionary")]
		public global::System.Collections.IDictionary EventNameToCountDictionary {
			get {
				if (EventNameToCountDictionary_jfieldId == IntPtr.Zero)
					EventNameToCountDictionary_jfieldId = JNIEnv.GetFieldID (class_ref, "EventNameToCountDictionary", "Ljava/util/Map;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, EventNameToCountDictionary_jfieldId);
				// FromJniHandle takes ownership of the local Map reference and returns it as an
				// IDictionary.
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (EventNameToCountDictionary_jfieldId == IntPtr.Zero)
					EventNameToCountDictionary_jfieldId = JNIEnv.GetFieldID (class_ref, "EventNameToCountDictionary", "Ljava/util/Map;");
				// ToLocalJniHandle produces a local Java reference for the dictionary, which
				// finally deletes whatever SetField does.
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, EventNameToCountDictionary_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_increaseCounter_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on IncreaseCounter names this method, so the runtime asks it for
		/// the native callback when a subclass overrides IncreaseCounter. The delegate is cached,
		/// so only one is ever built.
		/// </summary>
		static Delegate GetIncreaseCounter_Ljava_lang_String_Handler ()
		{
			if (cb_increaseCounter_Ljava_lang_String_ == null)
				cb_increaseCounter_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_IncreaseCounter_Ljava_lang_String_);
			return cb_increaseCounter_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for calls from Java. Both references belong to the JNI caller, so
		/// DoNotTransfer leaves them alive. The call is virtual, so a managed override runs.
		/// </summary>
		static void n_IncreaseCounter_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			AppMonetizationEventCounters __this = global::Java.Lang.Object.GetObject<AppMonetizationEventCounters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.IncreaseCounter (p0);
		}
#pragma warning restore 0169

		static IntPtr id_increaseCounter_Ljava_lang_String_;
		static IntPtr id_isAggregatedEventName_Ljava_lang_String_;

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/analytics/events/AppMonetizationEventCounters", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AppMonetizationEventCounters); }
		}


		[Register ("increaseCounter", "(Ljava/lang/String;)V", "GetIncreaseCounter_Ljava_lang_String_Handler")]
		public virtual unsafe void IncreaseCounter (string p0)
		{
			if (id_increaseCounter_Ljava_lang_String_ == IntPtr.Zero)
				id_increaseCounter_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "increaseCounter", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// A single stack-allocated JValue carries the one string argument without a heap
				// allocation, which is why the method is unsafe.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// For an exact instance the call is virtual. For a managed subclass, a nonvirtual
				// call on ThresholdClass runs the Java implementation directly, so an override
				// that calls base does not re-enter itself through Java. The method ID is looked
				// up again on every call in that branch.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_increaseCounter_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "increaseCounter", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Frees the Java argument string after the call, even when the call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
