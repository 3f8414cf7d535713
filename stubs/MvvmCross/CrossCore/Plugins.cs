// Stand-in for MvvmCross 3 (Cirrious.CrossCore.Plugins): plugin loaders, the plugin manager and bootstrap actions.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Cirrious.CrossCore.Plugins
{
    public interface IMvxPlugin
    {
        void Load();
    }

    public interface IMvxPluginLoader
    {
        void EnsureLoaded();
    }

    public interface IMvxPluginConfiguration
    {
    }

    public interface IMvxConfigurablePluginLoader : IMvxPluginLoader
    {
        void Configure(IMvxPluginConfiguration configuration);
    }

    public interface IMvxPluginManager
    {
        Func<Type, IMvxPluginConfiguration> ConfigurationSource { get; set; }
        bool IsPluginLoaded<T>() where T : IMvxPluginLoader;
        void EnsurePluginLoaded<TType>();
        void EnsurePluginLoaded(Type type);
        void EnsurePlatformAdaptionLoaded<T>() where T : IMvxPluginLoader;
        bool TryEnsurePlatformAdaptionLoaded<T>() where T : IMvxPluginLoader;
    }

    /// <summary>
    /// Loads plugins. EnsurePluginLoaded calls the loader's static Instance.EnsureLoaded() (or a new
    /// loader's). EnsurePlatformAdaptionLoaded finds the platform part by convention,
    /// "&lt;loader namespace&gt;.&lt;PlatformName&gt;.Plugin" (an IMvxPlugin with a public parameterless constructor),
    /// or from RegisterPlatformPlugin, creates it once and calls its Load().
    /// </summary>
    public class MvxPluginManager : IMvxPluginManager
    {
        private static readonly Dictionary<Type, Type> PlatformPlugins = new Dictionary<Type, Type>();

        private readonly HashSet<Type> _loadedLoaders = new HashSet<Type>();
        private readonly Dictionary<Type, IMvxPlugin> _loadedPlatformPlugins = new Dictionary<Type, IMvxPlugin>();
        private readonly object _lock = new object();

        public MvxPluginManager()
            : this("Droid")
        {
        }

        public MvxPluginManager(string platformName)
        {
            PlatformName = platformName;
        }

        public string PlatformName { get; set; }

        public Func<Type, IMvxPluginConfiguration> ConfigurationSource { get; set; }

        /// <summary>
        /// Names the platform plugin type for a loader explicitly (wins over the naming convention).
        /// </summary>
        public static void RegisterPlatformPlugin(Type loaderType, Type pluginType)
        {
            lock (PlatformPlugins)
            {
                PlatformPlugins[loaderType] = pluginType;
            }
        }

        public bool IsPluginLoaded<T>() where T : IMvxPluginLoader
        {
            lock (_lock)
            {
                return _loadedLoaders.Contains(typeof(T));
            }
        }

        public void EnsurePluginLoaded<TType>()
        {
            EnsurePluginLoaded(typeof(TType));
        }

        public void EnsurePluginLoaded(Type type)
        {
            lock (_lock)
            {
                if (!_loadedLoaders.Add(type))
                {
                    return;
                }
            }

            var loader = GetLoaderInstance(type);
            var configurable = loader as IMvxConfigurablePluginLoader;
            if (configurable != null && ConfigurationSource != null)
            {
                configurable.Configure(ConfigurationSource(type));
            }

            loader.EnsureLoaded();
        }

        public void EnsurePlatformAdaptionLoaded<T>() where T : IMvxPluginLoader
        {
            if (!TryEnsurePlatformAdaptionLoaded<T>())
            {
                // When no platform part is found, this stub only logs a warning and goes on.
                // MvvmCross instead throws an exception from EnsurePlatformAdaptionLoaded. Here,
                // only TryEnsurePlatformAdaptionLoaded reports the missing part, by returning
                // false.
                Mvx.Warning("No {0} platform adaption found for plugin {1}", PlatformName, typeof(T).FullName);
            }
        }

        public bool TryEnsurePlatformAdaptionLoaded<T>() where T : IMvxPluginLoader
        {
            var loaderType = typeof(T);
            lock (_lock)
            {
                if (_loadedPlatformPlugins.ContainsKey(loaderType))
                {
                    return true;
                }
            }

            var pluginType = FindPlatformPluginType(loaderType);
            if (pluginType == null)
            {
                return false;
            }

            var plugin = (IMvxPlugin)Activator.CreateInstance(pluginType);
            lock (_lock)
            {
                if (_loadedPlatformPlugins.ContainsKey(loaderType))
                {
                    return true;
                }

                _loadedPlatformPlugins[loaderType] = plugin;
            }

            plugin.Load();
            return true;
        }

        private static IMvxPluginLoader GetLoaderInstance(Type type)
        {
            var property = type.GetProperty("Instance", BindingFlags.Public | BindingFlags.Static);
            if (property != null && typeof(IMvxPluginLoader).IsAssignableFrom(property.PropertyType))
            {
                return (IMvxPluginLoader)property.GetValue(null);
            }

            var field = type.GetField("Instance", BindingFlags.Public | BindingFlags.Static);
            if (field != null && typeof(IMvxPluginLoader).IsAssignableFrom(field.FieldType))
            {
                return (IMvxPluginLoader)field.GetValue(null);
            }

            return (IMvxPluginLoader)Activator.CreateInstance(type);
        }

        private Type FindPlatformPluginType(Type loaderType)
        {
            lock (PlatformPlugins)
            {
                Type registered;
                if (PlatformPlugins.TryGetValue(loaderType, out registered))
                {
                    return registered;
                }
            }

            var name = loaderType.Namespace + "." + PlatformName + ".Plugin";
            foreach (var assembly in CandidateAssemblies(loaderType.Assembly))
            {
                Type type;
                try
                {
                    type = assembly.GetType(name, false);
                }
                catch (Exception)
                {
                    continue;
                }

                if (type != null && typeof(IMvxPlugin).IsAssignableFrom(type) && !type.IsAbstract)
                {
                    return type;
                }
            }

            return null;
        }

        /// <summary>
        /// The assemblies loaded so far, then everything reachable by reference from the entry assembly
        /// and from the loader's assembly (loading them as needed), then the rest of the app's package.
        /// </summary>
        private static IEnumerable<Assembly> CandidateAssemblies(Assembly loaderAssembly)
        {
            var seen = new HashSet<string>();
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                seen.Add(assembly.FullName);
                yield return assembly;
            }

            var queue = new Queue<Assembly>();
            var entry = Assembly.GetEntryAssembly();
            if (entry != null)
            {
                queue.Enqueue(entry);
            }

            queue.Enqueue(loaderAssembly);
            var walked = new HashSet<string>();
            while (queue.Count > 0)
            {
                var current = queue.Dequeue();
                if (!walked.Add(current.FullName))
                {
                    continue;
                }

                foreach (var reference in current.GetReferencedAssemblies())
                {
                    if (reference.Name.StartsWith("System", StringComparison.Ordinal)
                        || reference.Name.StartsWith("Microsoft", StringComparison.Ordinal)
                        || reference.Name == "netstandard" || reference.Name == "mscorlib")
                    {
                        continue;
                    }

                    Assembly loaded;
                    try
                    {
                        loaded = Assembly.Load(reference);
                    }
                    catch (Exception)
                    {
                        continue;
                    }

                    if (seen.Add(loaded.FullName))
                    {
                        yield return loaded;
                    }

                    queue.Enqueue(loaded);
                }
            }

            // The app's package: every assembly shipped beside the program, as the device would have it.
            foreach (var file in System.IO.Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
            {
                Assembly loaded;
                try
                {
                    loaded = Assembly.LoadFrom(file);
                }
                catch (Exception)
                {
                    continue;
                }

                if (seen.Add(loaded.FullName))
                {
                    yield return loaded;
                }
            }
        }
    }

    /// <summary>
    /// The usual body of a plugin loader here: load the platform part if one exists
    /// ("&lt;namespace&gt;.Droid.Plugin"), then register the portable default if the service is still missing.
    /// </summary>
    public static class MvxPluginLoaderHelper
    {
        public static void EnsurePlatformThenDefault<TLoader, TService>(Func<TService> createDefault)
            where TLoader : IMvxPluginLoader
            where TService : class
        {
            IMvxPluginManager manager;
            if (Mvx.TryResolve(out manager))
            {
                manager.TryEnsurePlatformAdaptionLoaded<TLoader>();
            }

            if (!Mvx.CanResolve<TService>() && createDefault != null)
            {
                Mvx.RegisterSingleton<TService>(createDefault());
            }
        }
    }

    public interface IMvxBootstrapAction
    {
        void Run();
    }

    /// <summary>
    /// A bootstrap class names a plugin loader; running it loads the plugin through the plugin manager.
    /// </summary>
    public class MvxPluginBootstrapAction<TPluginLoader> : IMvxBootstrapAction
        where TPluginLoader : IMvxPluginLoader
    {
        public virtual void Run()
        {
            Mvx.CallbackWhenRegistered<IMvxPluginManager>(RunAction);
        }

        protected virtual void RunAction()
        {
            var manager = Mvx.Resolve<IMvxPluginManager>();
            manager.EnsurePluginLoaded<TPluginLoader>();
        }
    }

    /// <summary>
    /// Finds and runs the bootstrap actions of assemblies (as MvxSetup does for the app's assembly).
    /// </summary>
    public class MvxBootstrapRunner
    {
        public virtual void Run(Assembly assembly)
        {
            var types = assembly.GetTypes()
                .Where(t => typeof(IMvxBootstrapAction).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface
                            && t.GetConstructor(Type.EmptyTypes) != null)
                .OrderBy(t => t.FullName, StringComparer.Ordinal);
            foreach (var type in types)
            {
                try
                {
                    var action = (IMvxBootstrapAction)Activator.CreateInstance(type);
                    action.Run();
                }
                catch (Exception exception)
                {
                    Mvx.Error("Error running bootstrap {0}: {1}", type.Name, exception);
                }
            }
        }
    }
}
