// Stand-in for Mono.Android (Java.Interop): no Android device or Java VM here.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute(string[] typeParameters)
        {
            TypeParameters = typeParameters;
        }

        public string[] TypeParameters { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute()
        {
        }

        public ExportAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
        public string SuperArgumentsString { get; set; }
        public Type[] Throws { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class ExportFieldAttribute : Attribute
    {
        public ExportFieldAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>Keeps one listener implementor per event source, as the generated event accessors expect.</summary>
    public static class EventHelper
    {
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : Java.Lang.Object, TInterface
        {
            TImplementor impl = null;
            if (implementor == null || (impl = implementor.Target as TImplementor) == null)
            {
                impl = creator();
                implementor = new WeakReference(impl, true);
                setListener(impl);
            }
            add(impl);
        }

        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
            where TImplementor : Java.Lang.Object, TInterface
        {
            TImplementor impl = null;
            if (implementor == null || (impl = implementor.Target as TImplementor) == null)
            {
                return;
            }
            remove(impl);
            if (empty(impl))
            {
                unsetListener(impl);
                impl.Dispose();
                implementor = null;
            }
        }
    }

    public static class JavaObjectExtensions
    {
        /// <summary>Answers the instance itself when it already is a TResult, else a TResult wrapper over the same handle.</summary>
        public static TResult JavaCast<TResult>(this IJavaObject instance)
            where TResult : class, IJavaObject
        {
            if (instance == null)
            {
                return null;
            }
            if (instance is TResult result)
            {
                return result;
            }
            var cast = Java.Lang.Object.GetObject(instance.Handle, JniHandleOwnership.DoNotTransfer, typeof(TResult)) as TResult;
            if (cast == null)
            {
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.", instance.GetType().FullName, typeof(TResult).FullName));
            }
            return cast;
        }
    }


    public static class TypeManager
    {
        /// <summary>
        /// Registered packages are only stored in this stub and nothing here reads them back,
        /// whereas Mono.Android's TypeManager uses the registered lookups when it maps a Java type
        /// name to a managed type.
        /// </summary>
        static readonly List<KeyValuePair<string[], Converter<string, Type>[]>> packages = new List<KeyValuePair<string[], Converter<string, Type>[]>>();

        public static void RegisterPackages(string[] packageNames, Converter<string, Type>[] lookups)
        {
            lock (packages)
            {
                packages.Add(new KeyValuePair<string[], Converter<string, Type>[]>(packageNames ?? new string[0], lookups ?? new Converter<string, Type>[0]));
            }
        }

        public static void RegisterPackages(string[] packageNames, Func<string, Type>[] lookups)
        {
            RegisterPackages(packageNames, lookups == null ? null : lookups.Select(f => new Converter<string, Type>(f)).ToArray());
        }

        /// <summary>mappings: sorted "java/name:Managed.Type, Assembly" lines; answers the managed part or null.</summary>
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            if (mappings == null || javaType == null)
            {
                return null;
            }
            foreach (var mapping in mappings)
            {
                var colon = mapping.IndexOf(':');
                if (colon > 0 && string.CompareOrdinal(mapping, 0, javaType, 0, Math.Max(colon, javaType.Length)) == 0 && colon == javaType.Length)
                {
                    return mapping.Substring(colon + 1);
                }
            }
            return null;
        }
    }

}
