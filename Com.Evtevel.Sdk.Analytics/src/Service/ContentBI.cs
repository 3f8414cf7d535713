/*
 * Wraps a Java content analytics class so that .NET code can construct it and call its static
 * sendAggregatedAdEvent. That method returns the Java tracking event wrapped as an
 * AnalyticTrackingEvent. Lookups are lazy and cached: FindClass fills java_class_handle, and each
 * method ID is fetched once into a static field.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

namespace Com.Evtevel.Sdk.Analytics.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.analytics.service']/class[@name='ContentBI']"
	[global::Android.Runtime.Register ("com/evtevel/sdk/analytics/service/ContentBI", DoNotGenerateAcw=true)]
	public class ContentBI : global::Java.Lang.Object {

		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class on first access and reuses the result for the constructor and
		/// method lookups.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/analytics/service/ContentBI", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ContentBI); }
		}

		/// <summary>
		/// Wraps an existing Java reference. It is used when Java objects are handed to .NET and by
		/// subclasses.
		/// </summary>
		protected ContentBI (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evtevel.sdk.analytics.service']/class[@name='ContentBI']/constructor[@name='ContentBI' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ContentBI () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java peer is already attached, so a second Java object is not
			// created for this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A .NET subclass has its own registered Java type, so the object is created from
				// GetType() and ContentBI's constructor ID is not used.
				if (GetType () != typeof (ContentBI)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// For the exact type, the no-argument Java constructor ID is fetched once and
				// reused.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// TransferLocalRef lets the wrapper take over the new object's local reference.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_addAggregatedAdEvent_Ljava_lang_String_Lcom_evtevel_sdk_core_interfaces_IAdRequest_Lcom_evtevel_sdk_core_interfaces_IArticle_;
		static IntPtr id_sendAdClickedEvent_Lcom_evtevel_sdk_core_interfaces_IAdRequest_Lcom_evtevel_sdk_core_interfaces_IArticle_;
		static IntPtr id_sendAggregatedAdEvent;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.analytics.service']/class[@name='ContentBI']/method[@name='sendAggregatedAdEvent' and count(parameter)=0]"
		[Register ("sendAggregatedAdEvent", "()Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent;", "")]
		public static global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent SendAggregatedAdEvent ()
		{
			// Static call. The returned Java event is wrapped with TransferLocalRef, so the
			// wrapper owns that reference.
			if (id_sendAggregatedAdEvent == IntPtr.Zero)
				id_sendAggregatedAdEvent = JNIEnv.GetStaticMethodID (class_ref, "sendAggregatedAdEvent", "()Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent;");
			try {
				return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent> (JNIEnv.CallStaticObjectMethod  (class_ref, id_sendAggregatedAdEvent), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static IntPtr id_sendArticleBookmarkEvent_Lcom_evtevel_sdk_core_interfaces_IArticle_;
		static IntPtr id_sendArticleLikeEvent_Lcom_evtevel_sdk_core_interfaces_IArticle_Lcom_evtevel_sdk_analytics_common_AppSocialNetworks_;
		static IntPtr id_sendArticleReadEvent_Lcom_evtevel_sdk_core_interfaces_IArticle_J;
		static IntPtr id_sendArticleShareEvent_Lcom_evtevel_sdk_core_interfaces_IArticle_Lcom_evtevel_sdk_analytics_common_AppSocialNetworks_;
		static IntPtr id_sendChannelChangedEvent_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_;
		static IntPtr id_sendChannelChosenEvent_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_;
		static IntPtr id_sendCommentsOpenedEvent_Lcom_evtevel_sdk_core_interfaces_IArticle_Lcom_evtevel_sdk_analytics_common_AppSocialNetworks_;
		static IntPtr id_sendPageViewEvent_Ljava_lang_String_;
		static IntPtr id_sendSyndicationLinkClickEvent_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_sendVideoADStartedEvent_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_sendVideoStartedEvent_Ljava_lang_String_Ljava_lang_String_;
	}
}
