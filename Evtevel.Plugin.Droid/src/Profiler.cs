using Evtevel.Plugin.Logger;
using System.Runtime.CompilerServices;

namespace Evtevel.Plugin
{
	/// <summary>
	/// Profiler.
	/// </summary>
	public class Profiler : IProfiler
	{
		#region IProfiler implementation


		/// <summary>
		/// Starts the watcher.
		/// </summary>
		public IStopWatcher StartWatcher()
		{
			// Starts timing at once and logs nothing on dispose.
			return new StopWatcher ();
		}

		/// <summary>
		/// Start this watcher the specified logger, message and methodName.
		/// </summary>
		/// <param name="logger">Logger.</param>
		/// <param name="message">Message.</param>
		/// <param name="methodName">Method name.</param>
		public IStopWatcher Profile (ILog logger, string message = null, [CallerMemberName]string methodName = null)
		{
			// methodName is filled with the caller's member name by the compiler unless the caller
			// passes one, so the profile entry names the code that used the watcher.
			return new StopWatcher (logger, message, methodName);
		}

		#endregion
	}
}
