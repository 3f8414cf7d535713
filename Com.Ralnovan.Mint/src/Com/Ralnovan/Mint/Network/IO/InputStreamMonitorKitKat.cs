/*
 * Wraps the Java class com/ralnovan/mint/network/io/InputStreamMonitorKitKat with the same members
 * and JNI forwarding pattern as InputStreamMonitor. Its static ID caches are separate because they
 * are resolved against this class's own class_ref; IDs from the other wrapper cannot be reused
 * here. Reads, header retrieval and the exception field all go to the Java object behind Handle.
 * An instance can only be created by wrapping an existing Java reference through the internal
 * constructor.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralnovan.Mint.Network.IO
{
    [Register("com/ralnovan/mint/network/io/InputStreamMonitorKitKat", DoNotGenerateAcw = true)]
    public sealed class InputStreamMonitorKitKat : Java.IO.InputStream
    {
        /// <summary>
        /// Each get calls Java getHeaders() and wraps the HashMap it returns. The wrapper takes
        /// over the local reference, so nothing needs to be freed by the caller.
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
                // Passes straight through to the Java read(): it returns 0 to 255 for a byte, or
                // -1 once the stream is exhausted.
                return JNIEnv.CallIntMethod(Handle, id_read);
            }
            finally
            {
            }
        }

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
                // The field ID is looked up lazily by both the getter and the setter, so either
                // one may be called first.
                if (exception_jfieldId == IntPtr.Zero)
                    exception_jfieldId = JNIEnv.GetFieldID(class_ref, "exception", "Ljava/lang/String;");
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JNIEnv.SetField(Handle, exception_jfieldId, native_value);
                }
                finally
                {
                    // Frees the temporary Java string in every case, including when SetField
                    // fails, so repeated sets do not pile up local references.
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
                // FindClass stores the class reference in java_class_handle, so later reads of
                // class_ref reuse it instead of searching again.
                return JNIEnv.FindClass("com/ralnovan/mint/network/io/InputStreamMonitorKitKat", ref java_class_handle);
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
                return typeof(InputStreamMonitorKitKat);
            }
        }

        internal InputStreamMonitorKitKat(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {

        }
        static IntPtr id_getHeaders;
        static IntPtr id_read;
        static IntPtr id_tryToReadHeaders;
    }
}
