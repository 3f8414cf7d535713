// Stand-in for MvvmCross 3 (Cirrious.CrossCore.Converters): value converters and their named registry.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Cirrious.CrossCore.Converters
{
    public static class MvxBindingConstant
    {
        public static readonly object DoNothing = new object();
        public static readonly object UnsetValue = new object();
    }

    public interface IMvxValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public abstract class MvxValueConverter : IMvxValueConverter
    {
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return MvxBindingConstant.UnsetValue;
        }

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return MvxBindingConstant.UnsetValue;
        }

        /// <summary>
        /// Brings a bound value to T: as is, default for null, else through System.Convert.
        /// </summary>
        protected static bool TryCast<T>(object value, out T result)
        {
            if (value is T)
            {
                result = (T)value;
                return true;
            }

            result = default(T);
            if (value == null)
            {
                return true;
            }

            try
            {
                var target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
                if (target.IsEnum)
                {
                    result = (T)Enum.Parse(target, value.ToString());
                    return true;
                }

                if (value is IConvertible)
                {
                    result = (T)System.Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
                    return true;
                }
            }
            catch (Exception)
            {
            }

            return false;
        }
    }

    public abstract class MvxValueConverter<TFrom, TTo> : MvxValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            TFrom from;
            // Unlike MvvmCross, which casts the value straight to TFrom and so throws on a
            // mismatched input or on null for a value-type TFrom, this stub goes through TryCast.
            // There, null gives default(TFrom), an enum is parsed from the value's text, and an
            // IConvertible value is converted with the invariant culture. Any other value gives
            // UnsetValue instead of an exception.
            if (!TryCast(value, out from))
            {
                return MvxBindingConstant.UnsetValue;
            }

            return Convert(from, targetType, parameter, culture);
        }

        protected virtual TTo Convert(TFrom value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            TTo to;
            // As in Convert, a value that TryCast can't bring to TTo gives UnsetValue here, where
            // the direct cast to TTo in MvvmCross would throw.
            if (!TryCast(value, out to))
            {
                return MvxBindingConstant.UnsetValue;
            }

            return ConvertBack(to, targetType, parameter, culture);
        }

        protected virtual TFrom ConvertBack(TTo value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public abstract class MvxValueConverter<TFrom> : MvxValueConverter<TFrom, object>
    {
    }

    public interface IMvxNamedInstanceLookup<TInstance> where TInstance : class
    {
        TInstance Find(string name);
    }

    public interface IMvxNamedInstanceRegistry<TInstance> where TInstance : class
    {
        void AddOrOverwrite(string name, TInstance instance);
        void AddOrOverwriteFrom(Assembly assembly);
    }

    public interface IMvxValueConverterLookup : IMvxNamedInstanceLookup<IMvxValueConverter>
    {
    }

    public interface IMvxValueConverterRegistry : IMvxNamedInstanceRegistry<IMvxValueConverter>
    {
    }

    /// <summary>
    /// A name-to-instance map. AddOrOverwriteFrom registers every public concrete TInstance type of an
    /// assembly that has a parameterless constructor, named by its class name without the "ValueConverter"
    /// or "Converter" (or "ValueCombiner"/"Combiner") suffix.
    /// </summary>
    public class MvxNamedInstanceRegistry<TInstance> : IMvxNamedInstanceRegistry<TInstance>, IMvxNamedInstanceLookup<TInstance>
        where TInstance : class
    {
        private static readonly string[] Suffixes = { "ValueConverter", "Converter", "ValueCombiner", "Combiner" };

        private readonly Dictionary<string, TInstance> _instances = new Dictionary<string, TInstance>();

        public void AddOrOverwrite(string name, TInstance instance)
        {
            lock (_instances)
            {
                _instances[name] = instance;
            }
        }

        public void AddOrOverwriteFrom(Assembly assembly)
        {
            foreach (var type in assembly.GetTypes())
            {
                if (!typeof(TInstance).IsAssignableFrom(type) || type.IsAbstract || type.IsInterface
                    || type.ContainsGenericParameters || type.GetConstructor(Type.EmptyTypes) == null)
                {
                    continue;
                }

                var name = type.Name;
                var suffix = Suffixes.FirstOrDefault(s => name.EndsWith(s, StringComparison.Ordinal) && name.Length > s.Length);
                if (suffix != null)
                {
                    name = name.Substring(0, name.Length - suffix.Length);
                }

                AddOrOverwrite(name, (TInstance)Activator.CreateInstance(type));
            }
        }

        public TInstance Find(string name)
        {
            if (name == null)
            {
                return null;
            }

            lock (_instances)
            {
                TInstance instance;
                return _instances.TryGetValue(name, out instance) ? instance : null;
            }
        }

        public IEnumerable<string> Names
        {
            get
            {
                lock (_instances)
                {
                    return _instances.Keys.ToList();
                }
            }
        }
    }

    public class MvxValueConverterRegistry : MvxNamedInstanceRegistry<IMvxValueConverter>, IMvxValueConverterRegistry, IMvxValueConverterLookup
    {
    }
}
