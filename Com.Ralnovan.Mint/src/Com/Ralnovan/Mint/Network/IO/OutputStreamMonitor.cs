/*
 * Wraps the Java class com/ralnovan/mint/network/io/OutputStreamMonitor as a .NET OutputStream.
 * Headers forwards to the Java object behind Handle through a method ID that is cached the first
 * time it is looked up.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralnovan.Mint.Network.IO
{
    [Register("com/ralnovan/mint/network/io/OutputStreamMonitor", DoNotGenerateAcw = true)]
    public sealed partial class OutputStreamMonitor : Java.IO.OutputStream
    {
        /// <summary>
        /// Mirrors the Java static field OUT_POSTFIX, and its value is compiled into callers as a
        /// constant.
        /// </summary>
        [Register("OUT_POSTFIX")]
        public const string OutPostfix = "-bytes-out";
        public IDictionary<string, IList<string>> Headers
        {
            [Register("getHeaders", "()Ljava/util/HashMap;", "GetGetHeadersHandler")]
            get
            {
                if (id_getHeaders == IntPtr.Zero)
                    id_getHeaders = JNIEnv.GetMethodID(class_ref, "getHeaders", "()Ljava/util/HashMap;");
                try
                {
                    // Wraps the Java HashMap in a JavaDictionary that takes ownership of the local
                    // reference from getHeaders().
                    return JavaDictionary<string, IList<string>>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getHeaders), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("com/ralnovan/mint/network/io/OutputStreamMonitor", ref java_class_handle);
            }
        }
        protected override IntPtr ThresholdClass
        {
            get
            {
                return class_ref;
            }
        }

        protected override Type ThresholdType
        {
            get
            {
                return typeof(OutputStreamMonitor);
            }
        }

        internal OutputStreamMonitor(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {

        }
        static IntPtr id_getHeaders;
        static IntPtr id_write_I;
    }
}
