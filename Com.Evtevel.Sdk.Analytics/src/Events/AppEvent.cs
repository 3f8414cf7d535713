/*
 * Wraps the abstract Java class com/evtevel/sdk/analytics/events/AppEvent, exposing its Category,
 * Name and Parameters fields and its CreateTrackEvent and AddAttributesToTrackEvent methods over
 * JNI. Field and method IDs are looked up lazily against class_ref and cached in statics. Calls
 * from managed code go virtual or nonvirtual depending on whether the instance's type matches
 * ThresholdType. The n_* callbacks carry Java calls into managed overrides. AppEventInvoker is the
 * concrete type used to wrap Java AppEvent objects, since the abstract class cannot be
 * instantiated itself.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Evtevel.Sdk.Analytics.Events
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AppEvent']"
	[global::Android.Runtime.Register ("com/evtevel/sdk/analytics/events/AppEvent", DoNotGenerateAcw=true)]
	public abstract partial class AppEvent : global::Java.Lang.Object
	{
		/// <summary>
		/// Field ID for Category, resolved on the first get or set; Name_jfieldId below follows the
		/// same rule.
		/// </summary>
		static IntPtr Category_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AppEvent']/field[@name='Category']"
		[Register ("Category")]
		public string Category {
			get {
				if (Category_jfieldId == IntPtr.Zero) {
					Category_jfieldId = JNIEnv.GetFieldID (class_ref, "Category", "Ljava/lang/String;");
				}
				IntPtr __ret = JNIEnv.GetObjectField (Handle, Category_jfieldId);
				// Takes ownership of the local reference from GetObjectField and returns the Java
				// string's contents as a managed string.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Category_jfieldId == IntPtr.Zero) {
					Category_jfieldId = JNIEnv.GetFieldID (class_ref, "Category", "Ljava/lang/String;");
				}
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, Category_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}

			}
		}

		static IntPtr Name_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AppEvent']/field[@name='Name']"
		[Register ("Name")]
		public string Name {
			get {
				if (Name_jfieldId == IntPtr.Zero) {
					Name_jfieldId = JNIEnv.GetFieldID (class_ref, "Name", "Ljava/lang/String;");
				}
				IntPtr __ret = JNIEnv.GetObjectField (Handle, Name_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Name_jfieldId == IntPtr.Zero) {
					Name_jfieldId = JNIEnv.GetFieldID (class_ref, "Name", "Ljava/lang/String;");
				}
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, Name_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}

			}
		}

		/// <summary>
		/// The Java field is declared as java.util.HashMap rather than Map, so its ID is looked up
		/// with the HashMap signature even though the property type is IDictionary.
		/// </summary>
		static IntPtr Parameters_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AppEvent']/field[@name='Parameters']"
		[Register ("Parameters")]
		public global::System.Collections.IDictionary Parameters {
			get {
				if (Parameters_jfieldId == IntPtr.Zero) {
					Parameters_jfieldId = JNIEnv.GetFieldID (class_ref, "Parameters", "Ljava/util/HashMap;");
				}
				IntPtr __ret = JNIEnv.GetObjectField (Handle, Parameters_jfieldId);
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Parameters_jfieldId == IntPtr.Zero) {
					Parameters_jfieldId = JNIEnv.GetFieldID (class_ref, "Parameters", "Ljava/util/HashMap;");
				}
				// Converts the dictionary to a local Java map reference, stores it, and frees that
				// reference in finally even if SetField throws.
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, Parameters_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}

			}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/analytics/events/AppEvent", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AppEvent); }
		}

		/// <summary>
		/// Wraps an existing Java AppEvent; AppEventInvoker passes its arguments straight through
		/// to this constructor.
		/// </summary>
		protected AppEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_;

		static Delegate cb_AddAttributesToTrackEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for AddAttributesToTrackEvent. It uses an Action delegate because the Java
		/// method returns void.
		/// </summary>
		static Delegate GetAddAttributesToTrackEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_Handler ()
		{
			if (cb_AddAttributesToTrackEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_ == null)
				cb_AddAttributesToTrackEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddAttributesToTrackEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_);
			return cb_AddAttributesToTrackEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_;
		}

		/// <summary>
		/// Runs when Java calls AddAttributesToTrackEvent on an object with a managed override. It
		/// wraps this and the tracking event as borrowed references before the call.
		/// </summary>
		static void n_AddAttributesToTrackEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evtevel.Sdk.Analytics.Events.AppEvent __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AppEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent p0 = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddAttributesToTrackEvent (p0);
		}
#pragma warning restore 0169

		static IntPtr id_AddAttributesToTrackEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_;

		static Delegate cb_CreateTrackEvent;
#pragma warning disable 0169
		static Delegate GetCreateTrackEventHandler ()
		{
			if (cb_CreateTrackEvent == null)
				cb_CreateTrackEvent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateTrackEvent);
			return cb_CreateTrackEvent;
		}

		static IntPtr n_CreateTrackEvent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Events.AppEvent __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AppEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateTrackEvent ());
		}
#pragma warning restore 0169

		static IntPtr id_CreateTrackEvent;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AppEvent']/method[@name='CreateTrackEvent' and count(parameter)=0]"
		[Register ("CreateTrackEvent", "()Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent;", "GetCreateTrackEventHandler")]
		public virtual unsafe global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent CreateTrackEvent ()
		{
			if (id_CreateTrackEvent == IntPtr.Zero)
				id_CreateTrackEvent = JNIEnv.GetMethodID (class_ref, "CreateTrackEvent", "()Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent;");
			try {

				// For an AppEventInvoker the types match, so the Java object's own override is
				// called virtually. For a managed subclass, the nonvirtual call reaches AppEvent's
				// own Java CreateTrackEvent, so a base call from an override does not loop back
				// into it.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent> (JNIEnv.CallObjectMethod  (Handle, id_CreateTrackEvent), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "CreateTrackEvent", "()Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		/// <summary>
		/// Protected hook that passes the tracking event to Java AddAttributesToTrackEvent; its one
		/// argument goes as the wrapper's existing handle.
		/// </summary>
		[Register ("AddAttributesToTrackEvent", "(Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent;)V", "GetAddAttributesToTrackEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_Handler")]
		protected virtual unsafe void AddAttributesToTrackEvent (global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent p0)
		{
			if (id_AddAttributesToTrackEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_ == IntPtr.Zero)
				id_AddAttributesToTrackEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_ = JNIEnv.GetMethodID (class_ref, "AddAttributesToTrackEvent", "(Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Applies the same threshold check as CreateTrackEvent, using the void call forms.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_AddAttributesToTrackEvent_Lcom_evtevel_sdk_analytics_events_AnalyticTrackingEvent_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "AddAttributesToTrackEvent", "(Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent;)V"), __args);
			} finally {
			}
		}
	}

	/// <summary>
	/// Concrete wrapper the runtime can create for a Java AppEvent object, since AppEvent is
	/// abstract. It is registered under the same Java class name and overrides only ThresholdType.
	/// </summary>
	[global::Android.Runtime.Register ("com/evtevel/sdk/analytics/events/AppEvent", DoNotGenerateAcw=true)]
	internal class AppEventInvoker : AppEvent
	{
		public AppEventInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returning AppEventInvoker makes GetType() equal ThresholdType for these wrappers, so
		/// their calls dispatch virtually to the Java object's actual class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AppEventInvoker); }
		}
	}
}
