using System;
using System.Diagnostics;
using Evtevel.Plugin.Logger;

namespace Evtevel.Plugin
{
	
	/// <summary>
	/// Stop watcher.
	/// </summary>
	public class StopWatcher : IStopWatcher, IDisposable
	{
		/// <summary>
		/// Replaced by StartNew, so a watcher can be reused to time several intervals.
		/// </summary>
		Stopwatch _stopWatch;

		ILog _logger;
		string _message;
		string _methodName;

		/// <summary>
		/// Initializes a new instance of the <see cref="StopWatcher"/> class
		/// and itself <see cref="Stopwatch.StartNew"/>
		/// </summary>
		public StopWatcher ()
		{
			// Timing starts at construction, so create the watcher right before the work being
			// measured.
			_stopWatch = Stopwatch.StartNew ();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="StopWatcher"/> class.
		/// </summary>
		/// <param name="logger">Logger.</param>
		/// <param name="message">Message.</param>
		/// <param name="methodName">Method name.</param>
		public StopWatcher (ILog logger, string message, string methodName) : this ()
		{
			_logger = logger;
			_message = message;
			_methodName = methodName;
		}

		#region IStopWatcher implementation

		/// <summary>
		/// Stopwatcher .
		/// </summary>
		public long StopWatch ()
		{
			// After StopWatch, ElapsedMilliseconds and the profile written by Dispose stay frozen
			// at this value.
			_stopWatch.Stop();
			return _stopWatch.ElapsedMilliseconds;
		}

		/// <summary>
		/// Starts the new.
		/// </summary>
		public void StartNew ()
		{
			_stopWatch = Stopwatch.StartNew ();
		}

		/// <summary>
		/// Gets the elapsed milliseconds.
		/// </summary>
		/// <value>The elapsed milliseconds.</value>
		public long ElapsedMilliseconds {
			get { return _stopWatch.ElapsedMilliseconds; }
		}

		/// <summary>
		/// Gets a value indicating whether this instance is running.
		/// </summary>
		/// <value><c>true</c> if this instance is running; otherwise, <c>false</c>.</value>
		public bool IsRunning {
			get{ 
				return _stopWatch.IsRunning;
			}
		}

		#endregion

		#region IDisposable implementation

		/// <summary>
		/// Releases all resource used by the <see cref="StopWatcher"/> object.
		/// </summary>
		/// <remarks>If the <see cref="StopWatcher"/> has been constructed
		/// with a <see cref="ILog"/>, then Dispose shall trace a <see cref="DebugLevel.Profile"/></remarks>
		public void Dispose()
		{
			// A watcher built without a logger writes nothing on dispose; if it is still running,
			// the logged time is the time up to the dispose.
			if (_logger != null) {
				_logger.Profile (_message, ElapsedMilliseconds, _methodName);
			}
		}

		#endregion
	}
}
