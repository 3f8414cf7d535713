// Stand-in for MvvmCross 3 (Cirrious.CrossCore, Cirrious.CrossCore.IoC): the static Mvx facade and a working IoC container.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Exceptions;
using Cirrious.CrossCore.IoC;
using Cirrious.CrossCore.Platform;

namespace Cirrious.CrossCore
{
    /// <summary>
    /// Static entry to the IoC container and the trace. The container is created on first use.
    /// </summary>
    public static class Mvx
    {
        private static IMvxIoCProvider Provider
        {
            // In MvvmCross these static calls use the existing container and fail with a null
            // reference when none was initialized; this stub creates the container on first use
            // instead.
            get { return MvxSimpleIoCContainer.Instance ?? MvxSimpleIoCContainer.Initialize(); }
        }

        public static bool CanResolve<TService>() where TService : class
        {
            return Provider.CanResolve<TService>();
        }

        public static bool CanResolve(Type serviceType)
        {
            return Provider.CanResolve(serviceType);
        }

        public static TService Resolve<TService>() where TService : class
        {
            return Provider.Resolve<TService>();
        }

        public static object Resolve(Type serviceType)
        {
            return Provider.Resolve(serviceType);
        }

        public static bool TryResolve<TService>(out TService service) where TService : class
        {
            return Provider.TryResolve(out service);
        }

        public static bool TryResolve(Type serviceType, out object service)
        {
            return Provider.TryResolve(serviceType, out service);
        }

        public static TService Create<TService>() where TService : class
        {
            return Provider.Create<TService>();
        }

        public static TService GetSingleton<TService>() where TService : class
        {
            return Provider.GetSingleton<TService>();
        }

        public static void RegisterSingleton<TInterface>(TInterface service) where TInterface : class
        {
            Provider.RegisterSingleton(service);
        }

        public static void RegisterSingleton<TInterface>(Func<TInterface> serviceConstructor) where TInterface : class
        {
            Provider.RegisterSingleton(serviceConstructor);
        }

        public static void RegisterSingleton(Type interfaceType, object service)
        {
            Provider.RegisterSingleton(interfaceType, service);
        }

        public static void RegisterSingleton(Type interfaceType, Func<object> serviceConstructor)
        {
            Provider.RegisterSingleton(interfaceType, serviceConstructor);
        }

        public static void ConstructAndRegisterSingleton<TInterface, TType>()
            where TInterface : class
            where TType : class, TInterface
        {
            var instance = Provider.IoCConstruct<TType>();
            Provider.RegisterSingleton<TInterface>(instance);
        }

        public static void LazyConstructAndRegisterSingleton<TInterface, TType>()
            where TInterface : class
            where TType : class, TInterface
        {
            Provider.RegisterSingleton<TInterface>(() => Provider.IoCConstruct<TType>());
        }

        public static void LazyConstructAndRegisterSingleton<TInterface>(Func<TInterface> constructor)
            where TInterface : class
        {
            Provider.RegisterSingleton(constructor);
        }

        public static void RegisterType<TInterface, TType>()
            where TInterface : class
            where TType : class, TInterface
        {
            Provider.RegisterType<TInterface, TType>();
        }

        public static void RegisterType<TInterface>(Func<TInterface> constructor) where TInterface : class
        {
            Provider.RegisterType(constructor);
        }

        public static void RegisterType(Type interfaceType, Type implementationType)
        {
            Provider.RegisterType(interfaceType, implementationType);
        }

        public static T IocConstruct<T>() where T : class
        {
            return Provider.IoCConstruct<T>();
        }

        public static object IocConstruct(Type type)
        {
            return Provider.IoCConstruct(type);
        }

        public static void CallbackWhenRegistered<T>(Action<T> action) where T : class
        {
            Provider.CallbackWhenRegistered(action);
        }

        public static void CallbackWhenRegistered<T>(Action action) where T : class
        {
            Provider.CallbackWhenRegistered<T>(action);
        }

        public static void CallbackWhenRegistered(Type type, Action action)
        {
            Provider.CallbackWhenRegistered(type, action);
        }

        public static void Trace(string message, params object[] args)
        {
            MvxTrace.Trace(MvxTraceLevel.Diagnostic, message, args);
        }

        public static void Trace(MvxTraceLevel level, string message, params object[] args)
        {
            MvxTrace.Trace(level, message, args);
        }

        public static void Warning(string message, params object[] args)
        {
            MvxTrace.Trace(MvxTraceLevel.Warning, message, args);
        }

        public static void Error(string message, params object[] args)
        {
            MvxTrace.Trace(MvxTraceLevel.Error, message, args);
        }

        public static void TaggedTrace(string tag, string message, params object[] args)
        {
            MvxTrace.TaggedTrace(MvxTraceLevel.Diagnostic, tag, message, args);
        }

        public static void TaggedWarning(string tag, string message, params object[] args)
        {
            MvxTrace.TaggedTrace(MvxTraceLevel.Warning, tag, message, args);
        }

        public static void TaggedError(string tag, string message, params object[] args)
        {
            MvxTrace.TaggedTrace(MvxTraceLevel.Error, tag, message, args);
        }
    }
}

namespace Cirrious.CrossCore.IoC
{
    public interface IMvxIoCProvider
    {
        bool CanResolve<T>() where T : class;
        bool CanResolve(Type type);
        T Resolve<T>() where T : class;
        object Resolve(Type type);
        bool TryResolve<T>(out T resolved) where T : class;
        bool TryResolve(Type type, out object resolved);
        T Create<T>() where T : class;
        object Create(Type type);
        T GetSingleton<T>() where T : class;
        object GetSingleton(Type type);
        void RegisterType<TFrom, TTo>() where TFrom : class where TTo : class, TFrom;
        void RegisterType<TInterface>(Func<TInterface> constructor) where TInterface : class;
        void RegisterType(Type t, Func<object> constructor);
        void RegisterType(Type tFrom, Type tTo);
        void RegisterSingleton<TInterface>(TInterface theObject) where TInterface : class;
        void RegisterSingleton(Type tInterface, object theObject);
        void RegisterSingleton<TInterface>(Func<TInterface> theConstructor) where TInterface : class;
        void RegisterSingleton(Type tInterface, Func<object> theConstructor);
        T IoCConstruct<T>() where T : class;
        object IoCConstruct(Type type);
        void CallbackWhenRegistered<T>(Action<T> action) where T : class;
        void CallbackWhenRegistered<T>(Action action) where T : class;
        void CallbackWhenRegistered(Type type, Action action);
    }

    /// <summary>
    /// Raised when a type can't be resolved or constructed.
    /// </summary>
    public class MvxIoCResolveException : MvxException
    {
        public MvxIoCResolveException(string message, params object[] args)
            : base(message, args)
        {
        }

        public MvxIoCResolveException(Exception innerException, string message, params object[] args)
            : base(innerException, message, args)
        {
        }
    }

    /// <summary>
    /// The container: singletons, lazy singletons (built once on first resolve), types (built on every
    /// resolve), and constructor injection choosing the public constructor with the most parameters
    /// whose parameters can all be resolved (or have defaults).
    /// </summary>
    public class MvxSimpleIoCContainer : MvxSingleton<IMvxIoCProvider>, IMvxIoCProvider
    {
        private enum ResolverKind
        {
            Singleton,
            LazySingleton,
            Dynamic
        }

        private sealed class Resolver
        {
            public ResolverKind Kind;
            public object Instance;
            public bool Created;
            public Func<object> Constructor;
            public readonly object Gate = new object();
        }

        private readonly Dictionary<Type, Resolver> _resolvers = new Dictionary<Type, Resolver>();
        private readonly Dictionary<Type, List<Action>> _waiters = new Dictionary<Type, List<Action>>();
        private readonly object _lock = new object();

        [ThreadStatic]
        private static HashSet<Type> _constructing;

        public static IMvxIoCProvider Initialize()
        {
            lock (typeof(MvxSimpleIoCContainer))
            {
                if (Instance != null)
                {
                    return Instance;
                }

                return new MvxSimpleIoCContainer();
            }
        }

        /// <summary>
        /// Drops the current container so the next Mvx call starts with an empty one (for tests and restarts).
        /// </summary>
        public static void Reset()
        {
            lock (typeof(MvxSimpleIoCContainer))
            {
                ClearAllSingletons();
            }
        }

        public bool CanResolve<T>() where T : class
        {
            return CanResolve(typeof(T));
        }

        public bool CanResolve(Type type)
        {
            lock (_lock)
            {
                return _resolvers.ContainsKey(type);
            }
        }

        public T Resolve<T>() where T : class
        {
            return (T)Resolve(typeof(T));
        }

        public object Resolve(Type type)
        {
            object resolved;
            if (!InternalTryResolve(type, out resolved))
            {
                throw new MvxIoCResolveException("Failed to resolve type {0}", type.FullName);
            }

            return resolved;
        }

        public bool TryResolve<T>(out T resolved) where T : class
        {
            object item;
            var found = TryResolve(typeof(T), out item);
            resolved = item as T;
            return found && resolved != null;
        }

        public bool TryResolve(Type type, out object resolved)
        {
            try
            {
                return InternalTryResolve(type, out resolved);
            }
            catch (MvxIoCResolveException)
            {
                resolved = null;
                return false;
            }
        }

        public T Create<T>() where T : class
        {
            return (T)Create(typeof(T));
        }

        public object Create(Type type)
        {
            Resolver resolver;
            lock (_lock)
            {
                _resolvers.TryGetValue(type, out resolver);
            }

            if (resolver == null)
            {
                throw new MvxIoCResolveException("Failed to create type {0}: not registered", type.FullName);
            }

            if (resolver.Kind == ResolverKind.Dynamic)
            {
                return resolver.Constructor();
            }

            return Resolve(type);
        }

        public T GetSingleton<T>() where T : class
        {
            return (T)GetSingleton(typeof(T));
        }

        public object GetSingleton(Type type)
        {
            Resolver resolver;
            lock (_lock)
            {
                _resolvers.TryGetValue(type, out resolver);
            }

            if (resolver == null || resolver.Kind == ResolverKind.Dynamic)
            {
                throw new MvxIoCResolveException("No singleton registered for {0}", type.FullName);
            }

            return Resolve(type);
        }

        public void RegisterType<TFrom, TTo>() where TFrom : class where TTo : class, TFrom
        {
            RegisterType(typeof(TFrom), typeof(TTo));
        }

        public void RegisterType<TInterface>(Func<TInterface> constructor) where TInterface : class
        {
            RegisterType(typeof(TInterface), () => constructor());
        }

        public void RegisterType(Type t, Func<object> constructor)
        {
            InternalSet(t, new Resolver { Kind = ResolverKind.Dynamic, Constructor = constructor });
        }

        public void RegisterType(Type tFrom, Type tTo)
        {
            RegisterType(tFrom, () => IoCConstruct(tTo));
        }

        public void RegisterSingleton<TInterface>(TInterface theObject) where TInterface : class
        {
            RegisterSingleton(typeof(TInterface), theObject);
        }

        public void RegisterSingleton(Type tInterface, object theObject)
        {
            InternalSet(tInterface, new Resolver { Kind = ResolverKind.Singleton, Instance = theObject, Created = true });
        }

        public void RegisterSingleton<TInterface>(Func<TInterface> theConstructor) where TInterface : class
        {
            RegisterSingleton(typeof(TInterface), () => theConstructor());
        }

        public void RegisterSingleton(Type tInterface, Func<object> theConstructor)
        {
            InternalSet(tInterface, new Resolver { Kind = ResolverKind.LazySingleton, Constructor = theConstructor });
        }

        public T IoCConstruct<T>() where T : class
        {
            return (T)IoCConstruct(typeof(T));
        }

        public object IoCConstruct(Type type)
        {
            if (type.IsAbstract || type.IsInterface)
            {
                throw new MvxIoCResolveException("Cannot construct abstract type {0}", type.FullName);
            }

            var constructors = type.GetConstructors(BindingFlags.Instance | BindingFlags.Public)
                .OrderByDescending(c => c.GetParameters().Length)
                .ToList();
            if (constructors.Count == 0)
            {
                throw new MvxIoCResolveException("No public constructor on {0}", type.FullName);
            }

            var constructing = _constructing ?? (_constructing = new HashSet<Type>());
            if (!constructing.Add(type))
            {
                throw new MvxIoCResolveException("Circular dependency while constructing {0}", type.FullName);
            }

            try
            {
                foreach (var constructor in constructors)
                {
                    var parameters = constructor.GetParameters();
                    if (!parameters.All(p => CanResolve(p.ParameterType) || p.HasDefaultValue))
                    {
                        continue;
                    }

                    var arguments = new object[parameters.Length];
                    for (var i = 0; i < parameters.Length; i++)
                    {
                        var parameter = parameters[i];
                        if (CanResolve(parameter.ParameterType))
                        {
                            arguments[i] = Resolve(parameter.ParameterType);
                        }
                        else
                        {
                            arguments[i] = parameter.DefaultValue;
                        }
                    }

                    try
                    {
                        return constructor.Invoke(arguments);
                    }
                    catch (TargetInvocationException exception)
                    {
                        throw new MvxIoCResolveException(exception.InnerException ?? exception,
                                                         "Constructor of {0} failed", type.FullName);
                    }
                }

                var missing = string.Join(", ", constructors[constructors.Count - 1].GetParameters()
                    .Where(p => !CanResolve(p.ParameterType))
                    .Select(p => p.ParameterType.Name));
                throw new MvxIoCResolveException("Cannot construct {0}: unresolved parameters {1}", type.FullName, missing);
            }
            finally
            {
                constructing.Remove(type);
            }
        }

        public void CallbackWhenRegistered<T>(Action<T> action) where T : class
        {
            CallbackWhenRegistered(typeof(T), () => action(Resolve<T>()));
        }

        public void CallbackWhenRegistered<T>(Action action) where T : class
        {
            CallbackWhenRegistered(typeof(T), action);
        }

        public void CallbackWhenRegistered(Type type, Action action)
        {
            lock (_lock)
            {
                if (!_resolvers.ContainsKey(type))
                {
                    List<Action> list;
                    if (!_waiters.TryGetValue(type, out list))
                    {
                        list = new List<Action>();
                        _waiters[type] = list;
                    }

                    list.Add(action);
                    return;
                }
            }

            action();
        }

        private void InternalSet(Type type, Resolver resolver)
        {
            List<Action> waiting;
            lock (_lock)
            {
                _resolvers[type] = resolver;
                if (_waiters.TryGetValue(type, out waiting))
                {
                    _waiters.Remove(type);
                }
            }

            if (waiting != null)
            {
                // every waiting callback runs; the first failure is rethrown afterwards
                Exception first = null;
                foreach (var action in waiting)
                {
                    try
                    {
                        action();
                    }
                    catch (Exception exception)
                    {
                        Mvx.Error("Callback on registration of {0} failed: {1}", type.Name, exception);
                        first = first ?? exception;
                    }
                }

                if (first != null)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(first).Throw();
                }
            }
        }

        private bool InternalTryResolve(Type type, out object resolved)
        {
            Resolver resolver;
            lock (_lock)
            {
                _resolvers.TryGetValue(type, out resolver);
            }

            if (resolver == null)
            {
                resolved = null;
                return false;
            }

            switch (resolver.Kind)
            {
                case ResolverKind.Singleton:
                    resolved = resolver.Instance;
                    return true;
                case ResolverKind.Dynamic:
                    resolved = resolver.Constructor();
                    return true;
                default:
                    lock (resolver.Gate)
                    {
                        if (!resolver.Created)
                        {
                            resolver.Instance = resolver.Constructor();
                            resolver.Created = true;
                        }

                        resolved = resolver.Instance;
                        return true;
                    }
            }
        }
    }
}
