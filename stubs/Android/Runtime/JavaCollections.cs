// Stand-in for Mono.Android (Android.Runtime Java collections): no Android device or Java VM here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Android.Runtime
{
    /// <summary>Collections passed to and from the bindings: the handle stands for the managed collection itself.</summary>
    internal static class JavaCollectionHandles
    {
        /// <summary>
        /// No Java-side copy of the items is made, unlike Xamarin.Android, which copies a
        /// collection that is not already Java-backed into a new java.util collection.
        /// </summary>
        public static IntPtr ToHandle(object collection)
        {
            return collection == null ? IntPtr.Zero : JNIEnv.NewHandle(collection);
        }

        public static IEnumerable Items(IntPtr handle)
        {
            return handle == IntPtr.Zero ? null : JNIEnv.GetValue(handle) as IEnumerable;
        }

        public static T Convert<T>(object item)
        {
            if (item is T typed)
            {
                return typed;
            }
            if (item == null)
            {
                return default(T);
            }
            if (item is IntPtr handle)
            {
                if (typeof(T) == typeof(string))
                {
                    return (T)(object)JNIEnv.GetString(handle, JniHandleOwnership.DoNotTransfer);
                }
                if (typeof(IJavaObject).IsAssignableFrom(typeof(T)))
                {
                    return (T)(object)Java.Lang.Object.GetObject(handle, JniHandleOwnership.DoNotTransfer, typeof(T));
                }
            }
            try
            {
                return (T)System.Convert.ChangeType(item, typeof(T));
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }

    /// <summary>A java.util.List seen from managed code (items kept in managed memory).</summary>
    public class JavaList : IList
    {
        internal readonly List<object> items = new List<object>();

        public JavaList()
        {
        }

        public JavaList(IEnumerable items)
        {
            if (items != null)
            {
                foreach (var item in items)
                {
                    this.items.Add(item);
                }
            }
        }

        /// <summary>
        /// The items are copied into a new managed list, and transfer is ignored. Later changes to
        /// either list are therefore not seen by the other; the Xamarin.Android JavaList wraps the
        /// Java list behind the handle. A handle whose value is a string rather than a collection
        /// yields an empty list.
        /// </summary>
        public static JavaList FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            var source = JavaCollectionHandles.Items(handle);
            return new JavaList(source is string ? null : source);
        }

        public static IntPtr ToLocalJniHandle(IList items)
        {
            return JavaCollectionHandles.ToHandle(items);
        }

        public int Count
        {
            get { return items.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool IsFixedSize
        {
            get { return false; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return items; }
        }

        object IList.this[int index]
        {
            get { return items[index]; }
            set { items[index] = value; }
        }

        public int Add(object value)
        {
            items.Add(value);
            return items.Count - 1;
        }

        public void Clear()
        {
            items.Clear();
        }

        public bool Contains(object value)
        {
            return items.Contains(value);
        }

        public int IndexOf(object value)
        {
            return items.IndexOf(value);
        }

        public void Insert(int index, object value)
        {
            items.Insert(index, value);
        }

        public void Remove(object value)
        {
            items.Remove(value);
        }

        public void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }

        public void CopyTo(Array array, int index)
        {
            ((ICollection)items).CopyTo(array, index);
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    /// <summary>A typed java.util.List seen from managed code.</summary>
    public class JavaList<T> : JavaList, IList<T>
    {
        public JavaList()
        {
        }

        public JavaList(IEnumerable<T> items)
        {
            if (items != null)
            {
                foreach (var item in items)
                {
                    this.items.Add(item);
                }
            }
        }

        /// <summary>
        /// Like the untyped version, this copies each item through Convert instead of wrapping the
        /// Java list, and it ignores transfer.
        /// </summary>
        public static new JavaList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            var list = new JavaList<T>();
            var source = JavaCollectionHandles.Items(handle);
            if (source != null && !(source is string))
            {
                foreach (var item in source)
                {
                    list.items.Add(JavaCollectionHandles.Convert<T>(item));
                }
            }
            return list;
        }

        public static IntPtr ToLocalJniHandle(IList<T> items)
        {
            return JavaCollectionHandles.ToHandle(items);
        }

        public T this[int index]
        {
            get { return (T)items[index]; }
            set { items[index] = value; }
        }

        public void Add(T item)
        {
            items.Add(item);
        }

        public bool Contains(T item)
        {
            return items.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            for (int i = 0; i < items.Count; i++)
            {
                array[arrayIndex + i] = (T)items[i];
            }
        }

        public int IndexOf(T item)
        {
            return items.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            items.Insert(index, item);
        }

        public bool Remove(T item)
        {
            return items.Remove(item);
        }

        public new IEnumerator<T> GetEnumerator()
        {
            return items.Cast<T>().GetEnumerator();
        }
    }

    /// <summary>
    /// Being a List&lt;T&gt;, this array grows and shrinks with Add and Remove, unlike a Java
    /// array, whose length is fixed once created.
    /// </summary>
    public class JavaArray<T> : List<T>
    {
        public static JavaArray<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            var array = new JavaArray<T>();
            var items = JavaCollectionHandles.Items(handle);
            if (items != null && !(items is string))
            {
                foreach (var item in items)
                {
                    array.Add(JavaCollectionHandles.Convert<T>(item));
                }
            }
            return array;
        }

        public static IntPtr ToLocalJniHandle(IList<T> items)
        {
            return JavaCollectionHandles.ToHandle(items);
        }
    }

    public class JavaCollection : List<object>
    {
        public static JavaCollection FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            var collection = new JavaCollection();
            var items = JavaCollectionHandles.Items(handle);
            if (items != null && !(items is string))
            {
                foreach (var item in items)
                {
                    collection.Add(item);
                }
            }
            return collection;
        }

        public static IntPtr ToLocalJniHandle(ICollection items)
        {
            return JavaCollectionHandles.ToHandle(items);
        }
    }

    public class JavaCollection<T> : List<T>
    {
        public static JavaCollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            var collection = new JavaCollection<T>();
            var items = JavaCollectionHandles.Items(handle);
            if (items != null && !(items is string))
            {
                foreach (var item in items)
                {
                    collection.Add(JavaCollectionHandles.Convert<T>(item));
                }
            }
            return collection;
        }

        public static IntPtr ToLocalJniHandle(ICollection<T> items)
        {
            return JavaCollectionHandles.ToHandle(items);
        }
    }

    public class JavaSet : HashSet<object>
    {
        public static JavaSet FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            var set = new JavaSet();
            var items = JavaCollectionHandles.Items(handle);
            if (items != null && !(items is string))
            {
                foreach (var item in items)
                {
                    set.Add(item);
                }
            }
            return set;
        }

        public static IntPtr ToLocalJniHandle(ICollection items)
        {
            return JavaCollectionHandles.ToHandle(items);
        }
    }

    public class JavaSet<T> : HashSet<T>
    {
        public static JavaSet<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            var set = new JavaSet<T>();
            var items = JavaCollectionHandles.Items(handle);
            if (items != null && !(items is string))
            {
                foreach (var item in items)
                {
                    set.Add(JavaCollectionHandles.Convert<T>(item));
                }
            }
            return set;
        }

        public static IntPtr ToLocalJniHandle(ICollection<T> items)
        {
            return JavaCollectionHandles.ToHandle(items);
        }
    }

    public class JavaDictionary : Dictionary<object, object>
    {
        public static JavaDictionary FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            var dictionary = new JavaDictionary();
            if (JNIEnv.GetValue(handle) is IDictionary source)
            {
                foreach (DictionaryEntry entry in source)
                {
                    dictionary[entry.Key] = entry.Value;
                }
            }
            return dictionary;
        }

        public static IntPtr ToLocalJniHandle(IDictionary dictionary)
        {
            return JavaCollectionHandles.ToHandle(dictionary);
        }
    }

    public class JavaDictionary<K, V> : Dictionary<K, V>
    {
        public static JavaDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            var dictionary = new JavaDictionary<K, V>();
            if (JNIEnv.GetValue(handle) is IDictionary source)
            {
                foreach (DictionaryEntry entry in source)
                {
                    var key = JavaCollectionHandles.Convert<K>(entry.Key);
                    // Entries whose key converts to null are dropped, since Dictionary cannot hold
                    // a null key, whereas a java.util.HashMap can map a null key.
                    if (key != null)
                    {
                        dictionary[key] = JavaCollectionHandles.Convert<V>(entry.Value);
                    }
                }
            }
            return dictionary;
        }

        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary)
        {
            return JavaCollectionHandles.ToHandle(dictionary);
        }
    }
}
