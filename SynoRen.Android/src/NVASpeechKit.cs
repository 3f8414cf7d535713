/*
 * Exposes a Java speech class and its nested Java types to C# over JNI: each managed member looks
 * up and caches a Java field or method ID on first use, then calls into the Java object held in
 * Handle, converting strings, arrays and enum objects across the boundary. Beside each virtual
 * member sit a static Get…Handler and an n_ callback, which let Java calls on a managed subclass
 * reach the C# override. Listener calls flow the other way: Java invokes IListener methods, and an
 * internal implementor turns them into C# events with the NVASpeechKit as sender. All seven events
 * share one implementor, attached through SetSpeechKitListener on first subscription and detached
 * once no handler is left.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace SynoRen.Android
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.synoren.android']/class[@name='NVASpeechKit']"
	[global::Android.Runtime.Register ("com/synoren/android/NVASpeechKit", DoNotGenerateAcw=true)]
	public partial class NVASpeechKit : global::Java.Lang.Object {
		/// <summary>
		/// JNI field ID of the Java instance field _results. It stays zero until the first get or
		/// set looks it up, and both accessors then reuse it for every later access.
		/// </summary>
		static IntPtr _results_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.synoren.android']/class[@name='NVASpeechKit']/field[@name='_results' and @type='com.synoren.android.NVASpeechKit.Result[]']"
		[Register ("_results")]
		public IList<NVASpeechKit.Result> ResultsList {
			// Reads the array reference stored in the Java field and wraps it as a list.
			// TransferLocalRef hands the local reference returned by GetObjectField to the
			// wrapper, which releases it there instead of leaving it in the current JNI local
			// frame.
			get {
				// The descriptor names an array of NVASpeechKit$Result and must match the Java
				// field exactly, or GetFieldID finds no field.
				if (_results_jfieldId == IntPtr.Zero)
					_results_jfieldId = JNIEnv.GetFieldID (class_ref, "_results", "[Lcom/synoren/android/NVASpeechKit$Result;");
				return JavaArray<NVASpeechKit.Result>.FromJniHandle (JNIEnv.GetObjectField (Handle, _results_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			// Builds a Java array from the managed list and stores it in the Java field, replacing
			// whatever array the field held before.
			set {
				if (_results_jfieldId == IntPtr.Zero)
					_results_jfieldId = JNIEnv.GetFieldID (class_ref, "_results", "[Lcom/synoren/android/NVASpeechKit$Result;");
				// The returned local reference belongs to this accessor, which must release it
				// once the store is done.
				IntPtr native_value = JavaArray<NVASpeechKit.Result>.ToLocalJniHandle (value);
				try {
					// After SetField the Java object's field refers to the array, so dropping the
					// local reference below does not lose it.
					JNIEnv.SetField (Handle, _results_jfieldId, native_value);
				} finally {
					// Runs in finally so the local reference is released even when SetField
					// throws, and repeated sets do not fill the JNI local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Class reference filled in by FindClass on the first read of class_ref and reused
		/// afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method and field ID lookup in the outer class resolves against this class, so the
		/// class is found once and shared by them all.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/synoren/android/NVASpeechKit", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where the Java-backed implementation sits; each
		/// wrapper compares GetType() with ThresholdType to choose between a virtual and a
		/// nonvirtual JNI call against this class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NVASpeechKit); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer tells the base class
		/// whether to take over, copy or leave the incoming reference.
		/// </summary>
		protected NVASpeechKit (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Lcom_synoren_android_MMWebView_;

		/// <summary>
		/// Delegate for Java-to-managed calls of cancelRecording, created once and handed back on
		/// every later request.
		/// </summary>
		static Delegate cb_cancelRecording;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on CancelRecording; the runtime asks for it when it
		/// registers a managed subclass's Java peer, so that Java's cancelRecording can be routed
		/// into managed code.
		/// </summary>
		static Delegate GetCancelRecordingHandler ()
		{
			if (cb_cancelRecording == null)
				cb_cancelRecording = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelRecording);
			return cb_cancelRecording;
		}

		/// <summary>
		/// Entry point from Java: jnienv is the calling thread's JNI environment and native__this
		/// the Java object. It finds the managed peer and calls the virtual method, so a C#
		/// override runs.
		/// </summary>
		static void n_CancelRecording (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the Java caller's frame; the lookup
			// must not release it.
			NVASpeechKit __this = global::Java.Lang.Object.GetObject<NVASpeechKit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CancelRecording ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of cancelRecording with descriptor ()V; zero until the first call looks it up.
		/// </summary>
		static IntPtr id_cancelRecording;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='NVASpeechKit']/method[@name='cancelRecording' and count(parameter)=0]"
		[Register ("cancelRecording", "()V", "GetCancelRecordingHandler")]
		public virtual void CancelRecording ()
		{
			if (id_cancelRecording == IntPtr.Zero)
				id_cancelRecording = JNIEnv.GetMethodID (class_ref, "cancelRecording", "()V");
			try {

				// An exact type match means a plain wrapper, so a virtual call lets Java pick the
				// implementation. For a managed subclass, Handle is the subclass's Java peer,
				// whose cancelRecording forwards to the C# override; a virtual call made from
				// base.CancelRecording would come straight back into that override. The nonvirtual
				// call against ThresholdClass runs the body declared in NVASpeechKit's Java class
				// instead.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_cancelRecording);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "cancelRecording", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of endRecording, built once by
		/// GetEndRecordingHandler.
		/// </summary>
		static Delegate cb_endRecording;
#pragma warning disable 0169
		static Delegate GetEndRecordingHandler ()
		{
			if (cb_endRecording == null)
				cb_endRecording = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_EndRecording);
			return cb_endRecording;
		}

		static bool n_EndRecording (IntPtr jnienv, IntPtr native__this)
		{
			NVASpeechKit __this = global::Java.Lang.Object.GetObject<NVASpeechKit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's value straight to the Java caller.
			return __this.EndRecording ();
		}
#pragma warning restore 0169

		static IntPtr id_endRecording;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='NVASpeechKit']/method[@name='endRecording' and count(parameter)=0]"
		[Register ("endRecording", "()Z", "GetEndRecordingHandler")]
		public virtual bool EndRecording ()
		{
			// Method ID of endRecording, looked up on the first call.
			if (id_endRecording == IntPtr.Zero)
				id_endRecording = JNIEnv.GetMethodID (class_ref, "endRecording", "()Z");
			try {

				// Same virtual/nonvirtual split as CancelRecording; the Java boolean comes back as
				// a C# bool.
				if (GetType () == ThresholdType)
					return  JNIEnv.CallBooleanMethod (Handle, id_endRecording);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "endRecording", "()Z"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of getResults.
		/// </summary>
		static Delegate cb_getResults;
#pragma warning disable 0169
		static Delegate GetGetResultsHandler ()
		{
			if (cb_getResults == null)
				cb_getResults = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResults);
			return cb_getResults;
		}

		/// <summary>
		/// Java expects an array reference back, so the managed Result[] from the override is
		/// converted before returning.
		/// </summary>
		static IntPtr n_GetResults (IntPtr jnienv, IntPtr native__this)
		{
			NVASpeechKit __this = global::Java.Lang.Object.GetObject<NVASpeechKit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray builds a Java array holding the Java objects of the returned Results and
			// hands Java the new local reference as the method's result.
			return JNIEnv.NewArray (__this.GetResults ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of getResults, whose descriptor returns an array of NVASpeechKit$Result.
		/// </summary>
		static IntPtr id_getResults;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='NVASpeechKit']/method[@name='getResults' and count(parameter)=0]"
		[Register ("getResults", "()[Lcom/synoren/android/NVASpeechKit$Result;", "GetGetResultsHandler")]
		public virtual unsafe global::SynoRen.Android.NVASpeechKit.Result[] GetResults ()
		{
			// Cached on first call; the descriptor must match the Java method's return type
			// exactly.
			if (id_getResults == IntPtr.Zero)
				id_getResults = JNIEnv.GetMethodID (class_ref, "getResults", "()[Lcom/synoren/android/NVASpeechKit$Result;");
			try {

				// GetArray builds a managed Result[] from the returned Java array, wrapping each
				// element, and TransferLocalRef releases the array's local reference afterwards;
				// the caller gets a managed array, not a live view of the Java one.
				if (GetType () == ThresholdType)
					return (NVASpeechKit.Result[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getResults), JniHandleOwnership.TransferLocalRef, typeof (NVASpeechKit.Result));
				else
					return (NVASpeechKit.Result[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getResults", "()[Lcom/synoren/android/NVASpeechKit$Result;")), JniHandleOwnership.TransferLocalRef, typeof (NVASpeechKit.Result));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of getState.
		/// </summary>
		static Delegate cb_getState;
#pragma warning disable 0169
		static Delegate GetGetStateHandler ()
		{
			if (cb_getState == null)
				cb_getState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetState);
			return cb_getState;
		}

		/// <summary>
		/// Converts the State returned by a managed override into a reference Java can take as its
		/// result.
		/// </summary>
		static IntPtr n_GetState (IntPtr jnienv, IntPtr native__this)
		{
			NVASpeechKit __this = global::Java.Lang.Object.GetObject<NVASpeechKit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a local reference to the enum constant's Java object.
			return JNIEnv.ToLocalJniHandle (__this.GetState ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of getState, returning an NVASpeechKit$State object.
		/// </summary>
		static IntPtr id_getState;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='NVASpeechKit']/method[@name='getState' and count(parameter)=0]"
		[Register ("getState", "()Lcom/synoren/android/NVASpeechKit$State;", "GetGetStateHandler")]
		public virtual global::SynoRen.Android.NVASpeechKit.State GetState ()
		{
			// Looked up once; later calls reuse the cached ID.
			if (id_getState == IntPtr.Zero)
				id_getState = JNIEnv.GetMethodID (class_ref, "getState", "()Lcom/synoren/android/NVASpeechKit$State;");
			try {

				// GetObject maps the returned Java enum object to a State wrapper and takes over
				// the local reference through TransferLocalRef.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<NVASpeechKit.State> (JNIEnv.CallObjectMethod  (Handle, id_getState), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<NVASpeechKit.State> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getState", "()Lcom/synoren/android/NVASpeechKit$State;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of logEvent.
		/// </summary>
		static Delegate cb_logEvent;
#pragma warning disable 0169
		static Delegate GetLogEventHandler ()
		{
			if (cb_logEvent == null)
				cb_logEvent = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LogEvent);
			return cb_logEvent;
		}

		/// <summary>
		/// Forwards a Java call of logEvent to the managed LogEvent of the peer object.
		/// </summary>
		static void n_LogEvent (IntPtr jnienv, IntPtr native__this)
		{
			NVASpeechKit __this = global::Java.Lang.Object.GetObject<NVASpeechKit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LogEvent ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of logEvent with descriptor ()V.
		/// </summary>
		static IntPtr id_logEvent;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='NVASpeechKit']/method[@name='logEvent' and count(parameter)=0]"
		[Register ("logEvent", "()V", "GetLogEventHandler")]
		public virtual void LogEvent ()
		{
			// Looked up on first use and reused afterwards.
			if (id_logEvent == IntPtr.Zero)
				id_logEvent = JNIEnv.GetMethodID (class_ref, "logEvent", "()V");
			try {

				// Same virtual/nonvirtual dispatch as CancelRecording, with no arguments and no
				// result.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_logEvent);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "logEvent", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of release.
		/// </summary>
		static Delegate cb_release;
#pragma warning disable 0169
		static Delegate GetReleaseHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Release);
			return cb_release;
		}

		/// <summary>
		/// Forwards a Java call of release to the managed Release, so an override can take part.
		/// </summary>
		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			NVASpeechKit __this = global::Java.Lang.Object.GetObject<NVASpeechKit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Release ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of release with descriptor ()V.
		/// </summary>
		static IntPtr id_release;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='NVASpeechKit']/method[@name='release' and count(parameter)=0]"
		[Register ("release", "()V", "GetReleaseHandler")]
		public virtual void Release ()
		{
			// Looked up on first use.
			if (id_release == IntPtr.Zero)
				id_release = JNIEnv.GetMethodID (class_ref, "release", "()V");
			try {

				// A nonvirtual call keeps base.Release in a managed subclass from looping back
				// into its own override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_release);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "release", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of setSpeechKitListener.
		/// </summary>
		static Delegate cb_setSpeechKitListener_Lcom_synoren_android_NVASpeechKit_Listener_;
#pragma warning disable 0169
		static Delegate GetSetSpeechKitListener_Lcom_synoren_android_NVASpeechKit_Listener_Handler ()
		{
			if (cb_setSpeechKitListener_Lcom_synoren_android_NVASpeechKit_Listener_ == null)
				cb_setSpeechKitListener_Lcom_synoren_android_NVASpeechKit_Listener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSpeechKitListener_Lcom_synoren_android_NVASpeechKit_Listener_);
			return cb_setSpeechKitListener_Lcom_synoren_android_NVASpeechKit_Listener_;
		}

		/// <summary>
		/// native_p0 is the listener Java passed in; it is wrapped before the managed method sees
		/// it.
		/// </summary>
		static void n_SetSpeechKitListener_Lcom_synoren_android_NVASpeechKit_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			NVASpeechKit __this = global::Java.Lang.Object.GetObject<NVASpeechKit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Register attribute on IListener names IListenerInvoker, so a listener with no
			// managed peer comes back wrapped in an invoker; DoNotTransfer leaves the argument
			// reference with the Java caller.
			NVASpeechKit.IListener p0 = global::Java.Lang.Object.GetObject<NVASpeechKit.IListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetSpeechKitListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setSpeechKitListener, used by SetSpeechKitListener further down in the
		/// class.
		/// </summary>
		static IntPtr id_setSpeechKitListener_Lcom_synoren_android_NVASpeechKit_Listener_;

		/// <summary>
		/// Delegate for Java-to-managed calls of startRecording.
		/// </summary>
		static Delegate cb_startRecording_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetStartRecording_Ljava_lang_String_Handler ()
		{
			if (cb_startRecording_Ljava_lang_String_ == null)
				cb_startRecording_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_StartRecording_Ljava_lang_String_);
			return cb_startRecording_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts Java's string argument and returns the managed override's boolean result to
		/// Java.
		/// </summary>
		static bool n_StartRecording_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			NVASpeechKit __this = global::Java.Lang.Object.GetObject<NVASpeechKit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string into a managed string; DoNotTransfer leaves the
			// argument reference with the caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.StartRecording (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of startRecording, used by StartRecording further down in the class.
		/// </summary>
		static IntPtr id_startRecording_Ljava_lang_String_;

		/// <summary>
		/// Delegate for Java-to-managed calls of startSampleRecording.
		/// </summary>
		static Delegate cb_startSampleRecording;
#pragma warning disable 0169
		static Delegate GetStartSampleRecordingHandler ()
		{
			if (cb_startSampleRecording == null)
				cb_startSampleRecording = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartSampleRecording);
			return cb_startSampleRecording;
		}

		/// <summary>
		/// Forwards a Java call of startSampleRecording to the managed method.
		/// </summary>
		static void n_StartSampleRecording (IntPtr jnienv, IntPtr native__this)
		{
			NVASpeechKit __this = global::Java.Lang.Object.GetObject<NVASpeechKit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartSampleRecording ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of startSampleRecording with descriptor ()V.
		/// </summary>
		static IntPtr id_startSampleRecording;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='NVASpeechKit']/method[@name='startSampleRecording' and count(parameter)=0]"
		[Register ("startSampleRecording", "()V", "GetStartSampleRecordingHandler")]
		public virtual void StartSampleRecording ()
		{
			// Looked up on the first call only.
			if (id_startSampleRecording == IntPtr.Zero)
				id_startSampleRecording = JNIEnv.GetMethodID (class_ref, "startSampleRecording", "()V");
			try {

				// Same dispatch split as the other no-argument wrappers.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_startSampleRecording);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startSampleRecording", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of stopActions.
		/// </summary>
		static Delegate cb_stopActions;
#pragma warning disable 0169
		static Delegate GetStopActionsHandler ()
		{
			if (cb_stopActions == null)
				cb_stopActions = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopActions);
			return cb_stopActions;
		}

		/// <summary>
		/// Forwards a Java call of stopActions to the managed StopActions.
		/// </summary>
		static void n_StopActions (IntPtr jnienv, IntPtr native__this)
		{
			NVASpeechKit __this = global::Java.Lang.Object.GetObject<NVASpeechKit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopActions ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of stopActions with descriptor ()V.
		/// </summary>
		static IntPtr id_stopActions;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='NVASpeechKit']/method[@name='stopActions' and count(parameter)=0]"
		[Register ("stopActions", "()V", "GetStopActionsHandler")]
		public virtual void StopActions ()
		{
			// Looked up once.
			if (id_stopActions == IntPtr.Zero)
				id_stopActions = JNIEnv.GetMethodID (class_ref, "stopActions", "()V");
			try {

				// Virtual for a plain wrapper, nonvirtual for a managed subclass.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_stopActions);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopActions", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of textToSpeech with its two string arguments.
		/// </summary>
		static Delegate cb_textToSpeech_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetTextToSpeech_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_textToSpeech_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_textToSpeech_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_TextToSpeech_Ljava_lang_String_Ljava_lang_String_);
			return cb_textToSpeech_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts both Java strings and returns the override's boolean to Java.
		/// </summary>
		static bool n_TextToSpeech_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			NVASpeechKit __this = global::Java.Lang.Object.GetObject<NVASpeechKit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converted in argument order, first p0 then p1; both references stay owned by the
			// caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.TextToSpeech (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of textToSpeech, used by TextToSpeech further down in the class.
		/// </summary>
		static IntPtr id_textToSpeech_Ljava_lang_String_Ljava_lang_String_;

		/// <summary>
		/// Delegate for Java-to-managed calls of updateCustomWords.
		/// </summary>
		static Delegate cb_updateCustomWords_Lcom_synoren_android_NVASpeechKit_CustomWordsOp_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUpdateCustomWords_Lcom_synoren_android_NVASpeechKit_CustomWordsOp_arrayLjava_lang_String_Handler ()
		{
			if (cb_updateCustomWords_Lcom_synoren_android_NVASpeechKit_CustomWordsOp_arrayLjava_lang_String_ == null)
				cb_updateCustomWords_Lcom_synoren_android_NVASpeechKit_CustomWordsOp_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_UpdateCustomWords_Lcom_synoren_android_NVASpeechKit_CustomWordsOp_arrayLjava_lang_String_);
			return cb_updateCustomWords_Lcom_synoren_android_NVASpeechKit_CustomWordsOp_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Java passes an operation constant and a String array; both are converted before the
		/// managed method runs.
		/// </summary>
		static unsafe void n_UpdateCustomWords_Lcom_synoren_android_NVASpeechKit_CustomWordsOp_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			NVASpeechKit __this = global::Java.Lang.Object.GetObject<NVASpeechKit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Maps the Java enum object to its CustomWordsOp wrapper without taking over the
			// reference.
			NVASpeechKit.CustomWordsOp p0 = global::Java.Lang.Object.GetObject<NVASpeechKit.CustomWordsOp> (native_p0, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java String[] into a new managed string[].
			string[] p1 = (string[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.UpdateCustomWords (p0, p1);
			// After the override returns, CopyArray writes the managed elements back into the Java
			// array, so element replacements made by the override reach the Java caller. A null
			// array skips the copy-back.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of updateCustomWords, used by UpdateCustomWords further down in the class.
		/// </summary>
		static IntPtr id_updateCustomWords_Lcom_synoren_android_NVASpeechKit_CustomWordsOp_arrayLjava_lang_String_;

		// Metadata.xml XPath class reference: path="/api/package[@name='com.synoren.android']/class[@name='NVASpeechKit$AudioLevelTracker']"
		[global::Android.Runtime.Register ("com/synoren/android/NVASpeechKit$AudioLevelTracker", DoNotGenerateAcw=true)]
		public partial class AudioLevelTracker : global::Java.Lang.Object {
			/// <summary>
			/// The new modifier hides the outer class's members of the same name, so lookups inside
			/// this nested class resolve NVASpeechKit$AudioLevelTracker rather than NVASpeechKit.
			/// </summary>
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// Resolved once through FindClass and cached in java_class_handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/synoren/android/NVASpeechKit$AudioLevelTracker", ref java_class_handle);
				}
			}

			/// <summary>
			/// Points dispatch decisions in this class at the nested Java class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Only an object of exactly this type takes the virtual-call path in the wrappers
			/// below.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (NVASpeechKit.AudioLevelTracker); }
			}

			/// <summary>
			/// Used by the runtime to wrap an AudioLevelTracker object that Java already owns.
			/// </summary>
			protected AudioLevelTracker (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			/// <summary>
			/// ID of the no-argument Java constructor, looked up only when this exact type is being
			/// built.
			/// </summary>
			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.synoren.android']/class[@name='NVASpeechKit$AudioLevelTracker']/constructor[@name='NVASpeechKit.AudioLevelTracker' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public AudioLevelTracker ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If the base call left a handle in place, construction ends here so no second
				// Java object is made.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// A managed subclass needs its own Java peer class so that Java calls reach
					// its overrides; StartCreateInstance with GetType() allocates an object of
					// that peer class.
					if (GetType () != typeof (NVASpeechKit.AudioLevelTracker)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
						// FinishCreateInstance runs the ()V constructor only after SetHandle, so
						// the managed object already owns its handle if the constructor calls back
						// into managed code.
						JNIEnv.FinishCreateInstance (Handle, "()V");
						return;
					}

					// For the exact type, NVASpeechKit$AudioLevelTracker's own constructor is
					// used, with its ID cached.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor),
							JniHandleOwnership.TransferLocalRef);
					// Same two-step order as above: allocate, bind the handle, then run the Java
					// constructor.
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

			/// <summary>
			/// Delegate for Java-to-managed calls of isTrackingAudioSample.
			/// </summary>
			static Delegate cb_isTrackingAudioSample;
#pragma warning disable 0169
			static Delegate GetIsTrackingAudioSampleHandler ()
			{
				if (cb_isTrackingAudioSample == null)
					cb_isTrackingAudioSample = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsTrackingAudioSample);
				return cb_isTrackingAudioSample;
			}

			/// <summary>
			/// Returns the managed property value, so a subclass overriding IsTrackingAudioSample
			/// answers Java's call.
			/// </summary>
			static bool n_IsTrackingAudioSample (IntPtr jnienv, IntPtr native__this)
			{
				NVASpeechKit.AudioLevelTracker __this = global::Java.Lang.Object.GetObject<NVASpeechKit.AudioLevelTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsTrackingAudioSample;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of isTrackingAudioSample, which backs the property getter.
			/// </summary>
			static IntPtr id_isTrackingAudioSample;
			/// <summary>
			/// A read-only property over the Java boolean getter; each read is a fresh JNI call,
			/// not a cached value.
			/// </summary>
			public virtual bool IsTrackingAudioSample {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='NVASpeechKit$AudioLevelTracker']/method[@name='isTrackingAudioSample' and count(parameter)=0]"
				[Register ("isTrackingAudioSample", "()Z", "GetIsTrackingAudioSampleHandler")]
				get {
					// Looked up on first read.
					if (id_isTrackingAudioSample == IntPtr.Zero)
						id_isTrackingAudioSample = JNIEnv.GetMethodID (class_ref, "isTrackingAudioSample", "()Z");
					try {

						// Same virtual/nonvirtual split, returning the Java boolean.
						if (GetType () == ThresholdType)
							return  JNIEnv.CallBooleanMethod (Handle, id_isTrackingAudioSample);
						else
							return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isTrackingAudioSample", "()Z"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Delegate for Java-to-managed calls of reset.
			/// </summary>
			static Delegate cb_reset;
#pragma warning disable 0169
			static Delegate GetResetHandler ()
			{
				if (cb_reset == null)
					cb_reset = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Reset);
				return cb_reset;
			}

			/// <summary>
			/// Forwards a Java call of reset to the managed Reset.
			/// </summary>
			static void n_Reset (IntPtr jnienv, IntPtr native__this)
			{
				NVASpeechKit.AudioLevelTracker __this = global::Java.Lang.Object.GetObject<NVASpeechKit.AudioLevelTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Reset ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of reset with descriptor ()V.
			/// </summary>
			static IntPtr id_reset;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='NVASpeechKit$AudioLevelTracker']/method[@name='reset' and count(parameter)=0]"
			[Register ("reset", "()V", "GetResetHandler")]
			public virtual void Reset ()
			{
				// Looked up on first call.
				if (id_reset == IntPtr.Zero)
					id_reset = JNIEnv.GetMethodID (class_ref, "reset", "()V");
				try {

					// The nonvirtual branch keeps a managed subclass calling base.Reset from
					// recursing into its override.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_reset);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "reset", "()V"));
				} finally {
				}
			}

			/// <summary>
			/// Delegate for Java-to-managed calls of startTrackingAudioSample.
			/// </summary>
			static Delegate cb_startTrackingAudioSample;
#pragma warning disable 0169
			static Delegate GetStartTrackingAudioSampleHandler ()
			{
				if (cb_startTrackingAudioSample == null)
					cb_startTrackingAudioSample = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartTrackingAudioSample);
				return cb_startTrackingAudioSample;
			}

			/// <summary>
			/// Forwards a Java call of startTrackingAudioSample to the managed method.
			/// </summary>
			static void n_StartTrackingAudioSample (IntPtr jnienv, IntPtr native__this)
			{
				NVASpeechKit.AudioLevelTracker __this = global::Java.Lang.Object.GetObject<NVASpeechKit.AudioLevelTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.StartTrackingAudioSample ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of startTrackingAudioSample with descriptor ()V.
			/// </summary>
			static IntPtr id_startTrackingAudioSample;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='NVASpeechKit$AudioLevelTracker']/method[@name='startTrackingAudioSample' and count(parameter)=0]"
			[Register ("startTrackingAudioSample", "()V", "GetStartTrackingAudioSampleHandler")]
			public virtual void StartTrackingAudioSample ()
			{
				// Looked up on first call.
				if (id_startTrackingAudioSample == IntPtr.Zero)
					id_startTrackingAudioSample = JNIEnv.GetMethodID (class_ref, "startTrackingAudioSample", "()V");
				try {

					// Same dispatch split as Reset.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_startTrackingAudioSample);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startTrackingAudioSample", "()V"));
				} finally {
				}
			}

			/// <summary>
			/// Delegate for Java-to-managed calls of update(double).
			/// </summary>
			static Delegate cb_update_D;
#pragma warning disable 0169
			static Delegate GetUpdate_DHandler ()
			{
				if (cb_update_D == null)
					cb_update_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, bool>) n_Update_D);
				return cb_update_D;
			}

			/// <summary>
			/// Java's double arrives as p0 unchanged, and the override's bool goes back to Java as
			/// its result.
			/// </summary>
			static bool n_Update_D (IntPtr jnienv, IntPtr native__this, double p0)
			{
				NVASpeechKit.AudioLevelTracker __this = global::Java.Lang.Object.GetObject<NVASpeechKit.AudioLevelTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Update (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of update with descriptor (D)Z.
			/// </summary>
			static IntPtr id_update_D;


			/// <summary>
			/// Takes one double and returns Java's boolean result.
			/// </summary>
			[Register ("update", "(D)Z", "GetUpdate_DHandler")]
			public virtual unsafe bool Update (double p0)
			{
				// Looked up on the first call.
				if (id_update_D == IntPtr.Zero)
					id_update_D = JNIEnv.GetMethodID (class_ref, "update", "(D)Z");
				try {
					// One JValue on the stack holds the double argument; no Java object is
					// created, so the finally block has nothing to release.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					// Virtual call for this exact type, nonvirtual against ThresholdClass for a
					// managed subclass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_update_D, __args);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "update", "(D)Z"), __args);
				} finally {
				}
			}
		}


		// Metadata.xml XPath class reference: path="/api/package[@name='com.synoren.android']/class[@name='NVASpeechKit$CustomWordsOp']"
		[global::Android.Runtime.Register ("com/synoren/android/NVASpeechKit$CustomWordsOp", DoNotGenerateAcw=true)]
		public sealed class CustomWordsOp : global::Java.Lang.Enum {


			/// <summary>
			/// Field ID of the static enum constant Add.
			/// </summary>
			static IntPtr Add_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.synoren.android']/class[@name='NVASpeechKit$CustomWordsOp']/field[@name='Add' and @type='com.synoren.android.NVASpeechKit.CustomWordsOp']"
			[Register ("Add")]
			public static global::SynoRen.Android.NVASpeechKit.CustomWordsOp Add {
				// Each read fetches the static field again and wraps it; only the field ID is
				// cached, not the resulting object.
				get {
					if (Add_jfieldId == IntPtr.Zero)
						Add_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Add", "Lcom/synoren/android/NVASpeechKit$CustomWordsOp;");
					// GetStaticObjectField returns a local reference, which GetObject below takes
					// over through TransferLocalRef.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Add_jfieldId);
					return global::Java.Lang.Object.GetObject<NVASpeechKit.CustomWordsOp> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of the static enum constant Remove.
			/// </summary>
			static IntPtr Remove_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.synoren.android']/class[@name='NVASpeechKit$CustomWordsOp']/field[@name='Remove' and @type='com.synoren.android.NVASpeechKit.CustomWordsOp']"
			[Register ("Remove")]
			public static global::SynoRen.Android.NVASpeechKit.CustomWordsOp Remove {
				// Same fetch-and-wrap pattern as Add.
				get {
					if (Remove_jfieldId == IntPtr.Zero)
						Remove_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Remove", "Lcom/synoren/android/NVASpeechKit$CustomWordsOp;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Remove_jfieldId);
					return global::Java.Lang.Object.GetObject<NVASpeechKit.CustomWordsOp> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Hides the inherited class handle so this enum resolves its own Java class.
			/// </summary>
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// Static field and method lookups in this enum use this reference.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/synoren/android/NVASpeechKit$CustomWordsOp", ref java_class_handle);
				}
			}

			/// <summary>
			/// Points dispatch at NVASpeechKit$CustomWordsOp.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Marks CustomWordsOp as the Java-backed type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (NVASpeechKit.CustomWordsOp); }
			}

			/// <summary>
			/// Internal, so code outside this assembly cannot create values; wrappers come only
			/// from Java objects.
			/// </summary>
			internal CustomWordsOp (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			/// <summary>
			/// Method ID of the enum's static values() method.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='NVASpeechKit$CustomWordsOp']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/synoren/android/NVASpeechKit$CustomWordsOp;", "")]
			public static unsafe global::SynoRen.Android.NVASpeechKit.CustomWordsOp[] Values ()
			{
				// GetStaticMethodID because values() is static and is called on the class, not on
				// an instance.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/synoren/android/NVASpeechKit$CustomWordsOp;");
				try {
					// Converts the Java array into a managed array of wrappers, in the order
					// Java's values() returns the constants.
					return (NVASpeechKit.CustomWordsOp[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (NVASpeechKit.CustomWordsOp));
				} finally {
				}
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.synoren.android']/interface[@name='NVASpeechKit$Listener']"
		[Register ("com/synoren/android/NVASpeechKit$Listener", "", "SynoRen.Android.NVASpeechKit/IListenerInvoker")]
		public interface IListener : global::Android.Runtime.IJavaObject, IDisposable {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/interface[@name='NVASpeechKit$Listener']/method[@name='onAudioLevelUpdate' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("onAudioLevelUpdate", "(D)V", "GetOnAudioLevelUpdate_DHandler:SynoRen.Android.NVASpeechKit/IListenerInvoker, SynoRen")]
			void OnAudioLevelUpdate (double p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/interface[@name='NVASpeechKit$Listener']/method[@name='onAudioSampleUpdate' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("onAudioSampleUpdate", "(D)V", "GetOnAudioSampleUpdate_DHandler:SynoRen.Android.NVASpeechKit/IListenerInvoker, SynoRen")]
			void OnAudioSampleUpdate (double p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/interface[@name='NVASpeechKit$Listener']/method[@name='onCustomWordsAdded' and count(parameter)=0]"
			[Register ("onCustomWordsAdded", "()V", "GetOnCustomWordsAddedHandler:SynoRen.Android.NVASpeechKit/IListenerInvoker, SynoRen")]
			void OnCustomWordsAdded ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/interface[@name='NVASpeechKit$Listener']/method[@name='onCustomWordsDeleted' and count(parameter)=0]"
			[Register ("onCustomWordsDeleted", "()V", "GetOnCustomWordsDeletedHandler:SynoRen.Android.NVASpeechKit/IListenerInvoker, SynoRen")]
			void OnCustomWordsDeleted ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/interface[@name='NVASpeechKit$Listener']/method[@name='onError' and count(parameter)=0]"
			[Register ("onError", "()V", "GetOnErrorHandler:SynoRen.Android.NVASpeechKit/IListenerInvoker, SynoRen")]
			void OnError ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/interface[@name='NVASpeechKit$Listener']/method[@name='onResults' and count(parameter)=0]"
			[Register ("onResults", "()V", "GetOnResultsHandler:SynoRen.Android.NVASpeechKit/IListenerInvoker, SynoRen")]
			void OnResults ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/interface[@name='NVASpeechKit$Listener']/method[@name='onStateChange' and count(parameter)=1 and parameter[1][@type='com.synoren.android.NVASpeechKit.State']]"
			[Register ("onStateChange", "(Lcom/synoren/android/NVASpeechKit$State;)V", "GetOnStateChange_Lcom_synoren_android_NVASpeechKit_State_Handler:SynoRen.Android.NVASpeechKit/IListenerInvoker, SynoRen")]
			void OnStateChange (SynoRen.Android.NVASpeechKit.State p0);

		}

		[global::Android.Runtime.Register ("com/synoren/android/NVASpeechKit$Listener", DoNotGenerateAcw=true)]
		internal partial class IListenerInvoker : global::Java.Lang.Object, IListener {

			/// <summary>
			/// Per-instance global reference to the wrapped object's runtime class; the method IDs
			/// below are looked up against it, so they fit whichever class implements the Java
			/// listener.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Delegates to Java.Lang.Object.GetObject for the IListener wrapper of a handle.
			/// </summary>
			public static IListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IListener> (handle, transfer);
			}

			/// <summary>
			/// Runs as the argument to the base constructor, so a handle whose object does not
			/// implement the Java listener is rejected before the wrapper owns it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// The exception names both the object's actual class and the expected interface.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.synoren.android.NVASpeechKit.Listener"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference, then zeroes it so a second Dispose does not delete
			/// it again; the base call releases the object handle after that.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs before the base constructor stores the handle.
			/// </summary>
			public IListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is promoted to a global one so
				// it outlives the current JNI frame, and then the local one is deleted.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Here ThresholdClass is the concrete class of the wrapped object, not the interface.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IListenerInvoker); }
			}

			/// <summary>
			/// Static reference to the listener interface, used only by Validate; resolved once
			/// when the type's static fields are set up.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/synoren/android/NVASpeechKit$Listener");
			/// <summary>
			/// Delegate for Java-to-managed calls of onAudioLevelUpdate.
			/// </summary>
			static Delegate cb_onAudioLevelUpdate_D;
#pragma warning disable 0169
			static Delegate GetOnAudioLevelUpdate_DHandler ()
			{
				if (cb_onAudioLevelUpdate_D == null)
					cb_onAudioLevelUpdate_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_OnAudioLevelUpdate_D);
				return cb_onAudioLevelUpdate_D;
			}

			/// <summary>
			/// Reached when Java calls onAudioLevelUpdate on a managed listener; finds that
			/// listener and passes the double on.
			/// </summary>
			static void n_OnAudioLevelUpdate_D (IntPtr jnienv, IntPtr native__this, double p0)
			{
				IListener __this = global::Java.Lang.Object.GetObject<IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnAudioLevelUpdate (p0);
			}
#pragma warning restore 0169
			/// <summary>
			/// An instance field, since each invoker may wrap a different implementing class and
			/// needs its own method ID.
			/// </summary>
			IntPtr id_onAudioLevelUpdate_D;
#pragma warning restore 0169

			/// <summary>
			/// Delegate for Java-to-managed calls of onAudioSampleUpdate.
			/// </summary>
			static Delegate cb_onAudioSampleUpdate_D;
#pragma warning disable 0169
			static Delegate GetOnAudioSampleUpdate_DHandler ()
			{
				if (cb_onAudioSampleUpdate_D == null)
					cb_onAudioSampleUpdate_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_OnAudioSampleUpdate_D);
				return cb_onAudioSampleUpdate_D;
			}

			/// <summary>
			/// Passes Java's double to the managed listener's OnAudioSampleUpdate.
			/// </summary>
			static void n_OnAudioSampleUpdate_D (IntPtr jnienv, IntPtr native__this, double p0)
			{
				IListener __this = global::Java.Lang.Object.GetObject<IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnAudioSampleUpdate (p0);
			}
#pragma warning restore 0169
			/// <summary>
			/// Per-invoker method ID, looked up against this instance's class_ref.
			/// </summary>
			IntPtr id_onAudioSampleUpdate_D;
#pragma warning restore 0169

			/// <summary>
			/// Delegate for Java-to-managed calls of onCustomWordsAdded.
			/// </summary>
			static Delegate cb_onCustomWordsAdded;
#pragma warning disable 0169
			static Delegate GetOnCustomWordsAddedHandler ()
			{
				if (cb_onCustomWordsAdded == null)
					cb_onCustomWordsAdded = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnCustomWordsAdded);
				return cb_onCustomWordsAdded;
			}

			/// <summary>
			/// Forwards a Java call of onCustomWordsAdded to the managed listener.
			/// </summary>
			static void n_OnCustomWordsAdded (IntPtr jnienv, IntPtr native__this)
			{
				IListener __this = global::Java.Lang.Object.GetObject<IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnCustomWordsAdded ();
			}
#pragma warning restore 0169
			/// <summary>
			/// Per-invoker method ID for onCustomWordsAdded.
			/// </summary>
			IntPtr id_onCustomWordsAdded;
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/interface[@name='NVASpeechKit$Listener']/method[@name='onCustomWordsAdded' and count(parameter)=0]"
			public void OnCustomWordsAdded ()
			{
				// Looked up against the wrapped object's own class on first call.
				if (id_onCustomWordsAdded == IntPtr.Zero)
					id_onCustomWordsAdded = JNIEnv.GetMethodID (class_ref, "onCustomWordsAdded", "()V");
				// Only a virtual call: the wrapped object is a Java implementation with no managed
				// subclass in between, so there is no nonvirtual branch.
				JNIEnv.CallVoidMethod (Handle, id_onCustomWordsAdded);
			}

			/// <summary>
			/// Delegate for Java-to-managed calls of onCustomWordsDeleted.
			/// </summary>
			static Delegate cb_onCustomWordsDeleted;
#pragma warning disable 0169
			static Delegate GetOnCustomWordsDeletedHandler ()
			{
				if (cb_onCustomWordsDeleted == null)
					cb_onCustomWordsDeleted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnCustomWordsDeleted);
				return cb_onCustomWordsDeleted;
			}

			/// <summary>
			/// Forwards a Java call of onCustomWordsDeleted to the managed listener.
			/// </summary>
			static void n_OnCustomWordsDeleted (IntPtr jnienv, IntPtr native__this)
			{
				IListener __this = global::Java.Lang.Object.GetObject<IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnCustomWordsDeleted ();
			}
#pragma warning restore 0169
			/// <summary>
			/// Per-invoker method ID for onCustomWordsDeleted.
			/// </summary>
			IntPtr id_onCustomWordsDeleted;
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/interface[@name='NVASpeechKit$Listener']/method[@name='onCustomWordsDeleted' and count(parameter)=0]"
			public void OnCustomWordsDeleted ()
			{
				// Looked up on first call against class_ref.
				if (id_onCustomWordsDeleted == IntPtr.Zero)
					id_onCustomWordsDeleted = JNIEnv.GetMethodID (class_ref, "onCustomWordsDeleted", "()V");
				// Calls the Java listener's onCustomWordsDeleted.
				JNIEnv.CallVoidMethod (Handle, id_onCustomWordsDeleted);
			}

			/// <summary>
			/// Delegate for Java-to-managed calls of onError.
			/// </summary>
			static Delegate cb_onError;
#pragma warning disable 0169
			static Delegate GetOnErrorHandler ()
			{
				if (cb_onError == null)
					cb_onError = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnError);
				return cb_onError;
			}

			/// <summary>
			/// Forwards a Java call of onError to the managed listener.
			/// </summary>
			static void n_OnError (IntPtr jnienv, IntPtr native__this)
			{
				IListener __this = global::Java.Lang.Object.GetObject<IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnError ();
			}
#pragma warning restore 0169
			/// <summary>
			/// Per-invoker method ID for onError.
			/// </summary>
			IntPtr id_onError;
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/interface[@name='NVASpeechKit$Listener']/method[@name='onError' and count(parameter)=0]"
			public void OnError ()
			{
				// Looked up on first call.
				if (id_onError == IntPtr.Zero)
					id_onError = JNIEnv.GetMethodID (class_ref, "onError", "()V");
				// Calls the Java listener's onError with no arguments.
				JNIEnv.CallVoidMethod (Handle, id_onError);
			}

			/// <summary>
			/// Delegate for Java-to-managed calls of onResults.
			/// </summary>
			static Delegate cb_onResults;
#pragma warning disable 0169
			static Delegate GetOnResultsHandler ()
			{
				if (cb_onResults == null)
					cb_onResults = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnResults);
				return cb_onResults;
			}

			/// <summary>
			/// Forwards a Java call of onResults to the managed listener.
			/// </summary>
			static void n_OnResults (IntPtr jnienv, IntPtr native__this)
			{
				IListener __this = global::Java.Lang.Object.GetObject<IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnResults ();
			}
#pragma warning restore 0169
			/// <summary>
			/// Per-invoker method ID for onResults.
			/// </summary>
			IntPtr id_onResults;
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/interface[@name='NVASpeechKit$Listener']/method[@name='onResults' and count(parameter)=0]"
			public void OnResults ()
			{
				// Looked up on first call.
				if (id_onResults == IntPtr.Zero)
					id_onResults = JNIEnv.GetMethodID (class_ref, "onResults", "()V");
				// Calls the Java listener's onResults.
				JNIEnv.CallVoidMethod (Handle, id_onResults);
			}

			/// <summary>
			/// Delegate for Java-to-managed calls of onStateChange.
			/// </summary>
			static Delegate cb_onStateChange_Lcom_synoren_android_NVASpeechKit_State_;
#pragma warning disable 0169
			static Delegate GetOnStateChange_Lcom_synoren_android_NVASpeechKit_State_Handler ()
			{
				if (cb_onStateChange_Lcom_synoren_android_NVASpeechKit_State_ == null)
					cb_onStateChange_Lcom_synoren_android_NVASpeechKit_State_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnStateChange_Lcom_synoren_android_NVASpeechKit_State_);
				return cb_onStateChange_Lcom_synoren_android_NVASpeechKit_State_;
			}

			/// <summary>
			/// Wraps the State argument and passes it to the managed listener.
			/// </summary>
			static void n_OnStateChange_Lcom_synoren_android_NVASpeechKit_State_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				IListener __this = global::Java.Lang.Object.GetObject<IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// DoNotTransfer: the State reference still belongs to the Java caller's frame.
				NVASpeechKit.State p0 = global::Java.Lang.Object.GetObject<NVASpeechKit.State> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnStateChange (p0);
			}
#pragma warning restore 0169
			/// <summary>
			/// Per-invoker method ID for onStateChange.
			/// </summary>
			IntPtr id_onStateChange_Lcom_synoren_android_NVASpeechKit_State_;
#pragma warning restore 0169


			/// <summary>
			/// Calls onAudioLevelUpdate on the wrapped Java listener.
			/// </summary>
			[Register ("onAudioLevelUpdate", "(D)V", "")]
			public unsafe void OnAudioLevelUpdate (double p0)
			{
				// Looked up on first call against this instance's class.
				if (id_onAudioLevelUpdate_D == IntPtr.Zero)
					id_onAudioLevelUpdate_D = JNIEnv.GetMethodID (class_ref, "onAudioLevelUpdate", "(D)V");
				try {
					// A single stack JValue carries the double.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					JNIEnv.CallVoidMethod  (Handle, id_onAudioLevelUpdate_D, __args);
				} finally {
				}
			}

			/// <summary>
			/// Calls onAudioSampleUpdate on the wrapped Java listener.
			/// </summary>
			[Register ("onAudioSampleUpdate", "(D)V", "")]
			public unsafe void OnAudioSampleUpdate (double p0)
			{
				// Looked up on first call.
				if (id_onAudioSampleUpdate_D == IntPtr.Zero)
					id_onAudioSampleUpdate_D = JNIEnv.GetMethodID (class_ref, "onAudioSampleUpdate", "(D)V");
				try {
					// Same one-double argument layout as OnAudioLevelUpdate.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					JNIEnv.CallVoidMethod  (Handle, id_onAudioSampleUpdate_D, __args);
				} finally {
				}
			}

			/// <summary>
			/// Calls onStateChange on the wrapped Java listener with a State object.
			/// </summary>
			[Register ("onStateChange", "(Lcom/synoren/android/NVASpeechKit$State;)V", "")]
			public unsafe void OnStateChange (global::SynoRen.Android.NVASpeechKit.State p0)
			{
				// Looked up on first call.
				if (id_onStateChange_Lcom_synoren_android_NVASpeechKit_State_ == IntPtr.Zero)
					id_onStateChange_Lcom_synoren_android_NVASpeechKit_State_ = JNIEnv.GetMethodID (class_ref, "onStateChange", "(Lcom/synoren/android/NVASpeechKit$State;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// JValue built from the State passes its Java handle as the object argument.
					__args [0] = new JValue (p0);
					JNIEnv.CallVoidMethod  (Handle, id_onStateChange_Lcom_synoren_android_NVASpeechKit_State_, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Carries the double that Java passed to onAudioLevelUpdate, unchanged, as P0.
		/// </summary>
		public class AudioLevelUpdateEventArgs : global::System.EventArgs {
			public AudioLevelUpdateEventArgs (double p0)
			{
				this.p0 = p0;
			}
			double p0;
			public double P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Carries the double that Java passed to onAudioSampleUpdate, unchanged, as P0.
		/// </summary>
		public class AudioSampleUpdateEventArgs : global::System.EventArgs {
			public AudioSampleUpdateEventArgs (double p0)
			{
				this.p0 = p0;
			}
			double p0;
			public double P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Has its own Java peer class implementing the listener interface, so it can be handed to
		/// setSpeechKitListener and called from Java.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/synoren/android/NVASpeechKit_ListenerImplementor")]
		internal sealed class IListenerImplementor : global::Java.Lang.Object, IListener {
			/// <summary>
			/// Passed as sender to every handler; __CreateIListenerImplementor sets it to the
			/// owning NVASpeechKit.
			/// </summary>
			object sender;

			/// <summary>
			/// Allocates the Java peer by class name, then binds the handle before the constructor
			/// runs, as AudioLevelTracker does.
			/// </summary>
			public IListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/synoren/android/NVASpeechKit_ListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			#pragma warning disable 0649
			/// <summary>
			/// One handler field per listener method, seven in all; the event accessors combine
			/// delegates into them with += and -=.
			/// </summary>
			public EventHandler<SynoRen.Android.NVASpeechKit.AudioLevelUpdateEventArgs> OnAudioLevelUpdateHandler;
			public EventHandler<SynoRen.Android.NVASpeechKit.AudioSampleUpdateEventArgs> OnAudioSampleUpdateHandler;
			public EventHandler OnCustomWordsAddedHandler;
			public EventHandler OnCustomWordsDeletedHandler;
			public EventHandler OnErrorHandler;
			public EventHandler OnResultsHandler;
			public EventHandler<SynoRen.Android.NVASpeechKit.StateChangeEventArgs> OnStateChangeHandler;
			#pragma warning restore 0649

			/// <summary>
			/// Raises the audio level event with the value wrapped in AudioLevelUpdateEventArgs.
			/// </summary>
			public void OnAudioLevelUpdate (double p0)
			{
				// Copying into a local before the null test means a handler removed on another
				// thread between test and call cannot cause a NullReferenceException.
				var __h = OnAudioLevelUpdateHandler;
				if (__h != null)
					__h (sender, new SynoRen.Android.NVASpeechKit.AudioLevelUpdateEventArgs (p0));
			}

			/// <summary>
			/// Raises the audio sample event with the value wrapped in AudioSampleUpdateEventArgs.
			/// </summary>
			public void OnAudioSampleUpdate (double p0)
			{
				var __h = OnAudioSampleUpdateHandler;
				if (__h != null)
					__h (sender, new SynoRen.Android.NVASpeechKit.AudioSampleUpdateEventArgs (p0));
			}

			/// <summary>
			/// Raises CustomWordsAdded with a new empty EventArgs on each call.
			/// </summary>
			public void OnCustomWordsAdded ()
			{
				var __h = OnCustomWordsAddedHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// Raises CustomWordsDeleted with a new empty EventArgs.
			/// </summary>
			public void OnCustomWordsDeleted ()
			{
				var __h = OnCustomWordsDeletedHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// Raises Error with a new empty EventArgs.
			/// </summary>
			public void OnError ()
			{
				var __h = OnErrorHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// Raises Results with a new empty EventArgs; the results themselves are read
			/// separately through GetResults.
			/// </summary>
			public void OnResults ()
			{
				var __h = OnResultsHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// Raises StateChange with the new State wrapped in StateChangeEventArgs.
			/// </summary>
			public void OnStateChange (SynoRen.Android.NVASpeechKit.State p0)
			{
				var __h = OnStateChangeHandler;
				if (__h != null)
					__h (sender, new SynoRen.Android.NVASpeechKit.StateChangeEventArgs (p0));
			}

			/// <summary>
			/// True only when all seven handler fields are null; the remove accessors pass it to
			/// RemoveEventHandler to decide whether to detach the listener.
			/// </summary>
			internal static bool __IsEmpty (IListenerImplementor value)
			{
				return value.OnAudioLevelUpdateHandler == null && value.OnAudioSampleUpdateHandler == null && value.OnCustomWordsAddedHandler == null && value.OnCustomWordsDeletedHandler == null && value.OnErrorHandler == null && value.OnResultsHandler == null && value.OnStateChangeHandler == null;
			}
		}

		/// <summary>
		/// Weak reference to the one implementor shared by all seven events; being weak, this field
		/// alone does not keep the implementor alive.
		/// </summary>
		WeakReference weak_implementor_SetSpeechKitListener;

		/// <summary>
		/// Combines into the same shared implementor as the other six events.
		/// </summary>
		public event EventHandler<SynoRen.Android.NVASpeechKit.AudioLevelUpdateEventArgs> AudioLevelUpdate {
			add {
				// AddEventHandler reuses the live implementor or creates one with
				// __CreateIListenerImplementor and registers it through SetSpeechKitListener, then
				// runs the last lambda to add value.
				global::Java.Interop.EventHelper.AddEventHandler<SynoRen.Android.NVASpeechKit.IListener, SynoRen.Android.NVASpeechKit.IListenerImplementor>(
						ref weak_implementor_SetSpeechKitListener,
						__CreateIListenerImplementor,
						SetSpeechKitListener,
						__h => __h.OnAudioLevelUpdateHandler += value);
			}
			// Removing the last handler of any event detaches the listener. Example: subscribe
			// Error and Results, then remove Error; Results still has a handler, so the listener
			// stays. Remove Results too, and __IsEmpty turns true, so SetSpeechKitListener(null)
			// runs.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<SynoRen.Android.NVASpeechKit.IListener, SynoRen.Android.NVASpeechKit.IListenerImplementor>(
						ref weak_implementor_SetSpeechKitListener,
						SynoRen.Android.NVASpeechKit.IListenerImplementor.__IsEmpty,
						__v => SetSpeechKitListener (null),
						__h => __h.OnAudioLevelUpdateHandler -= value);
			}
		}

		/// <summary>
		/// Shares the implementor with the other events and adds to its sample handler.
		/// </summary>
		public event EventHandler<SynoRen.Android.NVASpeechKit.AudioSampleUpdateEventArgs> AudioSampleUpdate {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<SynoRen.Android.NVASpeechKit.IListener, SynoRen.Android.NVASpeechKit.IListenerImplementor>(
						ref weak_implementor_SetSpeechKitListener,
						__CreateIListenerImplementor,
						SetSpeechKitListener,
						__h => __h.OnAudioSampleUpdateHandler += value);
			}
			// Subtracts value and detaches the listener once __IsEmpty holds.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<SynoRen.Android.NVASpeechKit.IListener, SynoRen.Android.NVASpeechKit.IListenerImplementor>(
						ref weak_implementor_SetSpeechKitListener,
						SynoRen.Android.NVASpeechKit.IListenerImplementor.__IsEmpty,
						__v => SetSpeechKitListener (null),
						__h => __h.OnAudioSampleUpdateHandler -= value);
			}
		}

		/// <summary>
		/// Adds to the implementor's OnCustomWordsAddedHandler, registering the listener on the
		/// first subscription of any event.
		/// </summary>
		public event EventHandler CustomWordsAdded {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<SynoRen.Android.NVASpeechKit.IListener, SynoRen.Android.NVASpeechKit.IListenerImplementor>(
						ref weak_implementor_SetSpeechKitListener,
						__CreateIListenerImplementor,
						SetSpeechKitListener,
						__h => __h.OnCustomWordsAddedHandler += value);
			}
			// Subtracts value; the listener stays attached while any other handler remains.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<SynoRen.Android.NVASpeechKit.IListener, SynoRen.Android.NVASpeechKit.IListenerImplementor>(
						ref weak_implementor_SetSpeechKitListener,
						SynoRen.Android.NVASpeechKit.IListenerImplementor.__IsEmpty,
						__v => SetSpeechKitListener (null),
						__h => __h.OnCustomWordsAddedHandler -= value);
			}
		}

		/// <summary>
		/// Adds to OnCustomWordsDeletedHandler through the shared implementor.
		/// </summary>
		public event EventHandler CustomWordsDeleted {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<SynoRen.Android.NVASpeechKit.IListener, SynoRen.Android.NVASpeechKit.IListenerImplementor>(
						ref weak_implementor_SetSpeechKitListener,
						__CreateIListenerImplementor,
						SetSpeechKitListener,
						__h => __h.OnCustomWordsDeletedHandler += value);
			}
			// Subtracts value and detaches the listener when nothing is left.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<SynoRen.Android.NVASpeechKit.IListener, SynoRen.Android.NVASpeechKit.IListenerImplementor>(
						ref weak_implementor_SetSpeechKitListener,
						SynoRen.Android.NVASpeechKit.IListenerImplementor.__IsEmpty,
						__v => SetSpeechKitListener (null),
						__h => __h.OnCustomWordsDeletedHandler -= value);
			}
		}

		/// <summary>
		/// Raised from the listener's onError; unrelated to the State.Error constant.
		/// </summary>
		public event EventHandler Error {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<SynoRen.Android.NVASpeechKit.IListener, SynoRen.Android.NVASpeechKit.IListenerImplementor>(
						ref weak_implementor_SetSpeechKitListener,
						__CreateIListenerImplementor,
						SetSpeechKitListener,
						__h => __h.OnErrorHandler += value);
			}
			// Subtracts value and detaches the listener once all handlers are gone.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<SynoRen.Android.NVASpeechKit.IListener, SynoRen.Android.NVASpeechKit.IListenerImplementor>(
						ref weak_implementor_SetSpeechKitListener,
						SynoRen.Android.NVASpeechKit.IListenerImplementor.__IsEmpty,
						__v => SetSpeechKitListener (null),
						__h => __h.OnErrorHandler -= value);
			}
		}

		/// <summary>
		/// Raised from the listener's onResults, which carries no data.
		/// </summary>
		public event EventHandler Results {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<SynoRen.Android.NVASpeechKit.IListener, SynoRen.Android.NVASpeechKit.IListenerImplementor>(
						ref weak_implementor_SetSpeechKitListener,
						__CreateIListenerImplementor,
						SetSpeechKitListener,
						__h => __h.OnResultsHandler += value);
			}
			// Subtracts value and detaches the listener once all handlers are gone.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<SynoRen.Android.NVASpeechKit.IListener, SynoRen.Android.NVASpeechKit.IListenerImplementor>(
						ref weak_implementor_SetSpeechKitListener,
						SynoRen.Android.NVASpeechKit.IListenerImplementor.__IsEmpty,
						__v => SetSpeechKitListener (null),
						__h => __h.OnResultsHandler -= value);
			}
		}

		/// <summary>
		/// Raised from onStateChange, with the new State in the event arguments.
		/// </summary>
		public event EventHandler<SynoRen.Android.NVASpeechKit.StateChangeEventArgs> StateChange {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<SynoRen.Android.NVASpeechKit.IListener, SynoRen.Android.NVASpeechKit.IListenerImplementor>(
						ref weak_implementor_SetSpeechKitListener,
						__CreateIListenerImplementor,
						SetSpeechKitListener,
						__h => __h.OnStateChangeHandler += value);
			}
			// Subtracts value and detaches the listener when __IsEmpty reports no handlers.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<SynoRen.Android.NVASpeechKit.IListener, SynoRen.Android.NVASpeechKit.IListenerImplementor>(
						ref weak_implementor_SetSpeechKitListener,
						SynoRen.Android.NVASpeechKit.IListenerImplementor.__IsEmpty,
						__v => SetSpeechKitListener (null),
						__h => __h.OnStateChangeHandler -= value);
			}
		}

		/// <summary>
		/// Factory handed to every add accessor; it makes this NVASpeechKit the sender of each
		/// raised event.
		/// </summary>
		IListenerImplementor __CreateIListenerImplementor ()
		{
			return new IListenerImplementor (this);
		}

		/// <summary>
		/// Carries the State that Java passed to onStateChange.
		/// </summary>
		public class StateChangeEventArgs : global::System.EventArgs {
			public StateChangeEventArgs (SynoRen.Android.NVASpeechKit.State p0)
			{
				this.p0 = p0;
			}
			SynoRen.Android.NVASpeechKit.State p0;
			public SynoRen.Android.NVASpeechKit.State P0 {
				get { return p0; }
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.synoren.android']/class[@name='NVASpeechKit$Result']"
		[global::Android.Runtime.Register ("com/synoren/android/NVASpeechKit$Result", DoNotGenerateAcw=true)]
		public class Result : global::Java.Lang.Object {

			/// <summary>
			/// Hides the outer class handle so Result resolves its own Java class.
			/// </summary>
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// Method lookups for Result go through this reference.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/synoren/android/NVASpeechKit$Result", ref java_class_handle);
				}
			}

			/// <summary>
			/// Points dispatch at NVASpeechKit$Result.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Marks Result as the Java-backed type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (NVASpeechKit.Result); }
			}

			/// <summary>
			/// Used by the runtime when Java hands back a Result object, as GetResults does for
			/// each array element.
			/// </summary>
			protected Result (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			static IntPtr id_ctor_Lcom_synoren_android_NVASpeechKit_Ljava_lang_String_D;

			/// <summary>
			/// Delegate for Java-to-managed calls of getResultScore.
			/// </summary>
			static Delegate cb_getResultScore;
#pragma warning disable 0169
			static Delegate GetGetResultScoreHandler ()
			{
				if (cb_getResultScore == null)
					cb_getResultScore = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetResultScore);
				return cb_getResultScore;
			}

			/// <summary>
			/// Returns the managed property value to Java as an int.
			/// </summary>
			static int n_GetResultScore (IntPtr jnienv, IntPtr native__this)
			{
				NVASpeechKit.Result __this = global::Java.Lang.Object.GetObject<NVASpeechKit.Result> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ResultScore;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of getResultScore with descriptor ()I.
			/// </summary>
			static IntPtr id_getResultScore;
			/// <summary>
			/// Each read calls Java again; the score is not cached on the managed side.
			/// </summary>
			public virtual int ResultScore {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='NVASpeechKit$Result']/method[@name='getResultScore' and count(parameter)=0]"
				[Register ("getResultScore", "()I", "GetGetResultScoreHandler")]
				get {
					// Looked up on first read.
					if (id_getResultScore == IntPtr.Zero)
						id_getResultScore = JNIEnv.GetMethodID (class_ref, "getResultScore", "()I");
					try {

						// CallIntMethod returns the Java int directly, with no conversion.
						if (GetType () == ThresholdType)
							return  JNIEnv.CallIntMethod (Handle, id_getResultScore);
						else
							return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getResultScore", "()I"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Delegate for Java-to-managed calls of getResultString.
			/// </summary>
			static Delegate cb_getResultString;
#pragma warning disable 0169
			static Delegate GetGetResultStringHandler ()
			{
				if (cb_getResultString == null)
					cb_getResultString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResultString);
				return cb_getResultString;
			}

			/// <summary>
			/// Converts the managed property value to a Java string for the caller.
			/// </summary>
			static IntPtr n_GetResultString (IntPtr jnienv, IntPtr native__this)
			{
				NVASpeechKit.Result __this = global::Java.Lang.Object.GetObject<NVASpeechKit.Result> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// NewString gives Java a new local string reference as the result.
				return JNIEnv.NewString (__this.ResultString);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of getResultString, returning java.lang.String.
			/// </summary>
			static IntPtr id_getResultString;
			/// <summary>
			/// Each read copies the Java string into a new managed string.
			/// </summary>
			public virtual unsafe string ResultString {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='NVASpeechKit$Result']/method[@name='getResultString' and count(parameter)=0]"
				[Register ("getResultString", "()Ljava/lang/String;", "GetGetResultStringHandler")]
				get {
					// Looked up on first read.
					if (id_getResultString == IntPtr.Zero)
						id_getResultString = JNIEnv.GetMethodID (class_ref, "getResultString", "()Ljava/lang/String;");
					try {

						// GetString copies the characters and, through TransferLocalRef, releases
						// the local reference to the Java string.
						if (GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getResultString), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getResultString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

		}


		// Metadata.xml XPath class reference: path="/api/package[@name='com.synoren.android']/class[@name='NVASpeechKit$State']"
		[global::Android.Runtime.Register ("com/synoren/android/NVASpeechKit$State", DoNotGenerateAcw=true)]
		public sealed class State : global::Java.Lang.Enum {


			/// <summary>
			/// Field ID of the static constant ERROR, exposed as Error.
			/// </summary>
			static IntPtr ERROR_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.synoren.android']/class[@name='NVASpeechKit$State']/field[@name='ERROR' and @type='com.synoren.android.NVASpeechKit.State']"
			[Register ("ERROR")]
			public static global::SynoRen.Android.NVASpeechKit.State Error {
				// Fetches and wraps the static field on every read; only the ID is cached.
				get {
					if (ERROR_jfieldId == IntPtr.Zero)
						ERROR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR", "Lcom/synoren/android/NVASpeechKit$State;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_jfieldId);
					return global::Java.Lang.Object.GetObject<NVASpeechKit.State> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of the static constant PROCESSING.
			/// </summary>
			static IntPtr PROCESSING_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.synoren.android']/class[@name='NVASpeechKit$State']/field[@name='PROCESSING' and @type='com.synoren.android.NVASpeechKit.State']"
			[Register ("PROCESSING")]
			public static global::SynoRen.Android.NVASpeechKit.State Processing {
				// Same fetch-and-wrap pattern as Error.
				get {
					if (PROCESSING_jfieldId == IntPtr.Zero)
						PROCESSING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROCESSING", "Lcom/synoren/android/NVASpeechKit$State;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROCESSING_jfieldId);
					return global::Java.Lang.Object.GetObject<NVASpeechKit.State> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of the static constant READY.
			/// </summary>
			static IntPtr READY_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.synoren.android']/class[@name='NVASpeechKit$State']/field[@name='READY' and @type='com.synoren.android.NVASpeechKit.State']"
			[Register ("READY")]
			public static global::SynoRen.Android.NVASpeechKit.State Ready {
				// Same fetch-and-wrap pattern.
				get {
					if (READY_jfieldId == IntPtr.Zero)
						READY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "READY", "Lcom/synoren/android/NVASpeechKit$State;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, READY_jfieldId);
					return global::Java.Lang.Object.GetObject<NVASpeechKit.State> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of the static constant RECORDING.
			/// </summary>
			static IntPtr RECORDING_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.synoren.android']/class[@name='NVASpeechKit$State']/field[@name='RECORDING' and @type='com.synoren.android.NVASpeechKit.State']"
			[Register ("RECORDING")]
			public static global::SynoRen.Android.NVASpeechKit.State Recording {
				// Same fetch-and-wrap pattern.
				get {
					if (RECORDING_jfieldId == IntPtr.Zero)
						RECORDING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RECORDING", "Lcom/synoren/android/NVASpeechKit$State;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RECORDING_jfieldId);
					return global::Java.Lang.Object.GetObject<NVASpeechKit.State> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of the static constant VOCALIZING.
			/// </summary>
			static IntPtr VOCALIZING_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.synoren.android']/class[@name='NVASpeechKit$State']/field[@name='VOCALIZING' and @type='com.synoren.android.NVASpeechKit.State']"
			[Register ("VOCALIZING")]
			public static global::SynoRen.Android.NVASpeechKit.State Vocalizing {
				// Same fetch-and-wrap pattern.
				get {
					if (VOCALIZING_jfieldId == IntPtr.Zero)
						VOCALIZING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VOCALIZING", "Lcom/synoren/android/NVASpeechKit$State;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VOCALIZING_jfieldId);
					return global::Java.Lang.Object.GetObject<NVASpeechKit.State> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Hides the inherited class handle so State resolves its own Java class.
			/// </summary>
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// Static field and method lookups in State use this reference.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/synoren/android/NVASpeechKit$State", ref java_class_handle);
				}
			}

			/// <summary>
			/// Points dispatch at NVASpeechKit$State.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Marks State as the Java-backed type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (NVASpeechKit.State); }
			}

			/// <summary>
			/// Internal, so code outside this assembly gets State values only from Java, through
			/// the static properties, GetState or StateChange.
			/// </summary>
			internal State (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			/// <summary>
			/// Method ID of the enum's static values().
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.synoren.android']/class[@name='NVASpeechKit$State']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/synoren/android/NVASpeechKit$State;", "")]
			public static unsafe global::SynoRen.Android.NVASpeechKit.State[] Values ()
			{
				// A static method ID, since values() belongs to the class.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/synoren/android/NVASpeechKit$State;");
				try {
					// Returns the five constants declared above as a managed array, in the order
					// Java's values() lists them.
					return (NVASpeechKit.State[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (NVASpeechKit.State));
				} finally {
				}
			}

		}


		/// <summary>
		/// Replaces the Java object's listener; the event accessors call this with the shared
		/// implementor, or with null to detach it.
		/// </summary>
		[Register ("setSpeechKitListener", "(Lcom/synoren/android/NVASpeechKit$Listener;)V", "GetSetSpeechKitListener_Lcom_synoren_android_NVASpeechKit_Listener_Handler")]
		public virtual unsafe void SetSpeechKitListener (global::SynoRen.Android.NVASpeechKit.IListener p0)
		{
			// Method ID looked up on first call.
			if (id_setSpeechKitListener_Lcom_synoren_android_NVASpeechKit_Listener_ == IntPtr.Zero)
				id_setSpeechKitListener_Lcom_synoren_android_NVASpeechKit_Listener_ = JNIEnv.GetMethodID (class_ref, "setSpeechKitListener", "(Lcom/synoren/android/NVASpeechKit$Listener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// JValue built from the listener passes its Java handle, so a managed listener
				// must have a Java peer, as IListenerImplementor does.
				__args [0] = new JValue (p0);
				// Same virtual/nonvirtual split as the other wrappers.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setSpeechKitListener_Lcom_synoren_android_NVASpeechKit_Listener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSpeechKitListener", "(Lcom/synoren/android/NVASpeechKit$Listener;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Passes one string to Java's startRecording and returns its boolean.
		/// </summary>
		[Register ("startRecording", "(Ljava/lang/String;)Z", "GetStartRecording_Ljava_lang_String_Handler")]
		public virtual unsafe bool StartRecording (string p0)
		{
			// Looked up on first call.
			if (id_startRecording_Ljava_lang_String_ == IntPtr.Zero)
				id_startRecording_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "startRecording", "(Ljava/lang/String;)Z");
			// NewString creates a Java string holding a copy of p0 as a local reference owned by
			// this method.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_startRecording_Ljava_lang_String_, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startRecording", "(Ljava/lang/String;)Z"), __args);
			} finally {
				// Released in finally once the call is over, whether it returned or threw; this
				// removes only this method's local reference, not any reference Java keeps to the
				// string.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Passes two strings to Java's textToSpeech and returns its boolean.
		/// </summary>
		[Register ("textToSpeech", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetTextToSpeech_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe bool TextToSpeech (string p0, string p1)
		{
			// Looked up on first call.
			if (id_textToSpeech_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_textToSpeech_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "textToSpeech", "(Ljava/lang/String;Ljava/lang/String;)Z");
			// Both Java strings are created before the try block, so the finally block can release
			// both.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Two stack JValues, in the parameter order of the descriptor.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_textToSpeech_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "textToSpeech", "(Ljava/lang/String;Ljava/lang/String;)Z"), __args);
			} finally {
				// Each string gets its own release; both run even if the call throws.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Sends an operation constant and a list of words to Java's updateCustomWords.
		/// </summary>
		[Register ("updateCustomWords", "(Lcom/synoren/android/NVASpeechKit$CustomWordsOp;[Ljava/lang/String;)V", "GetUpdateCustomWords_Lcom_synoren_android_NVASpeechKit_CustomWordsOp_arrayLjava_lang_String_Handler")]
		public virtual unsafe void UpdateCustomWords (global::SynoRen.Android.NVASpeechKit.CustomWordsOp p0, string[] p1)
		{
			// Looked up on first call.
			if (id_updateCustomWords_Lcom_synoren_android_NVASpeechKit_CustomWordsOp_arrayLjava_lang_String_ == IntPtr.Zero)
				id_updateCustomWords_Lcom_synoren_android_NVASpeechKit_CustomWordsOp_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "updateCustomWords", "(Lcom/synoren/android/NVASpeechKit$CustomWordsOp;[Ljava/lang/String;)V");
			// NewArray copies p1 into a new Java String array. Nothing is copied back afterwards,
			// so changes the Java method makes to the array's elements do not reach p1.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				// JValue built from the CustomWordsOp passes the Java enum constant's handle.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_updateCustomWords_Lcom_synoren_android_NVASpeechKit_CustomWordsOp_arrayLjava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateCustomWords", "(Lcom/synoren/android/NVASpeechKit$CustomWordsOp;[Ljava/lang/String;)V"), __args);
			} finally {
				// Releases the local array reference after the call, whether it returned or threw.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
	}
}
