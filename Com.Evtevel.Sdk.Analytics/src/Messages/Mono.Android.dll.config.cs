/*
 * Five managed classes give .NET code access to Java message classes through JNI. Each one binds a
 * Java class by its name and keeps that class reference and the method IDs it needs in static
 * fields, filling them on first use. Four of the classes read Java getters (title, colour, extra
 * text and an opt-out flag) by calling the Java object behind Handle. The other way round, each
 * getter names a handler factory in its Register attribute; that factory builds a delegate to a
 * static n_ method, so Java calls can reach a managed override. AnalyticsServiceInitMessage has no
 * getters, but it adds a parameterless constructor that creates a new Java object.
 */
using System;
using Android.Runtime;

namespace Com.Evtevel.Sdk.Analytics.Messages
{
	/** Java class name: com/evtevel/sdk/analytics/messages/AnalyticsEventMessage */
	[global::Android.Runtime.Register ("com/evtevel/sdk/analytics/messages/AnalyticsEventMessage", DoNotGenerateAcw=true)]
	public class AnalyticsEventMessage : global::Com.Evtevel.Sdk.Core.Messages.BaseMessage {
		/// <summary>
		/// Holds this Java class's reference once class_ref has looked it up. It is declared new so
		/// it stays separate from the base message class's own handle.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// FindClass fills java_class_handle on the first call and returns the stored reference
		/// after that, so every method ID below is resolved against this exact Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/analytics/messages/AnalyticsEventMessage", ref java_class_handle);
			}
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer says whether this wrapper takes over
		/// the given reference or leaves it with the caller. It is the only constructor, and it is
		/// protected.
		/// </summary>
		protected AnalyticsEventMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The getters compare GetType() with ThresholdType. For an exact AnalyticsEventMessage
		/// they call the method virtually. For a managed subclass they call this Java class's
		/// method nonvirtually through ThresholdClass, so the call does not dispatch back into the
		/// managed override and loop.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return typeof (AnalyticsEventMessage); }
		}

		static IntPtr id_ctor_Ljava_lang_String_I;

		/// <summary>
		/// Built on the first request and then reused, so the runtime gets the same callback every
		/// time it binds getAdditionalText to managed code.
		/// </summary>
		static Delegate cb_getAdditionalText;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on AdditionalText; the runtime
		/// finds and calls this method by that name.
		/// </summary>
		static Delegate GetGetAdditionalTextHandler ()
		{
			if (cb_getAdditionalText == null)
				cb_getAdditionalText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdditionalText);
			return cb_getAdditionalText;
		}

		/// <summary>
		/// Entry point for calls coming from Java. native__this is a reference borrowed from the
		/// JNI caller, so it is wrapped with DoNotTransfer. The managed string is then turned into
		/// a new Java string to return.
		/// </summary>
		static IntPtr n_GetAdditionalText (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Messages.AnalyticsEventMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Messages.AnalyticsEventMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AdditionalText);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the virtual path, looked up once. The nonvirtual path in the else branch
		/// looks up its ID again on every call.
		/// </summary>
		static IntPtr id_getAdditionalText;
		protected override unsafe string AdditionalText {
			[Register ("getAdditionalText", "()Ljava/lang/String;", "GetGetAdditionalTextHandler")]
			get {
				if (id_getAdditionalText == IntPtr.Zero)
					id_getAdditionalText = JNIEnv.GetMethodID (class_ref, "getAdditionalText", "()Ljava/lang/String;");
				try {
					// GetString with TransferLocalRef converts the returned Java string to a
					// managed one and releases the local reference that the call produced.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAdditionalText), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdditionalText", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same lazy delegate as for the text getter, but this callback returns a plain int, so
		/// nothing is converted in either direction.
		/// </summary>
		static Delegate cb_getMessageColor;
#pragma warning disable 0169
		static Delegate GetGetMessageColorHandler ()
		{
			if (cb_getMessageColor == null)
				cb_getMessageColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMessageColor);
			return cb_getMessageColor;
		}

		static int n_GetMessageColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Messages.AnalyticsEventMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Messages.AnalyticsEventMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int goes back to Java unchanged; unlike the string callbacks, no Java object is
			// created here.
			return __this.MessageColor;
		}
#pragma warning restore 0169

		static IntPtr id_getMessageColor;
		/// <summary>
		/// Signature ()I: Java returns a primitive int through CallIntMethod or its nonvirtual
		/// form, so there is no local reference to release.
		/// </summary>
		protected override unsafe int MessageColor {
			[Register ("getMessageColor", "()I", "GetGetMessageColorHandler")]
			get {
				if (id_getMessageColor == IntPtr.Zero)
					id_getMessageColor = JNIEnv.GetMethodID (class_ref, "getMessageColor", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getMessageColor);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessageColor", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Follows the AdditionalText pattern with getMessageTitle. The name and the
		/// ()Ljava/lang/String; signature must match in the Register attribute and in both
		/// GetMethodID calls.
		/// </summary>
		static Delegate cb_getMessageTitle;
#pragma warning disable 0169
		static Delegate GetGetMessageTitleHandler ()
		{
			if (cb_getMessageTitle == null)
				cb_getMessageTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMessageTitle);
			return cb_getMessageTitle;
		}

		static IntPtr n_GetMessageTitle (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Messages.AnalyticsEventMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Messages.AnalyticsEventMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Whatever the managed title is, including an override's value, becomes a new Java
			// string for the caller.
			return JNIEnv.NewString (__this.MessageTitle);
		}
#pragma warning restore 0169

		static IntPtr id_getMessageTitle;
		/// <summary>
		/// Reads the title from the Java object; the branch choice on ThresholdType works as it
		/// does for the other getters.
		/// </summary>
		protected override unsafe string MessageTitle {
			[Register ("getMessageTitle", "()Ljava/lang/String;", "GetGetMessageTitleHandler")]
			get {
				if (id_getMessageTitle == IntPtr.Zero)
					id_getMessageTitle = JNIEnv.GetMethodID (class_ref, "getMessageTitle", "()Ljava/lang/String;");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getMessageTitle), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessageTitle", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}

	/** Java class name: com/evtevel/sdk/analytics/messages/AnalyticsProviderInitMessage */
	[global::Android.Runtime.Register ("com/evtevel/sdk/analytics/messages/AnalyticsProviderInitMessage", DoNotGenerateAcw=true)]
	public class AnalyticsProviderInitMessage : global::Com.Evtevel.Sdk.Core.Messages.BaseMessage {
		/// <summary>
		/// Kept apart from AnalyticsEventMessage's handle even though the code is the same, because
		/// each class binds its own Java class name.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/analytics/messages/AnalyticsProviderInitMessage", ref java_class_handle);
			}
		}

		/// <summary>
		/// Also the only constructor here; managed code can wrap a Java instance but cannot create
		/// one through this class.
		/// </summary>
		protected AnalyticsProviderInitMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Returns this class's reference, so the nonvirtual calls below reach
		/// AnalyticsProviderInitMessage's own Java methods.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return typeof (AnalyticsProviderInitMessage); }
		}

		static IntPtr id_ctor_Lcom_evtevel_sdk_analytics_provider_IAnalyticsProvider_;

		static Delegate cb_getAdditionalText;
#pragma warning disable 0169
		static Delegate GetGetAdditionalTextHandler ()
		{
			if (cb_getAdditionalText == null)
				cb_getAdditionalText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdditionalText);
			return cb_getAdditionalText;
		}

		/// <summary>
		/// Reads AdditionalText on the managed object; for a managed subclass that is the
		/// subclass's override.
		/// </summary>
		static IntPtr n_GetAdditionalText (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Messages.AnalyticsProviderInitMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Messages.AnalyticsProviderInitMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AdditionalText);
		}
#pragma warning restore 0169

		static IntPtr id_getAdditionalText;
		protected override unsafe string AdditionalText {
			[Register ("getAdditionalText", "()Ljava/lang/String;", "GetGetAdditionalTextHandler")]
			get {
				if (id_getAdditionalText == IntPtr.Zero)
					id_getAdditionalText = JNIEnv.GetMethodID (class_ref, "getAdditionalText", "()Ljava/lang/String;");
				try {
					// Example: for a managed subclass MyInit, GetType() is typeof(MyInit), not
					// ThresholdType, so the else branch calls this class's Java getAdditionalText
					// directly instead of dispatching virtually.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAdditionalText), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdditionalText", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getMessageColor;
#pragma warning disable 0169
		static Delegate GetGetMessageColorHandler ()
		{
			if (cb_getMessageColor == null)
				cb_getMessageColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMessageColor);
			return cb_getMessageColor;
		}

		static int n_GetMessageColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Messages.AnalyticsProviderInitMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Messages.AnalyticsProviderInitMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the managed colour value back to Java unchanged.
			return __this.MessageColor;
		}
#pragma warning restore 0169

		static IntPtr id_getMessageColor;
		protected override unsafe int MessageColor {
			[Register ("getMessageColor", "()I", "GetGetMessageColorHandler")]
			get {
				if (id_getMessageColor == IntPtr.Zero)
					id_getMessageColor = JNIEnv.GetMethodID (class_ref, "getMessageColor", "()I");
				try {
					// For an exact instance the cached id_getMessageColor is used; otherwise the
					// ID is looked up against ThresholdClass each time.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getMessageColor);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessageColor", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getMessageTitle;
#pragma warning disable 0169
		static Delegate GetGetMessageTitleHandler ()
		{
			if (cb_getMessageTitle == null)
				cb_getMessageTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMessageTitle);
			return cb_getMessageTitle;
		}

		static IntPtr n_GetMessageTitle (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Messages.AnalyticsProviderInitMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Messages.AnalyticsProviderInitMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed title to a new Java string for the Java caller.
			return JNIEnv.NewString (__this.MessageTitle);
		}
#pragma warning restore 0169

		static IntPtr id_getMessageTitle;
		protected override unsafe string MessageTitle {
			[Register ("getMessageTitle", "()Ljava/lang/String;", "GetGetMessageTitleHandler")]
			get {
				if (id_getMessageTitle == IntPtr.Zero)
					id_getMessageTitle = JNIEnv.GetMethodID (class_ref, "getMessageTitle", "()Ljava/lang/String;");
				try {
					// TransferLocalRef lets GetString release the local reference once the managed
					// string has been built.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getMessageTitle), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessageTitle", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}

	/** Java class name: com/evtevel/sdk/analytics/messages/AnalyticsServiceInitMessage */
	[global::Android.Runtime.Register ("com/evtevel/sdk/analytics/messages/AnalyticsServiceInitMessage", DoNotGenerateAcw=true)]
	public class AnalyticsServiceInitMessage : global::Com.Evtevel.Sdk.Core.Messages.ServiceInitMessage {
		/// <summary>
		/// Separate handle from the ServiceInitMessage base it derives from, since this class binds
		/// a different Java class name.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/analytics/messages/AnalyticsServiceInitMessage", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used when an existing Java object is wrapped; the public constructor below creates a new
		/// one instead.
		/// </summary>
		protected AnalyticsServiceInitMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return typeof (AnalyticsServiceInitMessage); }
		}

		static IntPtr id_ctor_Lcom_evtevel_sdk_core_service_BaseService_;

		/// <summary>
		/// Constructor method ID for the ()V signature, filled by the first parameterless
		/// construction of an exact AnalyticsServiceInitMessage.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evtevel.sdk.analytics.messages']/class[@name='AnalyticsServiceInitMessage']/constructor[@name='AnalyticsServiceInitMessage' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AnalyticsServiceInitMessage () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base was given IntPtr.Zero, so a non-zero Handle here means the object is
			// already bound to a Java object, and nothing more is created.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// A managed subclass needs an object of its own Java peer class, so it is created
				// from GetType() with the ()V signature rather than from class_ref.
				if (GetType () != typeof (AnalyticsServiceInitMessage)) {
					// Creation is split in two: StartCreateInstance returns the new object's
					// reference, and SetHandle binds it to this wrapper, taking over the local
					// reference. Only then does FinishCreateInstance run the constructor, so calls
					// from the constructor back into managed code find this wrapper.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Looked up once against class_ref and reused by later constructions.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Same two-step order as the subclass branch, but using this exact class and its
				// cached constructor ID.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// Runs this class's ()V constructor on the object just bound to Handle.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

	}
	
	/** Java class name: com/evtevel/sdk/analytics/messages/OptOutMessage */
	[global::Android.Runtime.Register ("com/evtevel/sdk/analytics/messages/OptOutMessage", DoNotGenerateAcw=true)]
	public class OptOutMessage : global::Com.Evtevel.Sdk.Core.Messages.BaseMessage {
		/// <summary>
		/// Keeps the class reference for the Java class named in class_ref below, apart from the
		/// base class's handle.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/analytics/messages/OptOutMessage", ref java_class_handle);
			}
		}

		/// <summary>
		/// Wraps an existing Java object; no public constructor is declared.
		/// </summary>
		protected OptOutMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return typeof (OptOutMessage); }
		}

		static IntPtr id_ctor_Z;

		static Delegate cb_getAdditionalText;
#pragma warning disable 0169
		static Delegate GetGetAdditionalTextHandler ()
		{
			if (cb_getAdditionalText == null)
				cb_getAdditionalText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdditionalText);
			return cb_getAdditionalText;
		}

		static IntPtr n_GetAdditionalText (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Messages.OptOutMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Messages.OptOutMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AdditionalText);
		}
#pragma warning restore 0169

		static IntPtr id_getAdditionalText;
		protected override unsafe string AdditionalText {
			[Register ("getAdditionalText", "()Ljava/lang/String;", "GetGetAdditionalTextHandler")]
			get {
				if (id_getAdditionalText == IntPtr.Zero)
					id_getAdditionalText = JNIEnv.GetMethodID (class_ref, "getAdditionalText", "()Ljava/lang/String;");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAdditionalText), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdditionalText", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for isOptout, created on the first request. Its Func returns bool, matching the
		/// Java boolean the ()Z signature declares.
		/// </summary>
		static Delegate cb_isOptout;
#pragma warning disable 0169
		static Delegate GetIsOptoutHandler ()
		{
			if (cb_isOptout == null)
				cb_isOptout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsOptout);
			return cb_isOptout;
		}

		/// <summary>
		/// Returns IsOptout on the managed object, so a managed override answers Java callers.
		/// </summary>
		static bool n_IsOptout (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Messages.OptOutMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Messages.OptOutMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsOptout;
		}
#pragma warning restore 0169

		static IntPtr id_isOptout;
		/// <summary>
		/// Unlike the other getters, this one is public virtual rather than a protected override,
		/// so managed callers can read it and managed subclasses can override it. The ()Z signature
		/// means the result is a Java boolean.
		/// </summary>
		public virtual unsafe bool IsOptout {
			[Register ("isOptout", "()Z", "GetIsOptoutHandler")]
			get {
				if (id_isOptout == IntPtr.Zero)
					id_isOptout = JNIEnv.GetMethodID (class_ref, "isOptout", "()Z");
				try {
					// CallBooleanMethod reads the Java boolean. The else branch calls the same
					// method nonvirtually on ThresholdClass for managed subclasses.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isOptout);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isOptout", "()Z"));
				} finally {
				}
			}
		}

		static Delegate cb_getMessageColor;
#pragma warning disable 0169
		static Delegate GetGetMessageColorHandler ()
		{
			if (cb_getMessageColor == null)
				cb_getMessageColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMessageColor);
			return cb_getMessageColor;
		}

		static int n_GetMessageColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Messages.OptOutMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Messages.OptOutMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Colour value returned as is, with no Java object created.
			return __this.MessageColor;
		}
#pragma warning restore 0169

		static IntPtr id_getMessageColor;
		protected override unsafe int MessageColor {
			[Register ("getMessageColor", "()I", "GetGetMessageColorHandler")]
			get {
				if (id_getMessageColor == IntPtr.Zero)
					id_getMessageColor = JNIEnv.GetMethodID (class_ref, "getMessageColor", "()I");
				try {
					// Uses the cached ID only on the virtual path; the nonvirtual path resolves
					// getMessageColor against ThresholdClass each time.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getMessageColor);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessageColor", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getMessageTitle;
#pragma warning disable 0169
		static Delegate GetGetMessageTitleHandler ()
		{
			if (cb_getMessageTitle == null)
				cb_getMessageTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMessageTitle);
			return cb_getMessageTitle;
		}

		static IntPtr n_GetMessageTitle (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Messages.OptOutMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Messages.OptOutMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Creates a new Java string from the managed title for the Java caller.
			return JNIEnv.NewString (__this.MessageTitle);
		}
#pragma warning restore 0169

		static IntPtr id_getMessageTitle;
		protected override unsafe string MessageTitle {
			[Register ("getMessageTitle", "()Ljava/lang/String;", "GetGetMessageTitleHandler")]
			get {
				if (id_getMessageTitle == IntPtr.Zero)
					id_getMessageTitle = JNIEnv.GetMethodID (class_ref, "getMessageTitle", "()Ljava/lang/String;");
				try {
					// GetString takes over and releases the local reference the call returned.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getMessageTitle), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessageTitle", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
	
	/** Java class name: com/evtevel/sdk/analytics/messages/PassiveAnalyticsProviderInitMessage */
	[global::Android.Runtime.Register ("com/evtevel/sdk/analytics/messages/PassiveAnalyticsProviderInitMessage", DoNotGenerateAcw=true)]
	public class PassiveAnalyticsProviderInitMessage : global::Com.Evtevel.Sdk.Core.Messages.BaseMessage {
		/// <summary>
		/// Class reference for this Java class, found on first use of class_ref.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evtevel/sdk/analytics/messages/PassiveAnalyticsProviderInitMessage", ref java_class_handle);
			}
		}

		/// <summary>
		/// Wraps an existing Java object; this is the only constructor declared.
		/// </summary>
		protected PassiveAnalyticsProviderInitMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		/// <summary>
		/// Compared with GetType() in every getter to choose between the virtual and the nonvirtual
		/// call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (PassiveAnalyticsProviderInitMessage); }
		}

		static IntPtr id_ctor_Ljava_lang_Object_;

		static Delegate cb_getAdditionalText;
#pragma warning disable 0169
		static Delegate GetGetAdditionalTextHandler ()
		{
			if (cb_getAdditionalText == null)
				cb_getAdditionalText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdditionalText);
			return cb_getAdditionalText;
		}

		/// <summary>
		/// Callback target for getAdditionalText; the borrowed native__this is wrapped without
		/// taking ownership.
		/// </summary>
		static IntPtr n_GetAdditionalText (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Messages.PassiveAnalyticsProviderInitMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Messages.PassiveAnalyticsProviderInitMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AdditionalText);
		}
#pragma warning restore 0169

		static IntPtr id_getAdditionalText;
		protected override unsafe string AdditionalText {
			[Register ("getAdditionalText", "()Ljava/lang/String;", "GetGetAdditionalTextHandler")]
			get {
				if (id_getAdditionalText == IntPtr.Zero)
					id_getAdditionalText = JNIEnv.GetMethodID (class_ref, "getAdditionalText", "()Ljava/lang/String;");
				try {
					// An exact instance goes through CallObjectMethod and the cached ID; a
					// subclass goes through CallNonvirtualObjectMethod on ThresholdClass.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAdditionalText), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdditionalText", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getMessageColor;
#pragma warning disable 0169
		static Delegate GetGetMessageColorHandler ()
		{
			if (cb_getMessageColor == null)
				cb_getMessageColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMessageColor);
			return cb_getMessageColor;
		}

		/// <summary>
		/// Returns the managed colour to Java directly.
		/// </summary>
		static int n_GetMessageColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Messages.PassiveAnalyticsProviderInitMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Messages.PassiveAnalyticsProviderInitMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MessageColor;
		}
#pragma warning restore 0169

		static IntPtr id_getMessageColor;
		protected override unsafe int MessageColor {
			[Register ("getMessageColor", "()I", "GetGetMessageColorHandler")]
			get {
				if (id_getMessageColor == IntPtr.Zero)
					id_getMessageColor = JNIEnv.GetMethodID (class_ref, "getMessageColor", "()I");
				try {
					// The int result needs no reference handling on either branch.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getMessageColor);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessageColor", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getMessageTitle;
#pragma warning disable 0169
		static Delegate GetGetMessageTitleHandler ()
		{
			if (cb_getMessageTitle == null)
				cb_getMessageTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMessageTitle);
			return cb_getMessageTitle;
		}

		/// <summary>
		/// Callback target for getMessageTitle; the result is a new Java string built from the
		/// managed title.
		/// </summary>
		static IntPtr n_GetMessageTitle (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evtevel.Sdk.Analytics.Messages.PassiveAnalyticsProviderInitMessage __this = global::Java.Lang.Object.GetObject<global::Com.Evtevel.Sdk.Analytics.Messages.PassiveAnalyticsProviderInitMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.MessageTitle);
		}
#pragma warning restore 0169

		static IntPtr id_getMessageTitle;
		protected override unsafe string MessageTitle {
			[Register ("getMessageTitle", "()Ljava/lang/String;", "GetGetMessageTitleHandler")]
			get {
				if (id_getMessageTitle == IntPtr.Zero)
					id_getMessageTitle = JNIEnv.GetMethodID (class_ref, "getMessageTitle", "()Ljava/lang/String;");
				try {
					// Same branch rule as the other getters; GetString releases the local
					// reference after converting the title.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getMessageTitle), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessageTitle", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
