// Stand-in for MvvmCross 3 (Cirrious.CrossCore.Core, .Exceptions, .Platform): singletons, dispatchers, trace, serializer interfaces.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cirrious.CrossCore.Platform;

namespace Cirrious.CrossCore.Core
{
    /// <summary>
    /// Base of every MvvmCross singleton; ClearAllSingletons drops them all.
    /// </summary>
    public abstract class MvxSingleton : IDisposable
    {
        private static readonly List<MvxSingleton> Singletons = new List<MvxSingleton>();

        protected MvxSingleton()
        {
            lock (Singletons)
            {
                Singletons.Add(this);
            }
        }

        ~MvxSingleton()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool isDisposing)
        {
        }

        public static void ClearAllSingletons()
        {
            lock (Singletons)
            {
                foreach (var singleton in Singletons)
                {
                    singleton.Dispose();
                }

                Singletons.Clear();
            }
        }
    }

    /// <summary>
    /// The newest instance created of a class deriving from MvxSingleton&lt;TInterface&gt; is Instance.
    /// When none was created, Instance falls back to what the IoC container has for TInterface.
    /// </summary>
    public abstract class MvxSingleton<TInterface> : MvxSingleton where TInterface : class
    {
        private static TInterface _instance;

        protected MvxSingleton()
        {
            // In MvvmCross this constructor throws an MvxException when an instance already
            // exists; in this stub each new instance silently replaces the stored one.
            _instance = this as TInterface;
        }

        public static TInterface Instance
        {
            get
            {
                var instance = _instance;
                // In MvvmCross, Instance is only the stored instance and stays null until one is
                // created. This stub instead falls back to the IoC container when none is stored,
                // except when asked for the container's own interface.
                if (instance == null && typeof(TInterface) != typeof(IoC.IMvxIoCProvider)
                    && IoC.MvxSimpleIoCContainer.Instance != null)
                {
                    IoC.MvxSimpleIoCContainer.Instance.TryResolve(out instance);
                }

                return instance;
            }
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing && ReferenceEquals(_instance, this))
            {
                _instance = null;
            }

            base.Dispose(isDisposing);
        }
    }

    public interface IMvxMainThreadDispatcher
    {
        bool RequestMainThreadAction(Action action);
    }

    /// <summary>
    /// Base of the platform dispatchers: runs an action and traces what it throws.
    /// </summary>
    public abstract class MvxMainThreadDispatcher : MvxSingleton<IMvxMainThreadDispatcher>
    {
        protected static void ExceptionMaskedAction(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                Mvx.Warning("Exception masked {0}", exception);
            }
        }
    }

    /// <summary>
    /// Runs main-thread actions at once on the calling thread (when no platform dispatcher exists).
    /// </summary>
    public class MvxSynchronousMainThreadDispatcher : MvxMainThreadDispatcher, IMvxMainThreadDispatcher
    {
        public bool RequestMainThreadAction(Action action)
        {
            ExceptionMaskedAction(action);
            return true;
        }
    }

    public static class MvxAsyncDispatcher
    {
        public static void BeginAsync(Action action)
        {
            Task.Run(() =>
            {
                try
                {
                    action();
                }
                catch (Exception exception)
                {
                    Mvx.Warning("Exception in BeginAsync {0}", exception);
                }
            });
        }

        public static void BeginAsync(Action<object> action, object state)
        {
            BeginAsync(() => action(state));
        }
    }

    /// <summary>
    /// Runs actions on the main thread through the registered dispatcher (or at once without one).
    /// </summary>
    public abstract class MvxMainThreadDispatchingObject
    {
        protected IMvxMainThreadDispatcher Dispatcher
        {
            get { return MvxSingleton<IMvxMainThreadDispatcher>.Instance; }
        }

        protected void InvokeOnMainThread(Action action)
        {
            var dispatcher = Dispatcher;
            if (dispatcher != null)
            {
                dispatcher.RequestMainThreadAction(action);
            }
            else
            {
                action();
            }
        }
    }

    public class MvxValueEventArgs<T> : EventArgs
    {
        public MvxValueEventArgs(T value)
        {
            Value = value;
        }

        public T Value { get; private set; }
    }

    public static class MvxObjectExtensions
    {
        public static void DisposeIfDisposable(this object thing)
        {
            var disposable = thing as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
    }

    public interface IMvxDataConsumer
    {
        object DataContext { get; set; }
    }
}

namespace Cirrious.CrossCore.Exceptions
{
    public class MvxException : Exception
    {
        public MvxException()
        {
        }

        public MvxException(string message)
            : base(message)
        {
        }

        public MvxException(string messageFormat, params object[] messageFormatArguments)
            : base(Format(messageFormat, messageFormatArguments))
        {
        }

        public MvxException(Exception innerException, string messageFormat, params object[] formatArguments)
            : base(Format(messageFormat, formatArguments), innerException)
        {
        }

        internal static string Format(string format, object[] args)
        {
            // MvvmCross passes the text straight to string.Format, which throws on a malformed
            // format or on placeholders with no arguments. This stub returns the text unchanged
            // when there are no arguments or no format, and appends the arguments after the text
            // when formatting fails.
            if (args == null || args.Length == 0 || format == null)
            {
                return format;
            }

            try
            {
                return string.Format(format, args);
            }
            catch (FormatException)
            {
                return format + " " + string.Join(" ", args);
            }
        }
    }

    public static class MvxExceptionExtensionMethods
    {
        public static string ToLongString(this Exception exception)
        {
            return exception == null ? string.Empty : exception.ToString();
        }

        public static MvxException MvxWrap(this Exception exception, string message, params object[] args)
        {
            return new MvxException(exception, message, args);
        }
    }
}

namespace Cirrious.CrossCore.Platform
{
    /// <summary>
    /// The app's private data folder of this stand-in (Android's files dir): default root of the file
    /// store, the sqlite databases and the settings file. Settable (tests, host); default a per-user
    /// data folder named after the entry assembly.
    /// </summary>
    public static class MvxDataFolder
    {
        private static string _root;

        public static string Root
        {
            get
            {
                var root = _root;
                if (root == null)
                {
                    var entry = System.Reflection.Assembly.GetEntryAssembly();
                    var name = entry == null ? "app" : entry.GetName().Name;
                    root = System.IO.Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create),
                        "MvxStandIn", name);
                }

                System.IO.Directory.CreateDirectory(root);
                return root;
            }

            set { _root = value; }
        }
    }

    public enum MvxTraceLevel
    {
        Diagnostic,
        Warning,
        Error
    }

    public interface IMvxTrace
    {
        void Trace(MvxTraceLevel level, string tag, Func<string> message);
        void Trace(MvxTraceLevel level, string tag, string message);
        void Trace(MvxTraceLevel level, string tag, string message, params object[] args);
    }

    /// <summary>
    /// Writes trace lines to System.Diagnostics.Debug (the default when no IMvxTrace is registered).
    /// </summary>
    public class MvxDebugTrace : IMvxTrace
    {
        public void Trace(MvxTraceLevel level, string tag, Func<string> message)
        {
            Trace(level, tag, message());
        }

        public void Trace(MvxTraceLevel level, string tag, string message)
        {
            System.Diagnostics.Debug.WriteLine(tag + ":" + level + ":" + message);
        }

        public void Trace(MvxTraceLevel level, string tag, string message, params object[] args)
        {
            Trace(level, tag, Exceptions.MvxException.Format(message, args));
        }
    }

    /// <summary>
    /// Routes Mvx.Trace to the registered IMvxTrace (or MvxDebugTrace), with a default tag.
    /// </summary>
    public static class MvxTrace
    {
        public const string DefaultTag = "mvx";

        private static readonly IMvxTrace Fallback = new MvxDebugTrace();

        [ThreadStatic]
        private static bool _inTrace;

        public static void Initialize()
        {
        }

        public static void Trace(MvxTraceLevel level, string message, params object[] args)
        {
            TaggedTrace(level, DefaultTag, message, args);
        }

        public static void Trace(string message, params object[] args)
        {
            TaggedTrace(MvxTraceLevel.Diagnostic, DefaultTag, message, args);
        }

        public static void Warning(string message, params object[] args)
        {
            TaggedTrace(MvxTraceLevel.Warning, DefaultTag, message, args);
        }

        public static void Error(string message, params object[] args)
        {
            TaggedTrace(MvxTraceLevel.Error, DefaultTag, message, args);
        }

        public static void TaggedTrace(MvxTraceLevel level, string tag, string message, params object[] args)
        {
            IMvxTrace trace = null;
            if (!_inTrace && IoC.MvxSimpleIoCContainer.Instance != null)
            {
                IoC.MvxSimpleIoCContainer.Instance.TryResolve(out trace);
            }

            trace = trace ?? Fallback;
            var wasInTrace = _inTrace;
            _inTrace = true;
            try
            {
                trace.Trace(level, tag, Exceptions.MvxException.Format(message, args));
            }
            catch (Exception)
            {
                // a failing trace must not break the caller
            }
            finally
            {
                _inTrace = wasInTrace;
            }
        }
    }

    public interface IMvxTextSerializer
    {
        T DeserializeObject<T>(string inputText);
        string SerializeObject(object toSerialise);
        object DeserializeObject(Type type, string inputText);
    }

    public interface IMvxJsonConverter : IMvxTextSerializer
    {
    }

    public interface IMvxResourceLoader
    {
        bool ResourceExists(string resourcePath);
        string GetTextResource(string resourcePath);
        void GetResourceStream(string resourcePath, Action<System.IO.Stream> streamAction);
    }

    public interface IMvxImageHelper<T> : IDisposable where T : class
    {
        string DefaultImagePath { get; set; }
        string ErrorImagePath { get; set; }
        string ImageUrl { get; set; }
        event EventHandler<Core.MvxValueEventArgs<T>> ImageChanged;
    }
}
