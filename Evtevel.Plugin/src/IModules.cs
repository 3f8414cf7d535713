using System;
using System.Runtime.CompilerServices;
using Evtevel.Plugin.Logger;
using Evtevel.Plugin.CrashReports.RayGun;
using Evtevel.Plugin.Cryptography;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.Paywall;

using Cirrious.MvvmCross.Plugins.Network.Reachability;
using Cirrious.CrossCore.Platform;

namespace Evtevel.Plugin
{
    public interface IComScore
    {
        void InitwithKey(string c2, string publisherKey);
        void TurnOFF();
    }

    public interface IPersonaGraph
    {
        void InitwithKey(string key, string userADID);
        void TurnOFF();
    }

    public interface IPlacer
    {
        void InitwithKey(string key);
        void SetUserID(string id);
        void TurnOFF();
        void Pause();
        void Resume();
    }

	public interface InAppBilling
	{
		bool IsInit();
		bool HaveAccesForChannel(string channelId);
	}

    public interface IExcludeDbFile
    {
        string ExcludeDBfileFromBackup(string path);
    }
    
    /// <summary>
    /// CallerMemberName fills methodName with the calling member when it is left out.
    /// </summary>
    public interface IProfiler
    {
        IStopWatcher StartWatcher();
        IStopWatcher Profile(ILog logger, string message = null, [CallerMemberName] string methodName = null);

        /// <summary>
        /// Starts a watcher named after the measured step; disposing it writes the step's time to
        /// the profile log. The other spellings below all come here.
        /// </summary>
        IStopWatcher StartNew(string name)
        {
            return Profile(LogManager.GetLogger("Profiler"), null, name);
        }

        IStopWatcher CreateStopWatcher()
        {
            return StartNew(null);
        }

        IStopWatcher StartNewStopWatcher(string name)
        {
            return StartNew(name);
        }

        IStopWatcher StartLogic(string name, bool log)
        {
            return StartNew(name);
        }

        IStopWatcher CreateStopwatch(string name)
        {
            return StartNew(name);
        }
    }

    /// <summary>
    /// Because it is IDisposable, a watcher returned by Profile can be scoped with a using block.
    /// </summary>
    public interface IStopWatcher : IDisposable
    {
        void StartNew();
        long ElapsedMilliseconds { get; }
        long StopWatch();
        bool IsRunning { get; }

        /// <summary>
        /// Starts timing again from zero when asked to restart or when the watcher is stopped.
        /// </summary>
        void Start(bool restart)
        {
            if (restart || !IsRunning)
            {
                StartNew();
            }
        }

        long Stop()
        {
            return StopWatch();
        }

        long Stop(string message)
        {
            return StopWatch();
        }

        TimeSpan Elapsed()
        {
            return TimeSpan.FromMilliseconds(ElapsedMilliseconds);
        }

        /// <summary>
        /// The tag a watcher reports under; watchers that keep no tag give null.
        /// </summary>
        string ReportingTag
        {
            get { return null; }
        }
    }
}
