// Stand-in for Mono.Android (Java.Lang): no Android device or Java VM here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Lang
{
    /// <summary>
    /// Base of every Java-backed object. Each instance gets a non-zero handle (its "Java peer")
    /// registered so GetObject finds it again; GetObject on a handle nobody owns creates a live
    /// instance of the requested type (its Invoker for interfaces and abstract classes).
    /// </summary>
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IDisposable
    {
        IntPtr handle;
        int identityHash;

        public Object()
        {
            SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V"), JniHandleOwnership.TransferLocalRef);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
            {
                SetHandle(handle, transfer);
            }
        }

        public IntPtr Handle
        {
            get { return handle; }
        }

        public virtual JniPeerMembers JniPeerMembers
        {
            // Always null in this stub; in Mono.Android each bound class returns its own
            // JniPeerMembers table, which the bindings use to call Java methods.
            get { return null; }
        }

        protected virtual IntPtr ThresholdClass
        {
            get { return JNIEnv.FindClass("java/lang/Object"); }
        }

        protected virtual Type ThresholdType
        {
            get { return typeof(Object); }
        }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero && handle != value)
            {
                JNIEnv.UnregisterPeer(handle);
            }
            handle = value;
            if (identityHash == 0 && value != IntPtr.Zero)
            {
                identityHash = value.GetHashCode();
            }
            JNIEnv.RegisterPeer(value, this);
        }

        public Class Class
        {
            get { return new Class(GetType()); }
        }

        public Class GetClass()
        {
            return Class;
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer)
            where T : class, IJavaObject
        {
            return (T)GetObject(handle, transfer, typeof(T));
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer)
            where T : class, IJavaObject
        {
            return (T)GetObject(handle, transfer, typeof(T));
        }

        public static Object GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return (Object)GetObject(handle, transfer, typeof(Object));
        }

        public static IJavaObject GetObject(IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            type = type ?? typeof(Object);
            var peer = JNIEnv.GetPeer(handle);
            if (peer != null && type.IsInstanceOfType(peer))
            {
                return peer;
            }
            if (type == typeof(ICharSequence) || type == typeof(String))
            {
                var text = new String(JNIEnv.GetString(handle, JniHandleOwnership.DoNotTransfer));
                return text;
            }
            var concrete = ConcreteTypeOf(type);
            if (concrete == null)
            {
                return null;
            }
            var ctor = concrete.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null);
            if (ctor == null)
            {
                return null;
            }
            return (IJavaObject)ctor.Invoke(new object[] { handle, transfer });
        }

        internal static Type ConcreteTypeOf(Type type)
        {
            if (!type.IsInterface && !type.IsAbstract)
            {
                return type;
            }
            var name = type.IsGenericType ? type.GetGenericTypeDefinition().FullName : type.FullName;
            var tick = name.IndexOf('`');
            var baseName = tick >= 0 ? name.Substring(0, tick) : name;
            var invoker = type.Assembly.GetType(baseName + "Invoker" + (tick >= 0 ? name.Substring(tick) : ""));
            if (invoker == null && type.IsInterface && type.Name.StartsWith("I", StringComparison.Ordinal))
            {
                invoker = type.Assembly.GetType(baseName.Substring(0, baseName.Length - type.Name.Length) + type.Name.Substring(1) + "Invoker");
            }
            if (invoker != null && invoker.IsGenericTypeDefinition && type.IsGenericType)
            {
                invoker = invoker.MakeGenericType(type.GetGenericArguments());
            }
            if (invoker == null && type == typeof(Object))
            {
                return typeof(Object);
            }
            return invoker;
        }

        /// <summary>Runs Dispose(true), then lets go of the Java peer (Handle becomes IntPtr.Zero).</summary>
        public void Dispose()
        {
            Dispose(true);
            if (handle != IntPtr.Zero)
            {
                JNIEnv.UnregisterPeer(handle);
                handle = IntPtr.Zero;
            }
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        protected virtual void JavaFinalize()
        {
        }

        public virtual bool Equals(Object obj)
        {
            // Compares object identity and handles only; the Mono.Android Equals calls the Java
            // equals method, so distinct Java objects that Java considers equal also compare equal
            // there.
            return ReferenceEquals(this, obj) || (obj != null && obj.Handle == Handle && Handle != IntPtr.Zero);
        }

        public override bool Equals(object obj)
        {
            var other = obj as Object;
            return other != null ? Equals(other) : base.Equals(obj);
        }

        /// <summary>Stable for the object's life (from its first handle), so it can sit in hash sets after Dispose.</summary>
        public override int GetHashCode()
        {
            return identityHash != 0 ? identityHash : System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }

        public override string ToString()
        {
            // Gives the .NET full type name plus a hex hash taken from the first handle;
            // Mono.Android calls the Java toString, which for a plain object gives the Java class
            // name and identity hash.
            return GetType().FullName + "@" + identityHash.ToString("x");
        }

        public object ToManaged()
        {
            return this;
        }

        public static implicit operator Object(string value)
        {
            return value == null ? null : new String(value);
        }

        public static implicit operator Object(bool value)
        {
            return new Boolean(value);
        }

        public static implicit operator Object(int value)
        {
            return new Integer(value);
        }

        public static implicit operator Object(long value)
        {
            return new Long(value);
        }

        public static implicit operator Object(float value)
        {
            return new Float(value);
        }

        public static implicit operator Object(double value)
        {
            return new Double(value);
        }

        public static explicit operator string(Object value)
        {
            return value == null ? null : value.ToString();
        }

        public static explicit operator bool(Object value)
        {
            return ((Boolean)value).BooleanValue();
        }

        public static explicit operator int(Object value)
        {
            return ((Number)value).IntValue();
        }

        public static explicit operator long(Object value)
        {
            return ((Number)value).LongValue();
        }

        public static explicit operator float(Object value)
        {
            return ((Number)value).FloatValue();
        }

        public static explicit operator double(Object value)
        {
            return ((Number)value).DoubleValue();
        }
    }

    /// <summary>Placeholder for Java.Interop's peer-member table (kept null: no VM).</summary>
    public class JniPeerMembers
    {
    }

    [Register("java/lang/Class", DoNotGenerateAcw = true)]
    public sealed class Class : Object
    {
        readonly Type type;

        public Class(Type type)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            this.type = type;
        }

        public Class(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public string Name
        {
            // Returns the .NET full name of the wrapped type; the real Class.Name returns the Java
            // binary name, such as java.lang.String. A Class built from a handle has no type and
            // reports java.lang.Object.
            get { return type == null ? "java.lang.Object" : type.FullName; }
        }

        public string SimpleName
        {
            get { return type == null ? "Object" : type.Name; }
        }

        public string CanonicalName
        {
            get { return Name; }
        }

        public static Class FromType(Type type)
        {
            return new Class(type);
        }

        public override string ToString()
        {
            return "class " + Name;
        }
    }

    public interface ICharSequence : IJavaObject, IEnumerable<char>
    {
        char CharAt(int index);
        int Length();
        ICharSequence SubSequenceFormatted(int start, int end);
        string ToString();
    }

    public interface IComparable : IJavaObject
    {
        int CompareTo(Object another);
    }

    public interface ICloneable : IJavaObject
    {
    }

    public interface IIterable : IJavaObject
    {
    }

    public interface IRunnable : IJavaObject
    {
        void Run();
    }

    public interface IAppendable : IJavaObject
    {
    }

    public interface IAutoCloseable : IJavaObject
    {
        void Close();
    }

    [Register("java/lang/Runnable", DoNotGenerateAcw = true)]
    internal class IRunnableInvoker : Object, IRunnable
    {
        public IRunnableInvoker(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        /// <summary>
        /// Does nothing here; the Mono.Android invoker calls run() on the Java object behind the
        /// handle.
        /// </summary>
        public void Run()
        {
        }
    }

    /// <summary>A runnable around a managed action.</summary>
    [Register("java/lang/Runnable", DoNotGenerateAcw = true)]
    public sealed class Runnable : Object, IRunnable
    {
        readonly Action action;

        public Runnable(Action handler)
        {
            action = handler;
        }

        public void Run()
        {
            if (action != null)
            {
                action();
            }
        }
    }

    [Register("java/lang/String", DoNotGenerateAcw = true)]
    public sealed class String : Object, ICharSequence, IComparable
    {
        readonly string value;

        public String()
            : this(string.Empty)
        {
        }

        public String(string value)
            : base(JNIEnv.NewString(value ?? string.Empty), JniHandleOwnership.TransferLocalRef)
        {
            this.value = value ?? string.Empty;
        }

        public String(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
            value = JNIEnv.GetString(handle, JniHandleOwnership.DoNotTransfer) ?? string.Empty;
        }

        public char CharAt(int index)
        {
            return value[index];
        }

        public int Length()
        {
            return value.Length;
        }

        public ICharSequence SubSequenceFormatted(int start, int end)
        {
            return new String(value.Substring(start, end - start));
        }

        public int CompareTo(Object another)
        {
            return string.CompareOrdinal(value, another == null ? null : another.ToString());
        }

        public IEnumerator<char> GetEnumerator()
        {
            return value.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public override bool Equals(Object obj)
        {
            return obj is String other && other.value == value;
        }

        public override int GetHashCode()
        {
            return value.GetHashCode();
        }

        public override string ToString()
        {
            return value;
        }
    }

    public static class ICharSequenceExtensions
    {
        public static ICharSequence[] ToArray(this IEnumerable<ICharSequence> sequence)
        {
            return sequence == null ? null : Enumerable.ToArray(sequence);
        }
    }

    public static class StringExtensions
    {
        public static ICharSequence[] ToJavaStrings(this IEnumerable<string> values)
        {
            return values == null ? null : values.Select(v => (ICharSequence)new String(v)).ToArray();
        }
    }

    [Register("java/lang/Number", DoNotGenerateAcw = true)]
    public abstract class Number : Object
    {
        protected Number()
        {
        }

        protected Number(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        internal abstract double Value { get; }

        public virtual int IntValue()
        {
            return (int)Value;
        }

        public virtual long LongValue()
        {
            return (long)Value;
        }

        public virtual float FloatValue()
        {
            return (float)Value;
        }

        public virtual double DoubleValue()
        {
            return Value;
        }

        public override string ToString()
        {
            return Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public override bool Equals(Object obj)
        {
            return obj is Number other && other.GetType() == GetType() && other.Value.Equals(Value);
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        internal static double StoredValue(IntPtr handle)
        {
            var stored = JNIEnv.GetValue(handle);
            try
            {
                return stored == null ? 0 : Convert.ToDouble(stored, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }

    [Register("java/lang/Integer", DoNotGenerateAcw = true)]
    public sealed class Integer : Number
    {
        readonly int value;

        public Integer(int value)
        {
            this.value = value;
        }

        public Integer(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
            value = (int)StoredValue(handle);
        }

        internal override double Value
        {
            get { return value; }
        }

        public static Integer ValueOf(int i)
        {
            return new Integer(i);
        }

        public override string ToString()
        {
            return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static explicit operator int(Integer value)
        {
            return value.value;
        }
    }

    [Register("java/lang/Long", DoNotGenerateAcw = true)]
    public sealed class Long : Number
    {
        readonly long value;

        public Long(long value)
        {
            this.value = value;
        }

        public Long(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
            value = (long)StoredValue(handle);
        }

        internal override double Value
        {
            get { return value; }
        }

        public override long LongValue()
        {
            return value;
        }

        public static Long ValueOf(long l)
        {
            return new Long(l);
        }

        public override string ToString()
        {
            return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static explicit operator long(Long value)
        {
            return value.value;
        }
    }

    [Register("java/lang/Float", DoNotGenerateAcw = true)]
    public sealed class Float : Number
    {
        readonly float value;

        public Float(float value)
        {
            this.value = value;
        }

        public Float(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
            value = (float)StoredValue(handle);
        }

        internal override double Value
        {
            get { return value; }
        }

        public static explicit operator float(Float value)
        {
            return value.value;
        }
    }

    [Register("java/lang/Double", DoNotGenerateAcw = true)]
    public sealed class Double : Number
    {
        readonly double value;

        public Double(double value)
        {
            this.value = value;
        }

        public Double(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
            value = StoredValue(handle);
        }

        internal override double Value
        {
            get { return value; }
        }

        public static Double ValueOf(double d)
        {
            return new Double(d);
        }

        public static explicit operator double(Double value)
        {
            return value.value;
        }
    }

    [Register("java/lang/Boolean", DoNotGenerateAcw = true)]
    public sealed class Boolean : Object
    {
        public static readonly Boolean True = new Boolean(true);
        public static readonly Boolean False = new Boolean(false);

        readonly bool value;

        public Boolean(bool value)
        {
            this.value = value;
        }

        public Boolean(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
            var stored = JNIEnv.GetValue(handle);
            value = stored is bool b && b;
        }

        public bool BooleanValue()
        {
            return value;
        }

        public static Boolean ValueOf(bool b)
        {
            return b ? True : False;
        }

        public override bool Equals(Object obj)
        {
            return obj is Boolean other && other.value == value;
        }

        public override int GetHashCode()
        {
            return value.GetHashCode();
        }

        public override string ToString()
        {
            return value ? "true" : "false";
        }

        public static explicit operator bool(Boolean value)
        {
            return value.value;
        }
    }

    /// <summary>Base of the generated Java enums: constants are read once (static fields keep their object).</summary>
    [Register("java/lang/Enum", DoNotGenerateAcw = true)]
    public abstract class Enum : Object, IComparable
    {
        protected Enum(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public int CompareTo(Object another)
        {
            return Ordinal() - (another is Enum other ? other.Ordinal() : 0);
        }

        public string Name()
        {
            return ToString();
        }

        /// <summary>
        /// Always 0 in this stub, so CompareTo above gives 0 for any two constants; Java returns
        /// each constant's position in its declaration.
        /// </summary>
        public int Ordinal()
        {
            return 0;
        }
    }

    [Register("java/lang/Throwable", DoNotGenerateAcw = true)]
    public class Throwable : System.Exception, IJavaObject
    {
        IntPtr handle;
        readonly string message;

        public Throwable()
            : this((string)null)
        {
        }

        public Throwable(string message)
            : base(message)
        {
            this.message = message;
            SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V"), JniHandleOwnership.TransferLocalRef);
        }

        public Throwable(string message, Throwable cause)
            : base(message, cause)
        {
            this.message = message;
            SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V"), JniHandleOwnership.TransferLocalRef);
        }

        public Throwable(IntPtr handle, JniHandleOwnership transfer)
            : base(handle == IntPtr.Zero ? null : JNIEnv.GetClassNameFromInstance(handle))
        {
            if (handle != IntPtr.Zero)
            {
                SetHandle(handle, transfer);
            }
        }

        public IntPtr Handle
        {
            get { return handle; }
        }

        protected virtual IntPtr ThresholdClass
        {
            get { return JNIEnv.FindClass("java/lang/Throwable"); }
        }

        protected virtual Type ThresholdType
        {
            get { return typeof(Throwable); }
        }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
            JNIEnv.RegisterPeer(value, this);
        }

        public virtual Throwable Cause
        {
            get { return InnerException as Throwable; }
        }

        public virtual string LocalizedMessage
        {
            get { return Message; }
        }

        public virtual void PrintStackTrace()
        {
            Console.Error.WriteLine(ToString());
        }

        public static Throwable FromException(System.Exception e)
        {
            return e as Throwable ?? new Throwable(e == null ? null : e.Message);
        }

        public static Throwable ToThrowable(System.Exception e)
        {
            return FromException(e);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        protected virtual void JavaFinalize()
        {
        }
    }

    [Register("java/lang/Exception", DoNotGenerateAcw = true)]
    public class Exception : Throwable
    {
        public Exception()
        {
        }

        public Exception(string message)
            : base(message)
        {
        }

        public Exception(string message, Throwable cause)
            : base(message, cause)
        {
        }

        public Exception(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }
    }

    [Register("java/lang/RuntimeException", DoNotGenerateAcw = true)]
    public class RuntimeException : Exception
    {
        public RuntimeException()
        {
        }

        public RuntimeException(string message)
            : base(message)
        {
        }

        public RuntimeException(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }
    }

    [Register("java/lang/IllegalStateException", DoNotGenerateAcw = true)]
    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException()
        {
        }

        public IllegalStateException(string message)
            : base(message)
        {
        }

        public IllegalStateException(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }
    }

    [Register("java/lang/IllegalArgumentException", DoNotGenerateAcw = true)]
    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException()
        {
        }

        public IllegalArgumentException(string message)
            : base(message)
        {
        }

        public IllegalArgumentException(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }
    }

    [Register("java/lang/Error", DoNotGenerateAcw = true)]
    public class Error : Throwable
    {
        public Error()
        {
        }

        public Error(string message)
            : base(message)
        {
        }

        public Error(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }
    }

    [Register("java/lang/OutOfMemoryError", DoNotGenerateAcw = true)]
    public class OutOfMemoryError : Error
    {
        public OutOfMemoryError()
        {
        }

        public OutOfMemoryError(string message)
            : base(message)
        {
        }

        public OutOfMemoryError(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }
    }

    public static class JavaSystem
    {
        public static long CurrentTimeMillis()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        public static long NanoTime()
        {
            return System.Diagnostics.Stopwatch.GetTimestamp() * (1000000000L / System.Diagnostics.Stopwatch.Frequency);
        }

        public static string GetProperty(string name)
        {
            // Returns null for every name; Java's System.getProperty returns values for the
            // properties the VM defines, such as line.separator.
            return null;
        }

        public static void Gc()
        {
            GC.Collect();
        }
    }

    public static class Math
    {
        public static double Sqrt(double d)
        {
            return System.Math.Sqrt(d);
        }

        public static double Abs(double d)
        {
            return System.Math.Abs(d);
        }

        public static double Pow(double a, double b)
        {
            return System.Math.Pow(a, b);
        }

        public static double Random()
        {
            return System.Random.Shared.NextDouble();
        }
    }

    [Register("java/lang/Thread", DoNotGenerateAcw = true)]
    public class Thread : Object, IRunnable
    {
        readonly Action action;
        System.Threading.Thread thread;

        public Thread()
        {
        }

        public Thread(Action runHandler)
        {
            action = runHandler;
        }

        public Thread(IRunnable runnable)
        {
            action = runnable == null ? (Action)null : runnable.Run;
        }

        public Thread(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public static void Sleep(long millis)
        {
            System.Threading.Thread.Sleep(TimeSpan.FromMilliseconds(millis));
        }

        public static Thread CurrentThread()
        {
            // Builds a fresh Thread with no action and no system thread on each call, so Interrupt
            // and Join on it do nothing; Java returns the object of the thread that is running.
            return new Thread();
        }

        public virtual void Run()
        {
            if (action != null)
            {
                action();
            }
        }

        public virtual void Start()
        {
            thread = new System.Threading.Thread(Run) { IsBackground = true };
            thread.Start();
        }

        public void Interrupt()
        {
            if (thread != null)
            {
                thread.Interrupt();
            }
        }

        public void Join()
        {
            if (thread != null)
            {
                thread.Join();
            }
        }
    }

    /// <summary>A finished process; "logcat -d [-s tag]" answers what Android.Util.Log has written.</summary>
    [Register("java/lang/Process", DoNotGenerateAcw = true)]
    public class Process : Object
    {
        readonly byte[] output;

        internal Process(string output)
        {
            this.output = System.Text.Encoding.UTF8.GetBytes(output ?? string.Empty);
        }

        public System.IO.Stream InputStream
        {
            get { return new System.IO.MemoryStream(output, false); }
        }

        public System.IO.Stream ErrorStream
        {
            get { return new System.IO.MemoryStream(new byte[0], false); }
        }

        public int WaitFor()
        {
            // Fixed 0 because the output is already complete; Java blocks until the process ends
            // and returns its exit code, as ExitValue does.
            return 0;
        }

        public int ExitValue()
        {
            return 0;
        }

        public void Destroy()
        {
        }
    }

    [Register("java/lang/Runtime", DoNotGenerateAcw = true)]
    public class Runtime : Object
    {
        static readonly Runtime current = new Runtime();

        Runtime()
        {
        }

        public static Runtime GetRuntime()
        {
            return current;
        }

        public Process Exec(string[] progArray)
        {
            // Runs no program: only logcat is answered, from Android.Util.Log.Dump, with the last
            // "-s" tag winning; any other command gives an empty Process, where Java starts a real
            // process. For example, "logcat -d -s App" splits into four parts, the loop sees "-s"
            // at index 2 and passes "App" to Dump.
            if (progArray != null && progArray.Length > 0 && progArray[0] == "logcat")
            {
                string tag = null;
                for (int i = 1; i < progArray.Length - 1; i++)
                {
                    if (progArray[i] == "-s")
                    {
                        tag = progArray[i + 1];
                    }
                }
                return new Process(Android.Util.Log.Dump(tag));
            }
            return new Process(string.Empty);
        }

        public Process Exec(string prog)
        {
            return Exec(prog == null ? null : prog.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
        }

        public long MaxMemory()
        {
            // Fixed 256 MB here, while TotalMemory below is the managed heap size, so FreeMemory
            // is their difference floored at 0; Java reports the VM heap's limit, size and free
            // part.
            return 256L * 1024 * 1024;
        }

        public long TotalMemory()
        {
            return GC.GetTotalMemory(false);
        }

        public long FreeMemory()
        {
            return System.Math.Max(0, MaxMemory() - TotalMemory());
        }

        public int AvailableProcessors()
        {
            return Environment.ProcessorCount;
        }
    }
}

namespace Java.Lang.Ref
{
    [Register("java/lang/ref/WeakReference", DoNotGenerateAcw = true)]
    public class WeakReference : Java.Lang.Object
    {
        readonly System.WeakReference target;

        public WeakReference(Java.Lang.Object referent)
        {
            target = new System.WeakReference(referent);
        }

        public WeakReference(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
            // Keeps no referent for a reference made from a handle, so Get returns null; Java
            // returns the object the reference was created with until it is collected or cleared.
            target = new System.WeakReference(null);
        }

        public virtual Java.Lang.Object Get()
        {
            return target.Target as Java.Lang.Object;
        }

        public virtual void Clear()
        {
            target.Target = null;
        }
    }
}
