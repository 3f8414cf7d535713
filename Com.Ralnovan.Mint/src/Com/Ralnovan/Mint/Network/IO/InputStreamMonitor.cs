/*
 * Wraps the Java class com/ralnovan/mint/network/io/InputStreamMonitor as a .NET InputStream,
 * forwarding each member over JNI to the Java object behind Handle. Each member looks up a JNI
 * method or field ID against class_ref on first use, caches it in a static field shared by all
 * instances, then invokes it on Handle and converts the result. Instances can only be made by
 * wrapping an existing Java reference through the internal constructor. TryToReadHeaders, Headers
 * and Exception give access to the Java object's header map and error text.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralnovan.Mint.Network.IO
{
    [Register("com/ralnovan/mint/network/io/InputStreamMonitor", DoNotGenerateAcw = true)]
    public sealed class InputStreamMonitor : Java.IO.InputStream
    {
        /// <summary>
        /// Calls Java getHeaders() and wraps the returned HashMap in a JavaDictionary.
        /// TransferLocalRef hands the local reference to the wrapper, so the caller does not delete
        /// it. Every access makes a fresh JNI call and builds a new wrapper.
        /// </summary>
        public IDictionary<string, IList<string>> Headers
        {
            [Register("getHeaders", "()Ljava/util/HashMap;", "GetGetHeadersHandler")]
            get
            {
                if (id_getHeaders == IntPtr.Zero)
                    id_getHeaders = JNIEnv.GetMethodID(class_ref, "getHeaders", "()Ljava/util/HashMap;");
                try
                {
                    return JavaDictionary<string, IList<string>>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getHeaders), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        [Register("read", "()I", "")]
        public override int Read()
        {
            if (id_read == IntPtr.Zero)
                id_read = JNIEnv.GetMethodID(class_ref, "read", "()I");
            try
            {
                // The result follows java.io.InputStream.read(): a byte value from 0 to 255, or -1
                // at end of stream.
                return JNIEnv.CallIntMethod(Handle, id_read);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Reads and writes the Java instance field named exception directly, without calling any
        /// Java method.
        /// </summary>
        [Register("exception")]
        public string Exception
        {
            get
            {
                if (exception_jfieldId == IntPtr.Zero)
                    exception_jfieldId = JNIEnv.GetFieldID(class_ref, "exception", "Ljava/lang/String;");
                IntPtr __ret = JNIEnv.GetObjectField(Handle, exception_jfieldId);
                return JNIEnv.GetString(__ret, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (exception_jfieldId == IntPtr.Zero)
                    exception_jfieldId = JNIEnv.GetFieldID(class_ref, "exception", "Ljava/lang/String;");
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JNIEnv.SetField(Handle, exception_jfieldId, native_value);
                }
                finally
                {
                    // Runs in finally so that the local reference made by NewString is released
                    // even if SetField throws. The Java field keeps its own reference to the
                    // string.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        [Register("tryToReadHeaders", "()V", "")]
        public void TryToReadHeaders()
        {
            if (id_tryToReadHeaders == IntPtr.Zero)
                id_tryToReadHeaders = JNIEnv.GetMethodID(class_ref, "tryToReadHeaders", "()V");
            try
            {
                JNIEnv.CallVoidMethod(Handle, id_tryToReadHeaders);
            }
            finally
            {
            }
        }

        static IntPtr exception_jfieldId;
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("com/ralnovan/mint/network/io/InputStreamMonitor", ref java_class_handle);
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
                return typeof(InputStreamMonitor);
            }
        }

        internal InputStreamMonitor(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {

        }
        static IntPtr id_getHeaders;
        static IntPtr id_read;
        static IntPtr id_tryToReadHeaders;
    }
}
