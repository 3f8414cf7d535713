// Stand-in for Mono.Android (Android.Runtime): no Android device or Java VM here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        DoNotRegister = 16,
        TransferGlobalRef = 2,
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    /// <summary>One JNI argument (a union of the Java primitive kinds and object references, as on Android).</summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        public static JValue Zero = new JValue(IntPtr.Zero);

        [FieldOffset(0)] bool z;
        [FieldOffset(0)] sbyte b;
        [FieldOffset(0)] char c;
        [FieldOffset(0)] short s;
        [FieldOffset(0)] int i;
        [FieldOffset(0)] long j;
        [FieldOffset(0)] float f;
        [FieldOffset(0)] double d;
        [FieldOffset(0)] IntPtr l;

        public JValue(bool value) : this() { z = value; }
        public JValue(sbyte value) : this() { b = value; }
        public JValue(char value) : this() { c = value; }
        public JValue(short value) : this() { s = value; }
        public JValue(int value) : this() { i = value; }
        public JValue(long value) : this() { j = value; }
        public JValue(float value) : this() { f = value; }
        public JValue(double value) : this() { d = value; }
        public JValue(IntPtr value) : this() { l = value; }
        public JValue(IJavaObject value) : this() { l = value == null ? IntPtr.Zero : value.Handle; }

        internal int Int { get { return i; } }
        internal IntPtr Reference { get { return l; } }

        public override string ToString()
        {
            return "JValue(0x" + j.ToString("x") + ")";
        }
    }

    /// <summary>
    /// The JNI surface the generated bindings call. With no Java VM, classes and objects get fresh
    /// non-zero handles, fields keep what was written to them, and a method call answers the default
    /// of its JNI return type: false, 0, an empty string, an empty array or collection, or a new
    /// object handle (which GetObject turns into a live instance of the declared type).
    /// </summary>
    public static class JNIEnv
    {
        static long nextHandle = 0x10000;
        static readonly object sync = new object();
        static readonly Dictionary<IntPtr, object> values = new Dictionary<IntPtr, object>();
        static readonly Dictionary<IntPtr, WeakReference> peers = new Dictionary<IntPtr, WeakReference>();
        static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr>();
        static readonly Dictionary<IntPtr, string> classNames = new Dictionary<IntPtr, string>();
        static readonly Dictionary<IntPtr, string> objectClasses = new Dictionary<IntPtr, string>();
        static readonly Dictionary<string, IntPtr> members = new Dictionary<string, IntPtr>();
        static readonly Dictionary<IntPtr, string> memberSignatures = new Dictionary<IntPtr, string>();
        static readonly Dictionary<IntPtr, (string Class, string Name, string Signature)> methods = new Dictionary<IntPtr, (string, string, string)>();
        static readonly Dictionary<string, JavaSide> sides = new Dictionary<string, JavaSide>();
        static readonly Dictionary<(IntPtr, IntPtr), object> fields = new Dictionary<(IntPtr, IntPtr), object>();

        /// <summary>When false, calls returning a Java object answer IntPtr.Zero (null) instead of a new object.</summary>
        public static bool CreateObjectResults = true;

        /// <summary>
        /// Fixed at 1 in this stub, unlike Mono.Android, where this is the calling thread's JNIEnv
        /// pointer.
        /// </summary>
        public static IntPtr Handle { get { return new IntPtr(1); } }

        internal static IntPtr NewHandle()
        {
            return new IntPtr(Interlocked.Increment(ref nextHandle));
        }

        internal static IntPtr NewHandle(object value)
        {
            var handle = NewHandle();
            lock (sync)
            {
                values[handle] = value;
            }
            return handle;
        }

        internal static object GetValue(IntPtr handle)
        {
            lock (sync)
            {
                object value;
                return values.TryGetValue(handle, out value) ? value : null;
            }
        }

        internal static void RegisterPeer(IntPtr handle, IJavaObject peer)
        {
            if (handle == IntPtr.Zero)
            {
                return;
            }
            lock (sync)
            {
                peers[handle] = new WeakReference(peer);
                if (peers.Count % 20000 == 0)
                {
                    foreach (var dead in peers.Where(p => !p.Value.IsAlive).Select(p => p.Key).ToList())
                    {
                        peers.Remove(dead);
                    }
                }
            }
        }

        internal static void UnregisterPeer(IntPtr handle)
        {
            lock (sync)
            {
                peers.Remove(handle);
            }
        }

        internal static IJavaObject GetPeer(IntPtr handle)
        {
            lock (sync)
            {
                WeakReference reference;
                if (peers.TryGetValue(handle, out reference))
                {
                    return reference.Target as IJavaObject;
                }
                object value;
                if (values.TryGetValue(handle, out value))
                {
                    return value as IJavaObject;
                }
                return null;
            }
        }

        // ---- classes, members

        public static IntPtr FindClass(string classname)
        {
            if (classname == null)
            {
                throw new ArgumentNullException("classname");
            }
            lock (sync)
            {
                IntPtr handle;
                // Any class name, existing or not, gets a fresh handle here, and the same name
                // gets the same handle again; Mono.Android looks the class up in the VM and throws
                // when it is not found.
                if (!classes.TryGetValue(classname, out handle))
                {
                    handle = NewHandle();
                    classes[classname] = handle;
                    classNames[handle] = classname;
                }
                return handle;
            }
        }

        public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
            {
                cachedJniClassHandle = FindClass(classname);
            }
            return cachedJniClassHandle;
        }

        public static IntPtr FindClass(Type type)
        {
            return FindClass(JavaNameOf(type));
        }

        static string JavaNameOf(Type type)
        {
            var register = type.GetCustomAttributes(typeof(RegisterAttribute), false).OfType<RegisterAttribute>().FirstOrDefault();
            if (register != null)
            {
                return register.Name;
            }
            return (type.Namespace ?? "").ToLowerInvariant().Replace('.', '/') + "/" + type.Name;
        }

        static IntPtr Member(IntPtr jclass, string name, string signature, bool isStatic, bool isField)
        {
            var key = jclass.ToInt64() + (isStatic ? "|s|" : "|i|") + (isField ? "f|" : "m|") + name + "|" + signature;
            lock (sync)
            {
                IntPtr id;
                if (!members.TryGetValue(key, out id))
                {
                    id = NewHandle();
                    members[key] = id;
                    memberSignatures[id] = isField ? signature : ReturnOf(signature);
                    if (!isField)
                    {
                        string className;
                        classNames.TryGetValue(jclass, out className);
                        methods[id] = (className, name, signature);
                    }
                }
                return id;
            }
        }

        static string ReturnOf(string signature)
        {
            if (signature == null)
            {
                return "V";
            }
            var close = signature.LastIndexOf(')');
            return close >= 0 ? signature.Substring(close + 1) : signature;
        }

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature)
        {
            return Member(kls, name, signature, false, false);
        }

        public static IntPtr GetStaticMethodID(IntPtr jclass, string name, string signature)
        {
            return Member(jclass, name, signature, true, false);
        }

        public static IntPtr GetFieldID(IntPtr jclass, string name, string signature)
        {
            return Member(jclass, name, signature, false, true);
        }

        public static IntPtr GetStaticFieldID(IntPtr jclass, string name, string signature)
        {
            return Member(jclass, name, signature, true, true);
        }

        public static IntPtr GetObjectClass(IntPtr jobject)
        {
            if (jobject == IntPtr.Zero)
            {
                return IntPtr.Zero;
            }
            lock (sync)
            {
                string name;
                if (objectClasses.TryGetValue(jobject, out name))
                {
                    return FindClass(name);
                }
            }
            var peer = GetPeer(jobject);
            return peer != null ? FindClass(peer.GetType()) : FindClass("java/lang/Object");
        }

        public static string GetClassNameFromInstance(IntPtr jobject)
        {
            var kls = GetObjectClass(jobject);
            lock (sync)
            {
                string name;
                return classNames.TryGetValue(kls, out name) ? name.Replace('/', '.') : "java.lang.Object";
            }
        }

        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz)
        {
            // Ignores clazz: any non-zero handle counts as an instance of every class and zero
            // counts as none, while JNI checks the class hierarchy and treats a null object as an
            // instance of any class.
            return obj != IntPtr.Zero;
        }

        public static bool IsSameObject(IntPtr ref1, IntPtr ref2)
        {
            // Compares handle values only, whereas JNI compares the objects the references point
            // to; this stub matches JNI only because its reference calls below hand back the same
            // value.
            return ref1 == ref2;
        }

        // ---- references

        public static IntPtr NewGlobalRef(IntPtr jobject)
        {
            // Returns the same handle value, where JNI makes a new global reference with its own
            // value; the Delete*Ref calls below have empty bodies and free nothing.
            return jobject;
        }

        public static void DeleteGlobalRef(IntPtr jobject)
        {
        }

        public static void DeleteLocalRef(IntPtr jobject)
        {
        }

        public static void DeleteWeakGlobalRef(IntPtr jobject)
        {
        }

        /// <summary>
        /// Returns the same handle value instead of a new local reference.
        /// </summary>
        public static IntPtr NewLocalRef(IntPtr jobject)
        {
            return jobject;
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            return value == null ? IntPtr.Zero : value.Handle;
        }

        public static IntPtr ToJniHandle(IJavaObject value)
        {
            return value == null ? IntPtr.Zero : value.Handle;
        }

        // ---- object creation

        internal static IntPtr NewInstance(string className)
        {
            var handle = NewHandle();
            lock (sync)
            {
                objectClasses[handle] = className;
            }
            return handle;
        }

        /// <summary>
        /// Ignores the constructor signature and arguments and runs no Java constructor; it only
        /// records the class name for a new handle, for GetObjectClass to find.
        /// </summary>
        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters)
        {
            return NewInstance(JavaNameOf(type));
        }

        public static unsafe IntPtr StartCreateInstance(Type type, string jniCtorSignature, JValue* constructorParameters)
        {
            return NewInstance(JavaNameOf(type));
        }

        public static IntPtr StartCreateInstance(string jniClassName, string jniCtorSignature, params JValue[] constructorParameters)
        {
            return NewInstance(jniClassName);
        }

        public static unsafe IntPtr StartCreateInstance(string jniClassName, string jniCtorSignature, JValue* constructorParameters)
        {
            return NewInstance(jniClassName);
        }

        /// <summary>
        /// No Java constructor runs here; the call only reaches a JavaSide registered for the
        /// class, which sees it as "&lt;init&gt;".
        /// </summary>
        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
        {
            var instance = NewInstanceOfClass(jclass);
            Route(instance, constructorId, constructorParameters, out _);
            return instance;
        }

        public static unsafe IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
        {
            var instance = NewInstanceOfClass(jclass);
            Route(instance, constructorId, Args(constructorId, constructorParameters), out _);
            return instance;
        }

        static IntPtr NewInstanceOfClass(IntPtr jclass)
        {
            string name;
            lock (sync)
            {
                if (!classNames.TryGetValue(jclass, out name))
                {
                    name = "java/lang/Object";
                }
            }
            return NewInstance(name);
        }

        /// <summary>
        /// Empty bodies, so no constructor runs on the instance, unlike Mono.Android.
        /// </summary>
        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
        {
        }

        public static unsafe void FinishCreateInstance(IntPtr instance, string jniCtorSignature, JValue* constructorParameters)
        {
        }

        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
        {
        }

        public static unsafe void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
        {
        }

        /// <summary>
        /// Ignores jmethod and parms, runs no constructor and, unlike the jclass overloads of
        /// StartCreateInstance, does not pass the call to a registered JavaSide.
        /// </summary>
        public static IntPtr NewObject(IntPtr jclass, IntPtr jmethod, params JValue[] parms)
        {
            return NewInstanceOfClass(jclass);
        }

        public static unsafe IntPtr NewObject(IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            return NewInstanceOfClass(jclass);
        }

        public static IntPtr AllocObject(Type type)
        {
            return NewInstance(JavaNameOf(type));
        }

        // ---- strings and arrays

        public static IntPtr NewString(string text)
        {
            return text == null ? IntPtr.Zero : NewHandle(text);
        }

        public static IntPtr NewString(char[] text, int length)
        {
            return text == null ? IntPtr.Zero : NewHandle(new string(text, 0, length));
        }

        /// <summary>
        /// Ignores transfer, so no reference is released. A handle that holds no stored string
        /// answers its peer's ToString(), or an empty string when there is no peer, where
        /// Mono.Android reads the characters of the Java string.
        /// </summary>
        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            if (value == IntPtr.Zero)
            {
                return null;
            }
            var stored = GetValue(value);
            if (stored == null)
            {
                var peer = GetPeer(value);
                return peer != null ? peer.ToString() : string.Empty;
            }
            return stored as string ?? stored.ToString();
        }

        /// <summary>
        /// Ignores transfer and reads only values stored by NewArray or CopyArray. Elements that
        /// cannot be converted become null or the type's default. Any other non-zero handle gives
        /// an empty array, where Mono.Android copies the Java array's elements.
        /// </summary>
        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            if (array_ptr == IntPtr.Zero)
            {
                return null;
            }
            var stored = GetValue(array_ptr);
            var type = element_type ?? typeof(object);
            if (stored is Array source)
            {
                var copy = Array.CreateInstance(type, source.Length);
                for (int i = 0; i < source.Length; i++)
                {
                    copy.SetValue(ConvertElement(source.GetValue(i), type), i);
                }
                return copy;
            }
            if (stored is IList list)
            {
                var copy = Array.CreateInstance(type, list.Count);
                for (int i = 0; i < list.Count; i++)
                {
                    copy.SetValue(ConvertElement(list[i], type), i);
                }
                return copy;
            }
            return Array.CreateInstance(type, 0);
        }

        public static T[] GetArray<T>(IntPtr array_ptr)
        {
            return (T[])GetArray(array_ptr, JniHandleOwnership.DoNotTransfer, typeof(T));
        }

        static object ConvertElement(object item, Type type)
        {
            if (item == null || type.IsInstanceOfType(item))
            {
                return item;
            }
            if (item is IntPtr handle)
            {
                if (type == typeof(string))
                {
                    return GetString(handle, JniHandleOwnership.DoNotTransfer);
                }
                if (typeof(IJavaObject).IsAssignableFrom(type))
                {
                    return Java.Lang.Object.GetObject(handle, JniHandleOwnership.DoNotTransfer, type);
                }
            }
            try
            {
                return Convert.ChangeType(item, type);
            }
            catch (Exception)
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
        }

        public static IntPtr NewArray<T>(T[] array)
        {
            return array == null ? IntPtr.Zero : NewHandle(array.Clone());
        }

        public static IntPtr NewArray(Array value, Type elementType = null)
        {
            return value == null ? IntPtr.Zero : NewHandle(value.Clone());
        }

        /// <summary>
        /// Replaces the stored value with a clone of src, so the array at dest takes src's length,
        /// where Mono.Android writes the elements into the existing Java array.
        /// </summary>
        public static void CopyArray<T>(T[] src, IntPtr dest)
        {
            if (src == null || dest == IntPtr.Zero)
            {
                return;
            }
            lock (sync)
            {
                values[dest] = src.Clone();
            }
        }

        public static void CopyArray<T>(IntPtr src, T[] dest)
        {
            var copy = GetArray<T>(src);
            if (copy != null && dest != null)
            {
                Array.Copy(copy, dest, Math.Min(copy.Length, dest.Length));
            }
        }

        /// <summary>
        /// Zero for any handle that has no stored array, rather than the length of a Java array.
        /// </summary>
        public static int GetArrayLength(IntPtr array_ptr)
        {
            var stored = GetValue(array_ptr) as Array;
            return stored == null ? 0 : stored.Length;
        }

        // ---- method calls: the default of the declared return type

        static IntPtr ObjectResult(IntPtr methodOrField)
        {
            string type;
            lock (sync)
            {
                memberSignatures.TryGetValue(methodOrField, out type);
            }
            return DefaultObject(type);
        }

        static IntPtr DefaultObject(string type)
        {
            if (type == null || type == "V")
            {
                return IntPtr.Zero;
            }
            if (type == "Ljava/lang/String;" || type == "Ljava/lang/CharSequence;")
            {
                return NewString(string.Empty);
            }
            if (type.StartsWith("[", StringComparison.Ordinal))
            {
                return NewHandle(new object[0]);
            }
            if (!CreateObjectResults)
            {
                return IntPtr.Zero;
            }
            var name = type.StartsWith("L", StringComparison.Ordinal) && type.EndsWith(";", StringComparison.Ordinal)
                ? type.Substring(1, type.Length - 2)
                : type;
            return NewInstance(name);
        }

        static object FieldValue(IntPtr jobject, IntPtr field)
        {
            lock (sync)
            {
                object value;
                return fields.TryGetValue((jobject, field), out value) ? value : null;
            }
        }

        static T Field<T>(IntPtr jobject, IntPtr field)
        {
            var value = FieldValue(jobject, field);
            if (value is T typed)
            {
                return typed;
            }
            if (value != null)
            {
                try
                {
                    return (T)Convert.ChangeType(value, typeof(T));
                }
                catch (Exception)
                {
                }
            }
            return default(T);
        }

        static void StoreField(IntPtr jobject, IntPtr field, object value)
        {
            lock (sync)
            {
                fields[(jobject, field)] = value;
            }
        }

        static IntPtr ObjectField(IntPtr jobject, IntPtr field)
        {
            lock (sync)
            {
                object value;
                if (fields.TryGetValue((jobject, field), out value))
                {
                    return value is IntPtr ptr ? ptr : IntPtr.Zero;
                }
                // A field read twice answers the same object (Java enum constants compare by reference).
                var created = ObjectResult(field);
                fields[(jobject, field)] = created;
                return created;
            }
        }

        // ---- Java sides: where a vendor SDK's Java code stands in (stubs/Vendors/Droid), it answers

        /// <summary>Hands the calls on the Java class's objects and statics to the side (one side a class).</summary>
        public static void RegisterJavaSide(string className, JavaSide side)
        {
            lock (sync)
            {
                sides[className] = side;
            }
        }

        /// <summary>The side of the object's own class takes the call, else the side of the class the method was looked up on.</summary>
        static bool Route(IntPtr self, IntPtr jmethod, JValue[] args, out object result)
        {
            result = null;
            JavaSide side = null;
            (string Class, string Name, string Signature) method;
            lock (sync)
            {
                if (sides.Count == 0 || !methods.TryGetValue(jmethod, out method))
                {
                    return false;
                }
                string own;
                if (self == IntPtr.Zero || !objectClasses.TryGetValue(self, out own) || !sides.TryGetValue(own, out side))
                {
                    sides.TryGetValue(method.Class ?? "", out side);
                }
            }
            return side != null && side.Call(self, method.Name, args ?? new JValue[0], out result);
        }

        static unsafe JValue[] Args(IntPtr jmethod, JValue* parms)
        {
            (string Class, string Name, string Signature) method;
            lock (sync)
            {
                if (parms == null || sides.Count == 0 || !methods.TryGetValue(jmethod, out method))
                {
                    return null;
                }
            }
            var count = 0;
            var signature = method.Signature;
            for (int n = signature.IndexOf('(') + 1; n < signature.Length && signature[n] != ')'; n++, count++)
            {
                while (signature[n] == '[')
                {
                    n++;
                }
                if (signature[n] == 'L')
                {
                    n = signature.IndexOf(';', n);
                }
            }
            var args = new JValue[count];
            for (int n = 0; n < count; n++)
            {
                args[n] = parms[n];
            }
            return args;
        }

        static T Answer<T>(IntPtr self, IntPtr jmethod, JValue[] args, T otherwise)
        {
            object result;
            return Route(self, jmethod, args, out result) && result != null ? (T)Convert.ChangeType(result, typeof(T)) : otherwise;
        }

        static IntPtr AnswerObject(IntPtr self, IntPtr jmethod, JValue[] args)
        {
            object result;
            if (!Route(self, jmethod, args, out result))
            {
                return ObjectResult(jmethod);
            }
            if (result is string text)
            {
                return NewString(text);
            }
            if (result is IJavaObject peer)
            {
                return peer.Handle;
            }
            if (result is IEnumerable items)
            {
                return NewHandle(items);
            }
            return result is IntPtr handle ? handle : IntPtr.Zero;
        }

        /// <summary>
        /// The jclass argument of the Nonvirtual overloads is ignored, so they behave like the
        /// virtual ones. With no registered JavaSide answering, object results come from
        /// DefaultObject rather than from running any Java code.
        /// </summary>
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) { return AnswerObject(jobject, jmethod, null); }
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return AnswerObject(jobject, jmethod, parms); }
        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return AnswerObject(jobject, jmethod, Args(jmethod, parms)); }
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return AnswerObject(jobject, jmethod, null); }
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return AnswerObject(jobject, jmethod, parms); }
        public static unsafe IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return AnswerObject(jobject, jmethod, Args(jmethod, parms)); }
        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod) { return AnswerObject(IntPtr.Zero, jmethod, null); }
        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return AnswerObject(IntPtr.Zero, jmethod, parms); }
        public static unsafe IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { return AnswerObject(IntPtr.Zero, jmethod, Args(jmethod, parms)); }

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) { Route(jobject, jmethod, null, out _); }
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { Route(jobject, jmethod, parms, out _); }
        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { Route(jobject, jmethod, Args(jmethod, parms), out _); }
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { Route(jobject, jmethod, null, out _); }
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { Route(jobject, jmethod, parms, out _); }
        public static unsafe void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { Route(jobject, jmethod, Args(jmethod, parms), out _); }
        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod) { Route(IntPtr.Zero, jmethod, null, out _); }
        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { Route(IntPtr.Zero, jmethod, parms, out _); }
        public static unsafe void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { Route(IntPtr.Zero, jmethod, Args(jmethod, parms), out _); }

        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) { return Answer(jobject, jmethod, null, false); }
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return Answer(jobject, jmethod, parms, false); }
        public static unsafe bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return Answer(jobject, jmethod, Args(jmethod, parms), false); }
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return Answer(jobject, jmethod, null, false); }
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return Answer(jobject, jmethod, parms, false); }
        public static unsafe bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return Answer(jobject, jmethod, Args(jmethod, parms), false); }
        public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod) { return Answer(IntPtr.Zero, jmethod, null, false); }
        public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return Answer(IntPtr.Zero, jmethod, parms, false); }
        public static unsafe bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { return Answer(IntPtr.Zero, jmethod, Args(jmethod, parms), false); }

        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) { return Answer(jobject, jmethod, null, 0); }
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return Answer(jobject, jmethod, parms, 0); }
        public static unsafe int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return Answer(jobject, jmethod, Args(jmethod, parms), 0); }
        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return Answer(jobject, jmethod, null, 0); }
        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return Answer(jobject, jmethod, parms, 0); }
        public static unsafe int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return Answer(jobject, jmethod, Args(jmethod, parms), 0); }
        public static int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod) { return Answer(IntPtr.Zero, jmethod, null, 0); }
        public static int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return Answer(IntPtr.Zero, jmethod, parms, 0); }
        public static unsafe int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { return Answer(IntPtr.Zero, jmethod, Args(jmethod, parms), 0); }

        public static long CallLongMethod(IntPtr jobject, IntPtr jmethod) { return Answer(jobject, jmethod, null, 0L); }
        public static long CallLongMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return Answer(jobject, jmethod, parms, 0L); }
        public static unsafe long CallLongMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return Answer(jobject, jmethod, Args(jmethod, parms), 0L); }
        public static long CallNonvirtualLongMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return Answer(jobject, jmethod, null, 0L); }
        public static long CallNonvirtualLongMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return Answer(jobject, jmethod, parms, 0L); }
        public static unsafe long CallNonvirtualLongMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return Answer(jobject, jmethod, Args(jmethod, parms), 0L); }
        public static long CallStaticLongMethod(IntPtr jclass, IntPtr jmethod) { return Answer(IntPtr.Zero, jmethod, null, 0L); }
        public static long CallStaticLongMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return Answer(IntPtr.Zero, jmethod, parms, 0L); }
        public static unsafe long CallStaticLongMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { return Answer(IntPtr.Zero, jmethod, Args(jmethod, parms), 0L); }

        /// <summary>
        /// All float calls answer 0 and, unlike the double calls, never reach a registered
        /// JavaSide.
        /// </summary>
        public static float CallFloatMethod(IntPtr jobject, IntPtr jmethod) { return 0; }
        public static float CallFloatMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static unsafe float CallFloatMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return 0; }
        public static float CallNonvirtualFloatMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return 0; }
        public static float CallNonvirtualFloatMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static unsafe float CallNonvirtualFloatMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return 0; }
        public static float CallStaticFloatMethod(IntPtr jclass, IntPtr jmethod) { return 0; }
        public static float CallStaticFloatMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static unsafe float CallStaticFloatMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { return 0; }

        public static double CallDoubleMethod(IntPtr jobject, IntPtr jmethod) { return Answer(jobject, jmethod, null, 0.0); }
        public static double CallDoubleMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return Answer(jobject, jmethod, parms, 0.0); }
        public static unsafe double CallDoubleMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return Answer(jobject, jmethod, Args(jmethod, parms), 0.0); }
        public static double CallNonvirtualDoubleMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return Answer(jobject, jmethod, null, 0.0); }
        public static double CallNonvirtualDoubleMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return Answer(jobject, jmethod, parms, 0.0); }
        public static unsafe double CallNonvirtualDoubleMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return Answer(jobject, jmethod, Args(jmethod, parms), 0.0); }
        public static double CallStaticDoubleMethod(IntPtr jclass, IntPtr jmethod) { return Answer(IntPtr.Zero, jmethod, null, 0.0); }
        public static double CallStaticDoubleMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return Answer(IntPtr.Zero, jmethod, parms, 0.0); }
        public static unsafe double CallStaticDoubleMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { return Answer(IntPtr.Zero, jmethod, Args(jmethod, parms), 0.0); }

        /// <summary>
        /// Fixed results: short, byte and char calls answer 0 and reach no JavaSide.
        /// </summary>
        public static short CallShortMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static short CallNonvirtualShortMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static sbyte CallByteMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static sbyte CallNonvirtualByteMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static char CallCharMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return '\0'; }
        public static char CallNonvirtualCharMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return '\0'; }

        // ---- fields: what was written is read back

        public static IntPtr GetObjectField(IntPtr jobject, IntPtr jfieldID) { return ObjectField(jobject, jfieldID); }
        /// <summary>
        /// Reads what SetField stored for this handle and field, or the type's default when nothing
        /// was stored or the value will not convert. No Java field is read.
        /// </summary>
        public static bool GetBooleanField(IntPtr jobject, IntPtr jfieldID) { return Field<bool>(jobject, jfieldID); }
        public static sbyte GetByteField(IntPtr jobject, IntPtr jfieldID) { return Field<sbyte>(jobject, jfieldID); }
        public static char GetCharField(IntPtr jobject, IntPtr jfieldID) { return Field<char>(jobject, jfieldID); }
        public static short GetShortField(IntPtr jobject, IntPtr jfieldID) { return Field<short>(jobject, jfieldID); }
        public static int GetIntField(IntPtr jobject, IntPtr jfieldID) { return Field<int>(jobject, jfieldID); }
        public static long GetLongField(IntPtr jobject, IntPtr jfieldID) { return Field<long>(jobject, jfieldID); }
        public static float GetFloatField(IntPtr jobject, IntPtr jfieldID) { return Field<float>(jobject, jfieldID); }
        public static double GetDoubleField(IntPtr jobject, IntPtr jfieldID) { return Field<double>(jobject, jfieldID); }

        public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID) { return ObjectField(jclass, jfieldID); }
        public static bool GetStaticBooleanField(IntPtr jclass, IntPtr jfieldID) { return Field<bool>(jclass, jfieldID); }
        public static sbyte GetStaticByteField(IntPtr jclass, IntPtr jfieldID) { return Field<sbyte>(jclass, jfieldID); }
        public static char GetStaticCharField(IntPtr jclass, IntPtr jfieldID) { return Field<char>(jclass, jfieldID); }
        public static short GetStaticShortField(IntPtr jclass, IntPtr jfieldID) { return Field<short>(jclass, jfieldID); }
        public static int GetStaticIntField(IntPtr jclass, IntPtr jfieldID) { return Field<int>(jclass, jfieldID); }
        public static long GetStaticLongField(IntPtr jclass, IntPtr jfieldID) { return Field<long>(jclass, jfieldID); }
        public static float GetStaticFloatField(IntPtr jclass, IntPtr jfieldID) { return Field<float>(jclass, jfieldID); }
        public static double GetStaticDoubleField(IntPtr jclass, IntPtr jfieldID) { return Field<double>(jclass, jfieldID); }

        public static void SetField(IntPtr jobject, IntPtr jfieldID, IntPtr val) { StoreField(jobject, jfieldID, val); }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, bool val) { StoreField(jobject, jfieldID, val); }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, sbyte val) { StoreField(jobject, jfieldID, val); }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, char val) { StoreField(jobject, jfieldID, val); }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, short val) { StoreField(jobject, jfieldID, val); }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, int val) { StoreField(jobject, jfieldID, val); }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, long val) { StoreField(jobject, jfieldID, val); }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, float val) { StoreField(jobject, jfieldID, val); }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, double val) { StoreField(jobject, jfieldID, val); }

        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, IntPtr val) { StoreField(jclass, jfieldID, val); }
        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, bool val) { StoreField(jclass, jfieldID, val); }
        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, sbyte val) { StoreField(jclass, jfieldID, val); }
        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, char val) { StoreField(jclass, jfieldID, val); }
        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, short val) { StoreField(jclass, jfieldID, val); }
        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, int val) { StoreField(jclass, jfieldID, val); }
        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, long val) { StoreField(jclass, jfieldID, val); }
        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, float val) { StoreField(jclass, jfieldID, val); }
        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, double val) { StoreField(jclass, jfieldID, val); }

        // ---- exceptions

        public static void ExceptionClear()
        {
        }

        /// <summary>
        /// Always zero, so no Java exception is ever reported; ExceptionClear has an empty body.
        /// </summary>
        public static IntPtr ExceptionOccurred()
        {
            return IntPtr.Zero;
        }
    }

    /// <summary>
    /// The Java code of a vendor SDK that a binding calls, written in C# where the SDK can't be had (its
    /// stand-ins are in stubs/Vendors/Droid). Registered for a Java class with JNIEnv.RegisterJavaSide, it
    /// takes the calls on that class's objects and statics.
    /// </summary>
    public abstract class JavaSide
    {
        /// <summary>
        /// Answers the call of the method ("&lt;init&gt;" for a constructor) on self (IntPtr.Zero for a static);
        /// false leaves the default answer. The result is a bool, a number, a string, an array or list (of handles), a Java object, a handle or null.
        /// </summary>
        public abstract bool Call(IntPtr self, string method, JValue[] args, out object result);

        protected static string Text(JValue arg)
        {
            return JNIEnv.GetString(arg.Reference, JniHandleOwnership.DoNotTransfer);
        }

        protected static int Int(JValue arg)
        {
            return arg.Int;
        }

        /// <summary>The managed object behind a Java object argument (the app's own delegates and activities).</summary>
        protected static object Peer(JValue arg)
        {
            return JNIEnv.GetPeer(arg.Reference);
        }

        /// <summary>A new Java object of the class, as the SDK's code would create it.</summary>
        protected static IntPtr NewObject(string className)
        {
            return JNIEnv.NewInstance(className);
        }

        /// <summary>A static field of a class: an enum constant, the same object each time.</summary>
        protected static IntPtr Constant(string className, string name)
        {
            var kls = JNIEnv.FindClass(className);
            return JNIEnv.GetStaticObjectField(kls, JNIEnv.GetStaticFieldID(kls, name, "L" + className + ";"));
        }

        /// <summary>Marks the java.util.Observable changed and tells its observers, as the SDK's subclass of it does.</summary>
        protected static void NotifyObservers(IntPtr observable, string data)
        {
            var peer = JNIEnv.GetPeer(observable) as Java.Util.Observable;
            if (peer != null)
            {
                peer.NotifyChanged(data);
            }
        }
    }

    public static class JNINativeWrapper
    {
        /// <summary>Java calls into managed code never arrive here, so the delegate is returned as it is.</summary>
        public static Delegate CreateDelegate(Delegate dlg)
        {
            // Unlike Mono.Android, which wraps the delegate so that managed exceptions are passed
            // to Java, this stub hands back the same delegate after the null check.
            if (dlg == null)
            {
                throw new ArgumentNullException("dlg");
            }
            return dlg;
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Interface | AttributeTargets.Field | AttributeTargets.Enum, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector)
            : this(name)
        {
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; set; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
        public int ApiSince { get; set; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers;
        public bool Conditional;
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class IntDefinitionAttribute : Attribute
    {
        public IntDefinitionAttribute(string constantMember)
        {
            ConstantMember = constantMember;
        }

        public string ConstantMember { get; set; }
        public string JniField { get; set; }
    }

    /// <summary>The same registry as Java.Interop.TypeManager (generated code names either).</summary>
    public static class TypeManager
    {
        public static void RegisterPackages(string[] packageNames, Converter<string, Type>[] lookups)
        {
            Java.Interop.TypeManager.RegisterPackages(packageNames, lookups);
        }

        public static void RegisterPackages(string[] packageNames, Func<string, Type>[] lookups)
        {
            Java.Interop.TypeManager.RegisterPackages(packageNames, lookups);
        }

        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            return Java.Interop.TypeManager.LookupTypeMapping(mappings, javaType);
        }
    }

    public static class ResourceIdManager
    {
        public static event Action IdValuesUpdated;

        public static void UpdateIdValues()
        {
            var handler = IdValuesUpdated;
            if (handler != null)
            {
                handler();
            }
        }
    }

    public class RaiseThrowableEventArgs : EventArgs
    {
        public RaiseThrowableEventArgs(Exception e)
        {
            Exception = e;
        }

        public bool Handled { get; set; }
        public Exception Exception { get; private set; }
    }

    public static class AndroidEnvironment
    {
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

        /// <summary>The host calls this with an exception escaping the main loop; true when a handler took it.</summary>
        public static bool RaiseUnhandled(Exception e)
        {
            var handler = UnhandledExceptionRaiser;
            if (handler == null)
            {
                return false;
            }
            var args = new RaiseThrowableEventArgs(e);
            handler(null, args);
            return args.Handled;
        }
    }
}
