/*
 * Exposes the Java MonitoringSocketFactory, a SocketImplFactory, to .NET code and lets managed
 * subclasses override createSocketImpl. Java calls into .NET through n_CreateSocketImpl, which
 * GetCreateSocketImplHandler supplies as a delegate. Managed calls go the other way through
 * CreateSocketImpl, which picks virtual or nonvirtual JNI dispatch by comparing the runtime type
 * with ThresholdType.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Net;

namespace Com.Ralnovan.Mint.Network.Socket
{
    [Register ("com/ralnovan/mint/network/socket/MonitoringSocketFactory", DoNotGenerateAcw = true)]
    public class MonitoringSocketFactory : Java.Lang.Object, ISocketImplFactory
    {

        static Delegate cb_createSocketImpl;
        #pragma warning disable 0169
        /// <summary>
        /// Creates the native-callable delegate once and reuses it on later calls. The Register
        /// attribute on CreateSocketImpl names this method as the way to get it.
        /// </summary>
        static Delegate GetCreateSocketImplHandler ()
        {
            if (cb_createSocketImpl == null)
                cb_createSocketImpl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateSocketImpl);
            return cb_createSocketImpl;
        }

        static IntPtr n_CreateSocketImpl (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer leaves ownership of native__this with Java, because the wrapper only
            // borrows the instance for this call.
            Com.Ralnovan.Mint.Network.Socket.MonitoringSocketFactory __this = Java.Lang.Object.GetObject<Com.Ralnovan.Mint.Network.Socket.MonitoringSocketFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Runs the managed CreateSocketImpl, which may be a subclass override, and returns the
            // result to Java as a new local reference.
            return JNIEnv.ToLocalJniHandle (__this.CreateSocketImpl ());
        }
        #pragma warning restore 0169

        static IntPtr id_createSocketImpl;
        [Register ("createSocketImpl", "()Ljava/net/SocketImpl;", "GetCreateSocketImplHandler")]
        public virtual unsafe global::Java.Net.SocketImpl CreateSocketImpl ()
        {
            if (id_createSocketImpl == IntPtr.Zero)
                id_createSocketImpl = JNIEnv.GetMethodID (class_ref, "createSocketImpl", "()Ljava/net/SocketImpl;");
            try {

                // When the object is exactly this type, a normal virtual Java call is used. For a
                // managed subclass, the Java implementation is called nonvirtually, because a
                // virtual call would route back through n_CreateSocketImpl into the override and
                // loop.
                if (GetType () == ThresholdType)
                    return Java.Lang.Object.GetObject<Java.Net.SocketImpl> (JNIEnv.CallObjectMethod  (Handle, id_createSocketImpl), JniHandleOwnership.TransferLocalRef);
                else
                    return Java.Lang.Object.GetObject<Java.Net.SocketImpl> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createSocketImpl", "()Ljava/net/SocketImpl;")), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/ralnovan/mint/network/socket/MonitoringSocketFactory", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (MonitoringSocketFactory); }
        }

        protected MonitoringSocketFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

    }
}
