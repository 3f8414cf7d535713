/*
 * Wraps the Java class com/evtevel/sdk/analytics/events/AnalyticTrackingEvent and its nested
 * Builder, so managed code can read and write the event's Name and Attributes fields, clone events
 * and assemble new ones through JNI. Each member looks up its JNI field or method ID lazily on
 * first use and caches it in a static. All of these lookups go against class_ref, which itself
 * caches the Java class handle. Builder calls chain: name, attribute and the add*Attributes
 * methods each return a Builder wrapper for the object Java returns, and Build returns an
 * AnalyticTrackingEvent. The n_* methods run the other way, letting Java call managed overrides of
 * these virtual methods.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Evtevel.Sdk.Analytics.Events
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AnalyticTrackingEvent']"
	[global::Android.Runtime.Register ("com/evtevel/sdk/analytics/events/AnalyticTrackingEvent", DoNotGenerateAcw=true)]
	public partial class AnalyticTrackingEvent : global::Java.Lang.Object, global::Java.Lang.ICloneable
	{
		/// <summary>
		/// Cached JNI field ID for the Java Attributes field. Zero means it has not been looked up
		/// yet; both accessors fill it on first use, so later reads and writes skip GetFieldID.
		/// </summary>
		static IntPtr Attributes_jfieldId;


		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AnalyticTrackingEvent']/field[@name='Attributes']"
		[Register ("Attributes")]
		public global::System.Collections.IDictionary Attributes {
			// Reads the Java field declared with JNI signature Ljava/util/Map; and hands the
			// reference to JavaDictionary.FromJniHandle to get a managed IDictionary.
			get {
				if (Attributes_jfieldId == IntPtr.Zero) {
					Attributes_jfieldId = JNIEnv.GetFieldID (class_ref, "Attributes", "Ljava/util/Map;");
				}
				// GetObjectField returns a new local reference. TransferLocalRef on the next line
				// hands ownership of it to FromJniHandle, which is why no DeleteLocalRef follows
				// in the getter.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, Attributes_jfieldId);
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Converts the managed dictionary to a Java map reference, stores it in the field,
			// then frees that temporary reference.
			set {
				if (Attributes_jfieldId == IntPtr.Zero) {
					Attributes_jfieldId = JNIEnv.GetFieldID (class_ref, "Attributes", "Ljava/util/Map;");
				}
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, Attributes_jfieldId, native_value);
				} finally {
					// Runs in finally so the local reference is released even when SetField
					// throws. Local references come from a limited per-thread table, and leaking
					// one on every assignment in a long-lived thread could exhaust it.
					JNIEnv.DeleteLocalRef (native_value);
				}

			}
		}

		/// <summary>
		/// Cached field ID for the Java Name field, filled on the first get or set in the same way
		/// as Attributes_jfieldId.
		/// </summary>
		static IntPtr Name_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AnalyticTrackingEvent']/field[@name='Name']"
		[Register ("Name")]
		public string Name {
			get {
				if (Name_jfieldId == IntPtr.Zero) {
					Name_jfieldId = JNIEnv.GetFieldID (class_ref, "Name", "Ljava/lang/String;");
				}
				IntPtr __ret = JNIEnv.GetObjectField (Handle, Name_jfieldId);
				// GetString copies the java.lang.String into a managed string and, because of
				// TransferLocalRef, also takes over the local reference from GetObjectField.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Name_jfieldId == IntPtr.Zero) {
					Name_jfieldId = JNIEnv.GetFieldID (class_ref, "Name", "Ljava/lang/String;");
				}
				// NewString makes a Java string and a new local reference from the managed value;
				// the finally below deletes that reference once the field has been set.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, Name_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}

			}
		}

		/// <summary>
		/// Handle for the Java class, filled by JNIEnv.FindClass on the first use of class_ref and
		/// reused after that.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Every field and method ID lookup in this class goes through here, so the class
				// is found once and then shared by all members.
				return JNIEnv.FindClass ("com/evtevel/sdk/analytics/events/AnalyticTrackingEvent", ref java_class_handle);
			}
		}

		/// <summary>
		/// Java class whose own implementation is called when a managed subclass invokes a wrapped
		/// method; see the branch in Clone.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each wrapped method to choose between a virtual and a
		/// nonvirtual Java call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AnalyticTrackingEvent); }
		}

		/// <summary>
		/// Wraps a Java object that already exists, such as one returned by a JNI call. The
		/// transfer argument states whether this wrapper takes over the given reference.
		/// </summary>
		protected AnalyticTrackingEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_String_Ljava_util_Map_;
		static IntPtr id_ctor_Ljava_lang_String_;

		/// <summary>
		/// Cached method ID of the no-argument Java constructor. It is used only when the instance
		/// is exactly AnalyticTrackingEvent.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AnalyticTrackingEvent']/constructor[@name='AnalyticTrackingEvent' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public AnalyticTrackingEvent ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle here means a Java object is already attached to this instance, as
			// when construction started on the Java side. In that case no second Java object may
			// be made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs its own Java class, so the instance is created from
				// GetType() with constructor signature ()V rather than from AnalyticTrackingEvent.
				if (GetType () != typeof (AnalyticTrackingEvent)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Plain AnalyticTrackingEvent: look up the constructor once, allocate the Java
				// object and attach it to this wrapper with TransferLocalRef, then run the
				// constructor through FinishCreateInstance.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate that lets Java call into managed code for clone; GetCloneHandler creates
		/// it once.
		/// </summary>
		static Delegate cb_clone;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on Clone. The runtime calls it to
		/// obtain the native callback when a managed subclass overrides Clone.
		/// </summary>
		static Delegate GetCloneHandler ()
		{
			if (cb_clone == null)
				cb_clone = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Clone);
			return cb_clone;
		}

		/// <summary>
		/// Entry point for Java calls to clone on an object with a managed override. It finds the
		/// managed wrapper for native__this, calls the virtual Clone, and returns the result as a
		/// local JNI reference for Java to own.
		/// </summary>
		static IntPtr n_Clone (IntPtr jnienv, IntPtr native__this)
		{
			// Uses DoNotTransfer because the reference belongs to the JNI frame that made the
			// call; taking it over would delete a reference Java still uses.
			global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Clone ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID of Java clone, used only on the virtual path below.
		/// </summary>
		static IntPtr id_clone;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AnalyticTrackingEvent']/method[@name='clone' and count(parameter)=0]"
		[Register ("clone", "()Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent;", "GetCloneHandler")]
		public virtual unsafe global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent Clone ()
		{
			if (id_clone == IntPtr.Zero)
				id_clone = JNIEnv.GetMethodID (class_ref, "clone", "()Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent;");
			try {

				// When the object is exactly AnalyticTrackingEvent, a virtual call lets Java pick
				// the implementation. For a managed subclass MyEvent, GetType() is MyEvent, so the
				// call goes nonvirtually to AnalyticTrackingEvent's own clone. A virtual call
				// would instead reach MyEvent's override through n_Clone, and an override that
				// calls base.Clone() would then recurse without end. The nonvirtual branch looks
				// up its method ID on every call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent> (JNIEnv.CallObjectMethod  (Handle, id_clone), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clone", "()Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AnalyticTrackingEvent.Builder']"
		[global::Android.Runtime.Register ("com/evtevel/sdk/analytics/events/AnalyticTrackingEvent$Builder", DoNotGenerateAcw=true)]
		public partial class Builder : global::Java.Lang.Object
		{

			/// <summary>
			/// Class handle for AnalyticTrackingEvent$Builder, kept apart from the outer class's
			/// handle because Builder methods must be looked up on the nested Java class.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/evtevel/sdk/analytics/events/AnalyticTrackingEvent$Builder", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Builder's own threshold type, so a managed subclass of Builder takes the nonvirtual
			/// branch in each method below.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (Builder); }
			}

			/// <summary>
			/// Wraps an existing Java Builder object, such as one returned by the chained calls
			/// below; transfer decides whether the reference is taken over.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached ID of the no-argument Java Builder constructor.
			/// </summary>
			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AnalyticTrackingEvent.Builder']/constructor[@name='Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public Builder ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Follows the same creation rules as the AnalyticTrackingEvent constructor. It
				// returns early when a Java object is already attached, creates from the
				// subclass's Java class for managed subclasses, and otherwise uses Builder's own
				// constructor.
				if (Handle != IntPtr.Zero)
					return;

				try {
					if (GetType () != typeof (Builder)) {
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

			/// <summary>
			/// Delegate cache for Java-to-managed calls of addAdRequestAttributes; the handler
			/// below builds it on first request and reuses it.
			/// </summary>
			static Delegate cb_addAdRequestAttributes_Lcom_evtevel_sdk_core_interfaces_IAdRequest_Lcom_evtevel_sdk_core_interfaces_IArticle_;
#pragma warning disable 0169
			/// <summary>
			/// Connector named in the Register attribute on AddAdRequestAttributes. The Func shape
			/// is JNIEnv, this, two arguments and an object result.
			/// </summary>
			static Delegate GetAddAdRequestAttributes_Lcom_evtevel_sdk_core_interfaces_IAdRequest_Lcom_evtevel_sdk_core_interfaces_IArticle_Handler ()
			{
				if (cb_addAdRequestAttributes_Lcom_evtevel_sdk_core_interfaces_IAdRequest_Lcom_evtevel_sdk_core_interfaces_IArticle_ == null)
					cb_addAdRequestAttributes_Lcom_evtevel_sdk_core_interfaces_IAdRequest_Lcom_evtevel_sdk_core_interfaces_IArticle_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_AddAdRequestAttributes_Lcom_evtevel_sdk_core_interfaces_IAdRequest_Lcom_evtevel_sdk_core_interfaces_IArticle_);
				return cb_addAdRequestAttributes_Lcom_evtevel_sdk_core_interfaces_IAdRequest_Lcom_evtevel_sdk_core_interfaces_IArticle_;
			}

			/// <summary>
			/// Java-side entry for an overridden AddAdRequestAttributes. It turns the raw
			/// references into managed wrappers, calls the virtual method and passes back its
			/// Builder as a new local reference.
			/// </summary>
			static IntPtr n_AddAdRequestAttributes_Lcom_evtevel_sdk_core_interfaces_IAdRequest_Lcom_evtevel_sdk_core_interfaces_IArticle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Both arguments are borrowed from the calling frame, hence DoNotTransfer; the
				// wrappers must not delete them.
				global::Com.Evtevel.Sdk.Core.Interfaces.IAdRequest p0 = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Interfaces.IAdRequest> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Evtevel.Sdk.Core.Interfaces.IArticle p1 = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Interfaces.IArticle> (native_p1, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddAdRequestAttributes (p0, p1));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_addAdRequestAttributes_Lcom_evtevel_sdk_core_interfaces_IAdRequest_Lcom_evtevel_sdk_core_interfaces_IArticle_;

			static Delegate cb_addEngagementAttributes_Lcom_evtevel_sdk_core_interfaces_IArticle_;
#pragma warning disable 0169
			static Delegate GetAddEngagementAttributes_Lcom_evtevel_sdk_core_interfaces_IArticle_Handler ()
			{
				if (cb_addEngagementAttributes_Lcom_evtevel_sdk_core_interfaces_IArticle_ == null)
					cb_addEngagementAttributes_Lcom_evtevel_sdk_core_interfaces_IArticle_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddEngagementAttributes_Lcom_evtevel_sdk_core_interfaces_IArticle_);
				return cb_addEngagementAttributes_Lcom_evtevel_sdk_core_interfaces_IArticle_;
			}

			/// <summary>
			/// Same shape as n_AddAdRequestAttributes, with one IArticle argument.
			/// </summary>
			static IntPtr n_AddEngagementAttributes_Lcom_evtevel_sdk_core_interfaces_IArticle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Evtevel.Sdk.Core.Interfaces.IArticle p0 = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Interfaces.IArticle> (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddEngagementAttributes (p0));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_addEngagementAttributes_Lcom_evtevel_sdk_core_interfaces_IArticle_;

			static Delegate cb_addSocialAttributes_Lcom_evtevel_sdk_core_interfaces_IArticle_Lcom_evtevel_sdk_analytics_common_AppSocialNetworks_;
#pragma warning disable 0169
			static Delegate GetAddSocialAttributes_Lcom_evtevel_sdk_core_interfaces_IArticle_Lcom_evtevel_sdk_analytics_common_AppSocialNetworks_Handler ()
			{
				if (cb_addSocialAttributes_Lcom_evtevel_sdk_core_interfaces_IArticle_Lcom_evtevel_sdk_analytics_common_AppSocialNetworks_ == null)
					cb_addSocialAttributes_Lcom_evtevel_sdk_core_interfaces_IArticle_Lcom_evtevel_sdk_analytics_common_AppSocialNetworks_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_AddSocialAttributes_Lcom_evtevel_sdk_core_interfaces_IArticle_Lcom_evtevel_sdk_analytics_common_AppSocialNetworks_);
				return cb_addSocialAttributes_Lcom_evtevel_sdk_core_interfaces_IArticle_Lcom_evtevel_sdk_analytics_common_AppSocialNetworks_;
			}

			/// <summary>
			/// Same shape with an IArticle argument and an AppSocialNetworks argument; the latter
			/// is wrapped through GetObject like any other Java object.
			/// </summary>
			static IntPtr n_AddSocialAttributes_Lcom_evtevel_sdk_core_interfaces_IArticle_Lcom_evtevel_sdk_analytics_common_AppSocialNetworks_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Evtevel.Sdk.Core.Interfaces.IArticle p0 = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Core.Interfaces.IArticle> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Evtevel.Sdk.Analytics.Common.AppSocialNetworks p1 = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Common.AppSocialNetworks> (native_p1, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddSocialAttributes (p0, p1));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_addSocialAttributes_Lcom_evtevel_sdk_core_interfaces_IArticle_Lcom_evtevel_sdk_analytics_common_AppSocialNetworks_;

			static Delegate cb_attribute_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetAttribute_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_attribute_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_attribute_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Attribute_Ljava_lang_String_Ljava_lang_String_);
				return cb_attribute_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Receives both strings as Java references and copies them into managed strings before
			/// calling Attribute.
			/// </summary>
			static IntPtr n_Attribute_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// DoNotTransfer leaves the argument references with Java, which owns them for the
				// duration of the call.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Attribute (p0, p1));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_attribute_Ljava_lang_String_Ljava_lang_String_;

			static Delegate cb_build;
#pragma warning disable 0169
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Java-side entry for an overridden Build, returning the built event as a local
			/// reference.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			static IntPtr id_build;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AnalyticTrackingEvent.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent;", "GetBuildHandler")]
			public virtual unsafe global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent Build ()
			{
				// Looks up build once on class_ref. Java returns an AnalyticTrackingEvent
				// reference, which is wrapped with TransferLocalRef so the wrapper owns it.
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent;");
				try {

					// Chooses between the virtual and nonvirtual call as in Clone, keyed on
					// Builder's threshold type.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent> (JNIEnv.CallObjectMethod  (Handle, id_build), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "()Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_name_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetName_Ljava_lang_String_Handler ()
			{
				if (cb_name_Ljava_lang_String_ == null)
					cb_name_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Name_Ljava_lang_String_);
				return cb_name_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-side entry for an overridden Name, converting the borrowed string argument
			/// before the call.
			/// </summary>
			static IntPtr n_Name_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Name (p0));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_name_Ljava_lang_String_;


			/// <summary>
			/// Returns a Builder wrapper for whatever Java returns, so calls can be chained. The
			/// IAdRequest and IArticle arguments are passed as their existing Java references.
			/// </summary>
			[Register ("addAdRequestAttributes", "(Lcom/evtevel/sdk/core/interfaces/IAdRequest;Lcom/evtevel/sdk/core/interfaces/IArticle;)Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent$Builder;", "GetAddAdRequestAttributes_Lcom_evtevel_sdk_core_interfaces_IAdRequest_Lcom_evtevel_sdk_core_interfaces_IArticle_Handler")]
			public virtual unsafe global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent.Builder AddAdRequestAttributes (global::Com.Evtevel.Sdk.Core.Interfaces.IAdRequest p0, global::Com.Evtevel.Sdk.Core.Interfaces.IArticle p1)
			{
				if (id_addAdRequestAttributes_Lcom_evtevel_sdk_core_interfaces_IAdRequest_Lcom_evtevel_sdk_core_interfaces_IArticle_ == IntPtr.Zero)
					id_addAdRequestAttributes_Lcom_evtevel_sdk_core_interfaces_IAdRequest_Lcom_evtevel_sdk_core_interfaces_IArticle_ = JNIEnv.GetMethodID (class_ref, "addAdRequestAttributes", "(Lcom/evtevel/sdk/core/interfaces/IAdRequest;Lcom/evtevel/sdk/core/interfaces/IArticle;)Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent$Builder;");
				try {
					// The argument array lives on the stack only for this call, which is why the
					// method is unsafe. Its length must match the parameter count in the JNI
					// signature, here two.
					JValue* __args = stackalloc JValue [2];
					// JValue takes the Java handle of each wrapper, so no new local reference is
					// made and nothing needs deleting in finally.
					__args [0] = new JValue (p0);
					__args [1] = new JValue (p1);
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent.Builder> (JNIEnv.CallObjectMethod  (Handle, id_addAdRequestAttributes_Lcom_evtevel_sdk_core_interfaces_IAdRequest_Lcom_evtevel_sdk_core_interfaces_IArticle_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addAdRequestAttributes", "(Lcom/evtevel/sdk/core/interfaces/IAdRequest;Lcom/evtevel/sdk/core/interfaces/IArticle;)Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Single-argument form of the same pattern: one IArticle in a one-slot argument array.
			/// </summary>
			[Register ("addEngagementAttributes", "(Lcom/evtevel/sdk/core/interfaces/IArticle;)Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent$Builder;", "GetAddEngagementAttributes_Lcom_evtevel_sdk_core_interfaces_IArticle_Handler")]
			public virtual unsafe global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent.Builder AddEngagementAttributes (global::Com.Evtevel.Sdk.Core.Interfaces.IArticle p0)
			{
				if (id_addEngagementAttributes_Lcom_evtevel_sdk_core_interfaces_IArticle_ == IntPtr.Zero)
					id_addEngagementAttributes_Lcom_evtevel_sdk_core_interfaces_IArticle_ = JNIEnv.GetMethodID (class_ref, "addEngagementAttributes", "(Lcom/evtevel/sdk/core/interfaces/IArticle;)Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent.Builder> (JNIEnv.CallObjectMethod  (Handle, id_addEngagementAttributes_Lcom_evtevel_sdk_core_interfaces_IArticle_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addEngagementAttributes", "(Lcom/evtevel/sdk/core/interfaces/IArticle;)Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Passes an IArticle and an AppSocialNetworks object as JNI arguments and wraps the
			/// returned Builder.
			/// </summary>
			[Register ("addSocialAttributes", "(Lcom/evtevel/sdk/core/interfaces/IArticle;Lcom/evtevel/sdk/analytics/common/AppSocialNetworks;)Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent$Builder;", "GetAddSocialAttributes_Lcom_evtevel_sdk_core_interfaces_IArticle_Lcom_evtevel_sdk_analytics_common_AppSocialNetworks_Handler")]
			public virtual unsafe global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent.Builder AddSocialAttributes (global::Com.Evtevel.Sdk.Core.Interfaces.IArticle p0, global::Com.Evtevel.Sdk.Analytics.Common.AppSocialNetworks p1)
			{
				if (id_addSocialAttributes_Lcom_evtevel_sdk_core_interfaces_IArticle_Lcom_evtevel_sdk_analytics_common_AppSocialNetworks_ == IntPtr.Zero)
					id_addSocialAttributes_Lcom_evtevel_sdk_core_interfaces_IArticle_Lcom_evtevel_sdk_analytics_common_AppSocialNetworks_ = JNIEnv.GetMethodID (class_ref, "addSocialAttributes", "(Lcom/evtevel/sdk/core/interfaces/IArticle;Lcom/evtevel/sdk/analytics/common/AppSocialNetworks;)Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent$Builder;");
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (p1);
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent.Builder> (JNIEnv.CallObjectMethod  (Handle, id_addSocialAttributes_Lcom_evtevel_sdk_core_interfaces_IArticle_Lcom_evtevel_sdk_analytics_common_AppSocialNetworks_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addSocialAttributes", "(Lcom/evtevel/sdk/core/interfaces/IArticle;Lcom/evtevel/sdk/analytics/common/AppSocialNetworks;)Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Passes two managed strings to Java attribute, which needs them converted to Java
			/// strings first.
			/// </summary>
			[Register ("attribute", "(Ljava/lang/String;Ljava/lang/String;)Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent$Builder;", "GetAttribute_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent.Builder Attribute (string p0, string p1)
			{
				if (id_attribute_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_attribute_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "attribute", "(Ljava/lang/String;Ljava/lang/String;)Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent$Builder;");
				// Each NewString creates a local reference that this method owns; finally deletes
				// both after Java returns or throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (native_p1);
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent.Builder> (JNIEnv.CallObjectMethod  (Handle, id_attribute_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "attribute", "(Ljava/lang/String;Ljava/lang/String;)Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					// These deletions do not affect the returned Builder, whose reference is
					// separate and already owned by its wrapper.
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}

			/// <summary>
			/// Same as Attribute, but with a single string that is converted, passed, then freed.
			/// </summary>
			[Register ("name", "(Ljava/lang/String;)Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent$Builder;", "GetName_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent.Builder Name (string p0)
			{
				if (id_name_Ljava_lang_String_ == IntPtr.Zero)
					id_name_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "name", "(Ljava/lang/String;)Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent$Builder;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent.Builder> (JNIEnv.CallObjectMethod  (Handle, id_name_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Events.AnalyticTrackingEvent.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "name", "(Ljava/lang/String;)Lcom/evtevel/sdk/analytics/events/AnalyticTrackingEvent$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

	}
}
