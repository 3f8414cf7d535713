/*
 * Binds the abstract Java ad player com/ooyala/android/player/AdMoviePlayer, so managed code can
 * subclass it or call into Java instances of it. Calls from managed code go through cached JNI
 * method IDs. Calls from Java into a managed subclass arrive through static n_ methods, reached by
 * the handler names in the Register attributes; these look up the managed peer and call its
 * members. Ad and ProcessClickThrough are abstract here, and AdMoviePlayerInvoker gives them
 * bodies that call Java when a Java object is wrapped without a managed subclass. Init passes an
 * OoyalaPlayer, an AdSpot and a StateNotifier to the Java object in one call.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android.Player
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ooyala.android.player']/class[@name='AdMoviePlayer']"
	[global::Android.Runtime.Register ("com/ooyala/android/player/AdMoviePlayer", DoNotGenerateAcw=true)]
	public abstract partial class AdMoviePlayer : global::Com.Ooyala.Android.Player.MoviePlayer, global::Com.Ooyala.Android.IAdsLearnMoreInterface {
		/// <summary>
		/// Cached global class reference; AdMoviePlayerInvoker uses it too, through the inherited
		/// class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/ooyala/android/player/AdMoviePlayer", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AdMoviePlayer); }
		}

		/// <summary>
		/// Cached ID of the no-argument Java constructor, looked up on first use.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ooyala.android.player']/class[@name='AdMoviePlayer']/constructor[@name='AdMoviePlayer' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public AdMoviePlayer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when a Java instance was attached to this peer before the
			// constructor body runs; then no new object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A subclass gets a Java object of its own wrapper class, so Java virtual calls
				// reach managed overrides. SetHandle links the peer between allocation and
				// FinishCreateInstance, so callbacks made during the Java constructor can find it.
				if (GetType () != typeof (AdMoviePlayer)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Wraps an existing Java object; AdMoviePlayerInvoker calls this to adopt Java instances.
		/// </summary>
		protected AdMoviePlayer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Abstract here. A managed subclass implements it, and Java reaches that implementation
		/// through n_GetAd.
		/// </summary>
		public abstract unsafe global::Com.Ooyala.Android.Item.AdSpot Ad {
			[Register ("getAd", "()Lcom/ooyala/android/item/AdSpot;", "GetGetAdHandler")]
			get;
		}

		static Delegate cb_getAd;
		#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate for n_GetAd once and caches it in cb_getAd. The runtime finds this
		/// method by the name given in Ad's Register attribute.
		/// </summary>
		static Delegate GetGetAdHandler ()
		{
			if (cb_getAd == null)
				cb_getAd = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAd);
			return cb_getAd;
		}

		/// <summary>
		/// Java-to-managed getAd. The peer lookup leaves the reference with Java (DoNotTransfer),
		/// the abstract Ad resolves to the subclass's implementation, and the result goes back as a
		/// new local reference.
		/// </summary>
		static IntPtr n_GetAd (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.Player.AdMoviePlayer __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Player.AdMoviePlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Ad);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Reads the player's StateNotifier from the Java object through a method ID cached on
		/// first use.
		/// </summary>
		public virtual unsafe global::Com.Ooyala.Android.StateNotifier Notifier {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.player']/class[@name='AdMoviePlayer']/method[@name='getNotifier' and count(parameter)=0]"
			[Register ("getNotifier", "()Lcom/ooyala/android/StateNotifier;", "GetGetNotifierHandler")]
			get {
				if (id_getNotifier == IntPtr.Zero)
					id_getNotifier = JNIEnv.GetMethodID (class_ref, "getNotifier", "()Lcom/ooyala/android/StateNotifier;");
				try {

					// If a managed subclass overrode Notifier and called base, a virtual call
					// would loop back through n_GetNotifier. Subclasses therefore get a
					// non-virtual call on ThresholdClass, while the exact type uses the plain
					// virtual call.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.StateNotifier> (JNIEnv.CallObjectMethod (Handle, id_getNotifier), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.StateNotifier> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNotifier", "()Lcom/ooyala/android/StateNotifier;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		static Delegate cb_getNotifier;
		#pragma warning disable 0169
		static Delegate GetGetNotifierHandler ()
		{
			if (cb_getNotifier == null)
				cb_getNotifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNotifier);
			return cb_getNotifier;
		}

		/// <summary>
		/// Java-to-managed getNotifier, mirroring n_GetAd.
		/// </summary>
		static IntPtr n_GetNotifier (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.Player.AdMoviePlayer __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Player.AdMoviePlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Notifier);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Method ID and callback delegate for init; each is created on first use.
		/// </summary>
		static IntPtr id_init_Lcom_ooyala_android_OoyalaPlayer_Lcom_ooyala_android_item_AdSpot_Lcom_ooyala_android_StateNotifier_;
		static Delegate cb_init_Lcom_ooyala_android_OoyalaPlayer_Lcom_ooyala_android_item_AdSpot_Lcom_ooyala_android_StateNotifier_;
		#pragma warning disable 0169
		static Delegate GetInit_Lcom_ooyala_android_OoyalaPlayer_Lcom_ooyala_android_item_AdSpot_Lcom_ooyala_android_StateNotifier_Handler ()
		{
			if (cb_init_Lcom_ooyala_android_OoyalaPlayer_Lcom_ooyala_android_item_AdSpot_Lcom_ooyala_android_StateNotifier_ == null)
				cb_init_Lcom_ooyala_android_OoyalaPlayer_Lcom_ooyala_android_item_AdSpot_Lcom_ooyala_android_StateNotifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Init_Lcom_ooyala_android_OoyalaPlayer_Lcom_ooyala_android_item_AdSpot_Lcom_ooyala_android_StateNotifier_);
			return cb_init_Lcom_ooyala_android_OoyalaPlayer_Lcom_ooyala_android_item_AdSpot_Lcom_ooyala_android_StateNotifier_;
		}

		/// <summary>
		/// Wraps the receiver and all three arguments without taking their references, then calls
		/// the managed Init so that a subclass override sees the call.
		/// </summary>
		static void n_Init_Lcom_ooyala_android_OoyalaPlayer_Lcom_ooyala_android_item_AdSpot_Lcom_ooyala_android_StateNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Ooyala.Android.Player.AdMoviePlayer __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Player.AdMoviePlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ooyala.Android.OoyalaPlayer p0 = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.OoyalaPlayer> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Ooyala.Android.Item.AdSpot p1 = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Item.AdSpot> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Ooyala.Android.StateNotifier p2 = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.StateNotifier> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Init (p0, p1, p2);
		}
		#pragma warning restore 0169

		static IntPtr id_ping_Ljava_net_URL_;
		/// <summary>
		/// Delegate cache for the updateLearnMoreButton callback; its int argument arrives as a
		/// plain int and needs no unwrapping.
		/// </summary>
		static Delegate cb_updateLearnMoreButton_Landroid_widget_FrameLayout_I;
		#pragma warning disable 0169
		static Delegate GetUpdateLearnMoreButton_Landroid_widget_FrameLayout_IHandler ()
		{
			if (cb_updateLearnMoreButton_Landroid_widget_FrameLayout_I == null)
				cb_updateLearnMoreButton_Landroid_widget_FrameLayout_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_UpdateLearnMoreButton_Landroid_widget_FrameLayout_I);
			return cb_updateLearnMoreButton_Landroid_widget_FrameLayout_I;
		}

		/// <summary>
		/// Java-to-managed updateLearnMoreButton; only the FrameLayout needs a peer lookup.
		/// </summary>
		static void n_UpdateLearnMoreButton_Landroid_widget_FrameLayout_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Ooyala.Android.Player.AdMoviePlayer __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Player.AdMoviePlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Widget.FrameLayout p0 = global::Java.Lang.Object.GetObject<global::Android.Widget.FrameLayout> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UpdateLearnMoreButton (p0, p1);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.player']/class[@name='AdMoviePlayer']/method[@name='processClickThrough' and count(parameter)=0]"
		[Register ("processClickThrough", "()V", "GetProcessClickThroughHandler")]
		public abstract unsafe void ProcessClickThrough ();

		static Delegate cb_processClickThrough;
		#pragma warning disable 0169
		static Delegate GetProcessClickThroughHandler ()
		{
			if (cb_processClickThrough == null)
				cb_processClickThrough = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ProcessClickThrough);
			return cb_processClickThrough;
		}

		/// <summary>
		/// Java-to-managed processClickThrough, sent to the subclass's implementation of the
		/// abstract method.
		/// </summary>
		static void n_ProcessClickThrough (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ooyala.Android.Player.AdMoviePlayer __this = global::Java.Lang.Object.GetObject<global::Com.Ooyala.Android.Player.AdMoviePlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ProcessClickThrough ();
		}
		#pragma warning restore 0169

		static IntPtr id_updateLearnMoreButton_Landroid_widget_FrameLayout_I;

		static IntPtr id_getNotifier;


		/// <summary>
		/// Passes the three objects to the Java init in their declared order; the JValue slots must
		/// match the signature's parameter order.
		/// </summary>
		[Register ("init", "(Lcom/ooyala/android/OoyalaPlayer;Lcom/ooyala/android/item/AdSpot;Lcom/ooyala/android/StateNotifier;)V", "GetInit_Lcom_ooyala_android_OoyalaPlayer_Lcom_ooyala_android_item_AdSpot_Lcom_ooyala_android_StateNotifier_Handler")]
		public virtual unsafe void Init (global::Com.Ooyala.Android.OoyalaPlayer p0, global::Com.Ooyala.Android.Item.AdSpot p1, global::Com.Ooyala.Android.StateNotifier p2)
		{
			if (id_init_Lcom_ooyala_android_OoyalaPlayer_Lcom_ooyala_android_item_AdSpot_Lcom_ooyala_android_StateNotifier_ == IntPtr.Zero)
				id_init_Lcom_ooyala_android_OoyalaPlayer_Lcom_ooyala_android_item_AdSpot_Lcom_ooyala_android_StateNotifier_ = JNIEnv.GetMethodID (class_ref, "init", "(Lcom/ooyala/android/OoyalaPlayer;Lcom/ooyala/android/item/AdSpot;Lcom/ooyala/android/StateNotifier;)V");
			try {
				// Stack-allocated arguments, valid only during the JNI call.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				// Same exact-type versus subclass dispatch as Notifier, so a subclass override
				// calling base does not recurse.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_init_Lcom_ooyala_android_OoyalaPlayer_Lcom_ooyala_android_item_AdSpot_Lcom_ooyala_android_StateNotifier_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "init", "(Lcom/ooyala/android/OoyalaPlayer;Lcom/ooyala/android/item/AdSpot;Lcom/ooyala/android/StateNotifier;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Forwards a FrameLayout and an int to the Java updateLearnMoreButton, using the same
		/// cached-ID and dispatch rules as Init.
		/// </summary>
		[Register ("updateLearnMoreButton", "(Landroid/widget/FrameLayout;I)V", "GetUpdateLearnMoreButton_Landroid_widget_FrameLayout_IHandler")]
		public virtual unsafe void UpdateLearnMoreButton (global::Android.Widget.FrameLayout p0, int p1)
		{
			if (id_updateLearnMoreButton_Landroid_widget_FrameLayout_I == IntPtr.Zero)
				id_updateLearnMoreButton_Landroid_widget_FrameLayout_I = JNIEnv.GetMethodID (class_ref, "updateLearnMoreButton", "(Landroid/widget/FrameLayout;I)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_updateLearnMoreButton_Landroid_widget_FrameLayout_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateLearnMoreButton", "(Landroid/widget/FrameLayout;I)V"), __args);
			} finally {
			}
		}
	}
}
