// Stand-in for MvvmCross 3 (Cirrious.MvvmCross.Platform): the portable setup sequence, string-to-type parsing, property dictionaries.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.IoC;
using Cirrious.CrossCore.Platform;
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

namespace Cirrious.MvvmCross.Platform
{
    public enum MvxSetupState
    {
        Uninitialized,
        InitializingPrimary,
        InitializedPrimary,
        InitializingSecondary,
        Initialized
    }

    /// <summary>
    /// The platform-independent setup sequence (the platform setup derives and supplies the app, the
    /// view dispatcher and the views container).
    /// Primary: IoC, InitializeFirstChance, trace, platform services, settings.
    /// Secondary: bootstrap actions, string parser, view-model loader, plugin manager (registering it runs
    /// the bootstraps' plugin loads), the app (CreateApp, LoadPlugins, Initialize), views container,
    /// view dispatcher, views, navigation serializer, InitializeLastChance.
    /// </summary>
    public abstract class MvxSetup
    {
        public MvxSetupState State { get; private set; }

        public virtual void Initialize()
        {
            InitializePrimary();
            InitializeSecondary();
        }

        public virtual void InitializePrimary()
        {
            // A repeated call returns here without doing anything; MvvmCross's own MvxSetup throws
            // an exception instead when primary setup is started from any state other than
            // Uninitialized.
            if (State != MvxSetupState.Uninitialized)
            {
                return;
            }

            State = MvxSetupState.InitializingPrimary;
            InitializeIoC();
            InitializeFirstChance();
            InitializeDebugServices();
            InitializePlatformServices();
            InitializeSettings();
            InitializeSingletonCache();
            State = MvxSetupState.InitializedPrimary;
        }

        public virtual void InitializeSecondary()
        {
            // Calling this before primary setup has finished, or calling it a second time, returns
            // here without doing anything; MvvmCross's own MvxSetup throws an exception instead
            // when secondary setup is started from any state other than InitializedPrimary.
            if (State != MvxSetupState.InitializedPrimary)
            {
                return;
            }

            State = MvxSetupState.InitializingSecondary;
            PerformBootstrapActions();
            InitializeStringToTypeParser();
            InitializeViewModelFramework();
            var pluginManager = InitializePluginFramework();
            InitializeApp(pluginManager);
            InitializeViewsContainer();
            InitializeViewDispatcher();
            InitializeViews();
            InitializeNavigationSerializer();
            InitializeLastChance();
            State = MvxSetupState.Initialized;
        }

        protected virtual void InitializeIoC()
        {
            MvxSimpleIoCContainer.Initialize();
        }

        protected virtual void InitializeFirstChance()
        {
        }

        protected virtual void InitializeDebugServices()
        {
            if (!Mvx.CanResolve<IMvxTrace>())
            {
                var trace = CreateDebugTrace();
                if (trace != null)
                {
                    Mvx.RegisterSingleton(trace);
                }
            }

            MvxTrace.Initialize();
        }

        protected virtual IMvxTrace CreateDebugTrace()
        {
            return new MvxDebugTrace();
        }

        protected virtual void InitializePlatformServices()
        {
        }

        protected virtual void InitializeSettings()
        {
        }

        protected virtual void InitializeSingletonCache()
        {
        }

        protected virtual void PerformBootstrapActions()
        {
            var runner = new MvxBootstrapRunner();
            foreach (var assembly in GetBootstrapOwningAssemblies())
            {
                runner.Run(assembly);
            }
        }

        protected virtual Assembly[] GetBootstrapOwningAssemblies()
        {
            return new[] { GetType().Assembly };
        }

        protected virtual void InitializeStringToTypeParser()
        {
            Mvx.RegisterSingleton<IMvxStringToTypeParser>(new MvxStringToTypeParser());
        }

        protected virtual void InitializeViewModelFramework()
        {
            Mvx.RegisterSingleton<IMvxViewModelLoader>(CreateViewModelLoader());
        }

        protected virtual IMvxViewModelLoader CreateViewModelLoader()
        {
            return new MvxViewModelLoader();
        }

        protected virtual IMvxPluginManager InitializePluginFramework()
        {
            var pluginManager = CreatePluginManager();
            Mvx.RegisterSingleton(pluginManager);
            LoadPlugins(pluginManager);
            return pluginManager;
        }

        protected virtual IMvxPluginManager CreatePluginManager()
        {
            return new MvxPluginManager();
        }

        protected virtual void LoadPlugins(IMvxPluginManager pluginManager)
        {
        }

        protected virtual void InitializeApp(IMvxPluginManager pluginManager)
        {
            var app = CreateApp();
            app.LoadPlugins(pluginManager);
            app.Initialize();
            Mvx.RegisterSingleton<IMvxApplication>(app);
            Mvx.RegisterSingleton<IMvxViewModelLocatorCollection>(app);
        }

        protected abstract IMvxApplication CreateApp();

        protected virtual void InitializeViewsContainer()
        {
            var container = CreateViewsContainer();
            Mvx.RegisterSingleton<IMvxViewsContainer>(container);
            Mvx.RegisterSingleton<IMvxViewFinder>(container);
        }

        protected virtual IMvxViewsContainer CreateViewsContainer()
        {
            var container = new MvxViewsContainer();
            foreach (var assembly in GetViewAssemblies())
            {
                container.AddViewAssembly(assembly);
            }

            return container;
        }

        protected virtual Assembly[] GetViewAssemblies()
        {
            return new[] { GetType().Assembly };
        }

        protected virtual Assembly[] GetViewModelAssemblies()
        {
            var app = Mvx.Resolve<IMvxApplication>();
            return new[] { app.GetType().Assembly };
        }

        protected virtual void InitializeViewDispatcher()
        {
            var dispatcher = CreateViewDispatcher();
            if (dispatcher == null)
            {
                return;
            }

            Mvx.RegisterSingleton(dispatcher);
            Mvx.RegisterSingleton<IMvxMainThreadDispatcher>(dispatcher);
        }

        protected abstract IMvxViewDispatcher CreateViewDispatcher();

        protected virtual void InitializeViews()
        {
            var container = Mvx.Resolve<IMvxViewsContainer>();
            var lookup = InitializeLookupDictionary();
            if (lookup != null)
            {
                container.AddAll(lookup);
            }
        }

        protected virtual IDictionary<Type, Type> InitializeLookupDictionary()
        {
            return null;
        }

        protected virtual void InitializeNavigationSerializer()
        {
            var serializer = CreateNavigationSerializer();
            Mvx.RegisterSingleton(serializer);
        }

        protected virtual IMvxNavigationSerializer CreateNavigationSerializer()
        {
            return new MvxJsonNavigationSerializer();
        }

        protected virtual void InitializeLastChance()
        {
        }

        /// <summary>
        /// Assemblies whose value converters are registered by FillValueConverters (default: the setup's).
        /// </summary>
        protected virtual IEnumerable<Assembly> ValueConverterAssemblies
        {
            get { return new[] { GetType().Assembly }; }
        }

        /// <summary>
        /// Registers every converter class of ValueConverterAssemblies by name ("XValueConverter" -> "X").
        /// </summary>
        protected virtual void FillValueConverters(IMvxValueConverterRegistry registry)
        {
            foreach (var assembly in ValueConverterAssemblies)
            {
                registry.AddOrOverwriteFrom(assembly);
            }
        }
    }

    public interface IMvxStringToTypeParser
    {
        bool TypeSupported(Type targetType);
        object ReadValue(string rawValue, Type targetType, string fieldOrParameterName);
    }

    /// <summary>
    /// Parses strings to string, bool, numbers, enums, Guid, DateTime/DateTimeOffset/TimeSpan and their
    /// nullables (invariant culture). An unparsable value gives the type's default (and a trace line).
    /// </summary>
    public class MvxStringToTypeParser : IMvxStringToTypeParser
    {
        bool IMvxStringToTypeParser.TypeSupported(Type targetType)
        {
            return TypeSupported(targetType);
        }

        object IMvxStringToTypeParser.ReadValue(string rawValue, Type targetType, string fieldOrParameterName)
        {
            return ReadValue(rawValue, targetType, fieldOrParameterName);
        }

        public static bool TypeSupported(Type targetType)
        {
            var type = Nullable.GetUnderlyingType(targetType) ?? targetType;
            return type == typeof(string) || type.IsPrimitive || type.IsEnum || type == typeof(decimal)
                   || type == typeof(Guid) || type == typeof(DateTime) || type == typeof(DateTimeOffset)
                   || type == typeof(TimeSpan) || type == typeof(object);
        }

        public static object ReadValue(string rawValue, Type targetType, string fieldOrParameterName)
        {
            if (targetType == typeof(string) || targetType == typeof(object))
            {
                return rawValue;
            }

            var underlying = Nullable.GetUnderlyingType(targetType);
            var type = underlying ?? targetType;
            if (rawValue == null || (underlying != null && rawValue.Length == 0))
            {
                return MvxBundle.DefaultOf(targetType);
            }

            try
            {
                var culture = CultureInfo.InvariantCulture;
                if (type.IsEnum)
                {
                    return Enum.Parse(type, rawValue, true);
                }

                if (type == typeof(bool))
                {
                    return bool.Parse(rawValue.Trim());
                }

                if (type == typeof(Guid))
                {
                    return Guid.Parse(rawValue);
                }

                if (type == typeof(DateTime))
                {
                    return DateTime.Parse(rawValue, culture, DateTimeStyles.RoundtripKind);
                }

                if (type == typeof(DateTimeOffset))
                {
                    return DateTimeOffset.Parse(rawValue, culture);
                }

                if (type == typeof(TimeSpan))
                {
                    return TimeSpan.Parse(rawValue, culture);
                }

                if (type == typeof(char))
                {
                    return rawValue.Length > 0 ? rawValue[0] : default(char);
                }

                return Convert.ChangeType(rawValue, type, culture);
            }
            catch (Exception)
            {
                Mvx.Trace("Failed to parse {0} parameter {1} from string {2}", type.Name, fieldOrParameterName, rawValue);
                return MvxBundle.DefaultOf(targetType);
            }
        }
    }

    public static class MvxSimplePropertyDictionaryExtensionMethods
    {
        /// <summary>
        /// An object's public readable properties as strings (invariant culture); a string dictionary is
        /// copied, other dictionaries have keys and values turned to strings; null gives an empty dictionary.
        /// </summary>
        public static IDictionary<string, string> ToSimplePropertyDictionary(this object input)
        {
            var result = new Dictionary<string, string>();
            if (input == null)
            {
                return result;
            }

            var stringDictionary = input as IDictionary<string, string>;
            if (stringDictionary != null)
            {
                foreach (var pair in stringDictionary)
                {
                    result[pair.Key] = pair.Value;
                }

                return result;
            }

            var objectDictionary = input as IDictionary<string, object>;
            if (objectDictionary != null)
            {
                foreach (var pair in objectDictionary)
                {
                    result[pair.Key] = ToStringInvariant(pair.Value);
                }

                return result;
            }

            var dictionary = input as IDictionary;
            if (dictionary != null)
            {
                foreach (DictionaryEntry entry in dictionary)
                {
                    result[Convert.ToString(entry.Key, CultureInfo.InvariantCulture)] = ToStringInvariant(entry.Value);
                }

                return result;
            }

            if (input is string || input.GetType().IsPrimitive)
            {
                return result;
            }

            foreach (var property in input.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (!property.CanRead || property.GetIndexParameters().Length > 0)
                {
                    continue;
                }

                var value = property.GetValue(input, null);
                if (value != null && !MvxStringToTypeParser.TypeSupported(value.GetType()))
                {
                    Mvx.Trace("Skipping parameter {0}: type {1} is not simple", property.Name, value.GetType().Name);
                    continue;
                }

                result[property.Name] = ToStringInvariant(value);
            }

            return result;
        }

        private static string ToStringInvariant(object value)
        {
            if (value == null)
            {
                return null;
            }

            if (value is DateTime)
            {
                return ((DateTime)value).ToString("o", CultureInfo.InvariantCulture);
            }

            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
