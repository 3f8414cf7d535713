/*
 * Turns onStateChange calls from Java into a managed EventHandler invocation, passing the
 * StateNotifier in StateChangeEventArgs along with the sender given at construction.
 */
using System;
using Android.Runtime;

namespace Com.Ooyala.Android {

	public class StateChangeEventArgs : global::System.EventArgs {

		public StateChangeEventArgs (global::Com.Ooyala.Android.StateNotifier p0)
		{
			this.p0 = p0;
		}

		global::Com.Ooyala.Android.StateNotifier p0;
		public global::Com.Ooyala.Android.StateNotifier P0 {
			get { return p0; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/ooyala/android/StateNotifierListenerImplementor")]
	internal sealed class IStateNotifierListenerImplementor : global::Java.Lang.Object, global::Com.Ooyala.Android.IStateNotifierListener {

		object sender;

		/// <summary>
		/// The Java peer is created in two steps around the base constructor: StartCreateInstance
		/// yields the handle that the base takes ownership of, and FinishCreateInstance runs the
		/// ()V constructor on it.
		/// </summary>
		public IStateNotifierListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/ooyala/android/StateNotifierListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler<StateChangeEventArgs> Handler;
#pragma warning restore 0649

		public void OnStateChange (global::Com.Ooyala.Android.StateNotifier p0)
		{
			// Copied to a local so that a handler removed between the null check and the call
			// cannot cause a null invocation.
			var __h = Handler;
			if (__h != null)
				__h (sender, new StateChangeEventArgs (p0));
		}

		internal static bool __IsEmpty (IStateNotifierListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
