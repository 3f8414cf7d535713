/*
 * Gives .NET code read and write access to nine string fields of a Java event object that extends
 * AppEvent. Each property resolves its Java field ID on first use and caches it in a static shared
 * by all instances. It then reads or writes the field of the Java object behind Handle directly,
 * with no Java getter or setter involved. Reads convert the returned Java string and release its
 * reference; writes create a Java string, store it and release the local reference.
 */
using System;
using Android.Runtime;

namespace Com.Evtevel.Sdk.Analytics.Events
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AdAggregatedEvent']"
    [global::Android.Runtime.Register("com/evtevel/sdk/analytics/events/AdAggregatedEvent", DoNotGenerateAcw = true)]
    public class AdAggregatedEvent : global::Com.Evtevel.Sdk.Analytics.Events.AppEvent
    {

        /// <summary>
        /// Static, so one lookup of the AdLocation field serves every instance; the getter and the
        /// setter both fill it, whichever runs first.
        /// </summary>
        static IntPtr AdLocation_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AdAggregatedEvent']/field[@name='AdLocation']"
        [Register("AdLocation")]
        public string AdLocation
        {
            get
            {
                // GetFieldID needs the exact Java name and the String type signature. If either
                // does not match the Java class, the lookup fails on first access rather than when
                // the app starts.
                if (AdLocation_jfieldId == System.IntPtr.Zero)
                    AdLocation_jfieldId = JNIEnv.GetFieldID(class_ref, "AdLocation", "Ljava/lang/String;");
                // GetObjectField returns a local reference, or zero when the Java field is null.
                // GetString turns it into a .NET string, giving null for zero, and with
                // TransferLocalRef it also deletes the local reference.
                IntPtr __ret = JNIEnv.GetObjectField(Handle, AdLocation_jfieldId);
                return JNIEnv.GetString(__ret, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (AdLocation_jfieldId == System.IntPtr.Zero)
                    AdLocation_jfieldId = JNIEnv.GetFieldID(class_ref, "AdLocation", "Ljava/lang/String;");
                // NewString copies the .NET string into a new Java string and returns a local
                // reference. A null value gives a zero handle, which stores null in the Java
                // field.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    // SetField makes the Java object hold its own reference to the string, so the
                    // local reference is no longer needed after this call.
                    JNIEnv.SetField(Handle, AdLocation_jfieldId, native_value);
                }
                finally
                {
                    // Deleting in finally releases the local reference even if SetField throws.
                    // Without it, repeated writes from managed code could fill the JNI local
                    // reference table, which is only cleared when control returns to Java.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Same pattern as AdLocation but with its own field ID cache; because caches are per
        /// field, a wrong name here would break only AdNetwork.
        /// </summary>
        static IntPtr AdNetwork_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AdAggregatedEvent']/field[@name='AdNetwork']"
        [Register("AdNetwork")]
        public string AdNetwork
        {
            get
            {
                if (AdNetwork_jfieldId == System.IntPtr.Zero)
                    AdNetwork_jfieldId = JNIEnv.GetFieldID(class_ref, "AdNetwork", "Ljava/lang/String;");
                IntPtr __ret = JNIEnv.GetObjectField(Handle, AdNetwork_jfieldId);
                return JNIEnv.GetString(__ret, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (AdNetwork_jfieldId == System.IntPtr.Zero)
                    AdNetwork_jfieldId = JNIEnv.GetFieldID(class_ref, "AdNetwork", "Ljava/lang/String;");
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JNIEnv.SetField(Handle, AdNetwork_jfieldId, native_value);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Reading AdTag after setting it goes back to Java and returns a new .NET string with
        /// equal content, not the object that was assigned.
        /// </summary>
        static IntPtr AdTag_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AdAggregatedEvent']/field[@name='AdTag']"
        [Register("AdTag")]
        public string AdTag
        {
            get
            {
                if (AdTag_jfieldId == System.IntPtr.Zero)
                    AdTag_jfieldId = JNIEnv.GetFieldID(class_ref, "AdTag", "Ljava/lang/String;");
                IntPtr __ret = JNIEnv.GetObjectField(Handle, AdTag_jfieldId);
                return JNIEnv.GetString(__ret, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (AdTag_jfieldId == System.IntPtr.Zero)
                    AdTag_jfieldId = JNIEnv.GetFieldID(class_ref, "AdTag", "Ljava/lang/String;");
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JNIEnv.SetField(Handle, AdTag_jfieldId, native_value);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Assigning null stores a Java null in AdUnitId, and a later read returns null.
        /// </summary>
        static IntPtr AdUnitId_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AdAggregatedEvent']/field[@name='AdUnitId']"
        [Register("AdUnitId")]
        public string AdUnitId
        {
            get
            {
                if (AdUnitId_jfieldId == System.IntPtr.Zero)
                    AdUnitId_jfieldId = JNIEnv.GetFieldID(class_ref, "AdUnitId", "Ljava/lang/String;");
                IntPtr __ret = JNIEnv.GetObjectField(Handle, AdUnitId_jfieldId);
                return JNIEnv.GetString(__ret, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (AdUnitId_jfieldId == System.IntPtr.Zero)
                    AdUnitId_jfieldId = JNIEnv.GetFieldID(class_ref, "AdUnitId", "Ljava/lang/String;");
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JNIEnv.SetField(Handle, AdUnitId_jfieldId, native_value);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Assigning DeviceId changes only the field of the Java object behind this wrapper's
        /// Handle.
        /// </summary>
        static IntPtr DeviceId_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AdAggregatedEvent']/field[@name='DeviceId']"
        [Register("DeviceId")]
        public string DeviceId
        {
            get
            {
                if (DeviceId_jfieldId == System.IntPtr.Zero)
                    DeviceId_jfieldId = JNIEnv.GetFieldID(class_ref, "DeviceId", "Ljava/lang/String;");
                IntPtr __ret = JNIEnv.GetObjectField(Handle, DeviceId_jfieldId);
                return JNIEnv.GetString(__ret, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (DeviceId_jfieldId == System.IntPtr.Zero)
                    DeviceId_jfieldId = JNIEnv.GetFieldID(class_ref, "DeviceId", "Ljava/lang/String;");
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JNIEnv.SetField(Handle, DeviceId_jfieldId, native_value);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Frequency is held as a Java String, not a number, so any count must be turned into text
        /// before it is assigned; for example 3 becomes "3".
        /// </summary>
        static IntPtr Frequency_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AdAggregatedEvent']/field[@name='Frequency']"
        [Register("Frequency")]
        public string Frequency
        {
            get
            {
                if (Frequency_jfieldId == System.IntPtr.Zero)
                    Frequency_jfieldId = JNIEnv.GetFieldID(class_ref, "Frequency", "Ljava/lang/String;");
                IntPtr __ret = JNIEnv.GetObjectField(Handle, Frequency_jfieldId);
                return JNIEnv.GetString(__ret, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (Frequency_jfieldId == System.IntPtr.Zero)
                    Frequency_jfieldId = JNIEnv.GetFieldID(class_ref, "Frequency", "Ljava/lang/String;");
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JNIEnv.SetField(Handle, Frequency_jfieldId, native_value);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        static IntPtr InvId_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AdAggregatedEvent']/field[@name='InvId']"
        [Register("InvId")]
        public string InvId
        {
            get
            {
                if (InvId_jfieldId == System.IntPtr.Zero)
                    InvId_jfieldId = JNIEnv.GetFieldID(class_ref, "InvId", "Ljava/lang/String;");
                IntPtr __ret = JNIEnv.GetObjectField(Handle, InvId_jfieldId);
                return JNIEnv.GetString(__ret, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (InvId_jfieldId == System.IntPtr.Zero)
                    InvId_jfieldId = JNIEnv.GetFieldID(class_ref, "InvId", "Ljava/lang/String;");
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JNIEnv.SetField(Handle, InvId_jfieldId, native_value);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// ShowAt is also a plain string field, and this wrapper does no parsing or format check,
        /// so the assigned text is passed to Java exactly as given.
        /// </summary>
        static IntPtr ShowAt_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AdAggregatedEvent']/field[@name='ShowAt']"
        [Register("ShowAt")]
        public string ShowAt
        {
            get
            {
                if (ShowAt_jfieldId == System.IntPtr.Zero)
                    ShowAt_jfieldId = JNIEnv.GetFieldID(class_ref, "ShowAt", "Ljava/lang/String;");
                IntPtr __ret = JNIEnv.GetObjectField(Handle, ShowAt_jfieldId);
                return JNIEnv.GetString(__ret, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (ShowAt_jfieldId == System.IntPtr.Zero)
                    ShowAt_jfieldId = JNIEnv.GetFieldID(class_ref, "ShowAt", "Ljava/lang/String;");
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JNIEnv.SetField(Handle, ShowAt_jfieldId, native_value);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Like every property here, get and set use Handle, so they act on whichever Java object
        /// the wrapper currently holds.
        /// </summary>
        static IntPtr Size_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.evtevel.sdk.analytics.events']/class[@name='AdAggregatedEvent']/field[@name='Size']"
        [Register("Size")]
        public string Size
        {
            get
            {
                if (Size_jfieldId == System.IntPtr.Zero)
                    Size_jfieldId = JNIEnv.GetFieldID(class_ref, "Size", "Ljava/lang/String;");
                IntPtr __ret = JNIEnv.GetObjectField(Handle, Size_jfieldId);
                return JNIEnv.GetString(__ret, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (Size_jfieldId == System.IntPtr.Zero)
                    Size_jfieldId = JNIEnv.GetFieldID(class_ref, "Size", "Ljava/lang/String;");
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JNIEnv.SetField(Handle, Size_jfieldId, native_value);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Java class reference used for every field ID lookup above; it is found once and then
        /// returned from java_class_handle.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("com/evtevel/sdk/analytics/events/AdAggregatedEvent", ref java_class_handle);
            }
        }

        /// <summary>
        /// Tells the Java.Lang.Object machinery that this wrapper's class is AdAggregatedEvent
        /// rather than the AppEvent base.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(AdAggregatedEvent); }
        }

        /// <summary>
        /// The only constructor. It wraps a Java reference the caller already holds, and transfer
        /// decides whether the wrapper takes over that reference. Being protected, it is reached by
        /// subclasses and the runtime, not by outside callers.
        /// </summary>
        protected AdAggregatedEvent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        static IntPtr id_ctor_Lcom_evtevel_sdk_analytics_events_AppMonetizationEvent_Lcom_evtevel_sdk_analytics_events_AppMonetizationEventCounters_;

    }
}
