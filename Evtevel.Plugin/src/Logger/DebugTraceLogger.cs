/*
 * Logger that keeps every message in one in-memory list shared by all instances and also serves as
 * the MvvmCross trace sink. Each ILog call checks the static Level and formats its text, then
 * hands it to Output, which builds a LogMessage and appends it under a lock. The list drops its
 * oldest entry once it grows past its cap. Fatal messages also go to the resolved crash-report
 * service when it is attached, and Trace calls are mapped onto Debug, Warn or Error with "Trace"
 * recorded as the method.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Evtevel.Plugin.CrashReports.RayGun;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;


namespace Evtevel.Plugin.Logger
{
	public class DebugTraceLogger : ILog, IMvxTrace
	{
		/// <summary>
		/// Cap on the shared list; because AddLogMessage tests "greater than" before adding, the
		/// list settles at 50,001 entries.
		/// </summary>
		private const int MAX_LOG_LINES = 50000;

		protected string _assemblyName;
		protected string _name;
		/// <summary>
		/// Static, so every logger, whatever its names, writes to and reads from the same list;
		/// every access locks on this list.
		/// </summary>
		private static List<LogMessage> _log = new List<LogMessage>();

		public DebugTraceLogger()
		{
		}

		public DebugTraceLogger(string assemblyName, string name)
		{
			_assemblyName = assemblyName;
			_name = name;
		}

		/// <summary>
		/// Static threshold shared by all loggers: each level method returns early when Level is
		/// above its own level. LogManager's fallback path sets it to Profile.
		/// </summary>
		public static DebugLevel Level { get; set; }

		/// <summary>
		/// Returns a copy taken under the lock, so callers can enumerate it while other threads
		/// keep logging.
		/// </summary>
		public virtual List<LogMessage> Log
		{
			get{
				lock(_log){
					return new List<LogMessage>(_log);
				}
			}
		}

		/// <summary>
		/// Returns a fresh logger with no names, which LogManager then names through SetProperties.
		/// The new logger still shares the static list and Level.
		/// </summary>
		public virtual ILog Clone()
		{
			return new DebugTraceLogger();
		}

		public void SetProperties(string assemblyName, string name)
		{
			_assemblyName = assemblyName;
			_name = name;
		}

		/// <summary>
		/// A null message is stored as an empty string; profile carries elapsed milliseconds only
		/// for Profile entries.
		/// </summary>
		protected virtual void Output(DebugLevel level, string methodName, object message, long? profile = null)
		{
			var logMessage = GetLogMessage(_assemblyName, _name, methodName, level, message != null ? message.ToString() : string.Empty, profile);

			AddLogMessage(logMessage);
		}

		/// <summary>
		/// Stamps local time twice: as the full DateTime and as text such as 14:05:09.123.
		/// </summary>
		protected static LogMessage GetLogMessage(string assemblyName, string className, string methodName, DebugLevel level, string message, long? profile)
		{
			var now = DateTime.Now;
			var logMessage = new LogMessage
			{
				Date = now,
				Time = now.ToString("HH:mm:ss.fff"),
				Level = level,
				Profile = profile,
				Message = message,
				Module = assemblyName,
				Class = className,
				Method = methodName
			};

			return logMessage;
		}

		/// <summary>
		/// When the list already holds more than MAX_LOG_LINES, the oldest entry is removed before
		/// the new one is appended, so the list's size stays bounded.
		/// </summary>
		protected virtual void AddLogMessage(LogMessage logMessage)
		{
			lock(_log){
				if(_log.Count > MAX_LOG_LINES){
					_log.RemoveAt(0);
				}
				_log.Add(logMessage);
			}
		}

		/// <summary>
		/// Sends only when a service resolves and reports that it is attached; with
		/// MockCrashReportService registered, IsAttached stays false and nothing is sent.
		/// </summary>
		private static void SendRayGunMessage (Exception exception)
		{
			var service = Mvx.Resolve<ICrashReportService>();
			if (service != null && service.IsAttached)
			{
				service.Send (exception);
			}
		}

		#region ILog implementation

		public void Profile(object message, long ms, [CallerMemberName] string methodName = null)
		{
			// Every level method uses the same gate: nothing is stored when the shared Level ranks
			// above that method's level.
			if (Level > DebugLevel.Profile) {
				return;
			}

			Output (DebugLevel.Profile, methodName, message, ms);
		}

		public void Debug(object message, [CallerMemberName] string methodName = null)
		{
			if (Level > DebugLevel.Debug) {
				return;
			}

			Output (DebugLevel.Debug, methodName, message);
		}

		/// <summary>
		/// Keeps only the exception's Message, joined as "message, exception message", so the stack
		/// trace is not logged; the Debug it calls does the level filtering.
		/// </summary>
		public void Debug(object message, Exception exception, [CallerMemberName] string methodName = null)
		{
			Debug (string.Format("{0}, {1}", message, exception.Message), methodName);
		}

		/// <summary>
		/// Unused arguments default to null and are ignored unless the format refers to them; a
		/// format that names {4} or higher throws FormatException.
		/// </summary>
		public void DebugFormat(string format, object arg0, object arg1 = null, object arg2 = null, object arg3 = null, [CallerMemberName] string methodName = null)
		{
			var message = string.Format(format, arg0, arg1, arg2, arg3);
			Debug(message, methodName);
		}

		public void Info(object message, [CallerMemberName] string methodName = null)
		{
			if (Level > DebugLevel.Info) {
				return;
			}

			Output (DebugLevel.Info, methodName, message);
		}

		public void Verbose(object message, [CallerMemberName] string methodName = null)
		{
			if (Level > DebugLevel.Verbose) {
				return;
			}

			Output (DebugLevel.Verbose, methodName, message);
		}

		public void Info(object message, Exception exception, [CallerMemberName] string methodName = null)
		{
			Info (string.Format("{0}, {1}", message, exception.Message), methodName);
		}

		public void InfoFormat(string format, object arg0, object arg1 = null, object arg2 = null, object arg3 = null, [CallerMemberName] string methodName = null)
		{
			var message = string.Format(format, arg0, arg1, arg2, arg3);
			Info(message, methodName);
		}

		public void VerboseFormat(string format, object arg0, object arg1 = null, object arg2 = null, object arg3 = null, [CallerMemberName] string methodName = null)
		{
			var message = string.Format(format, arg0, arg1, arg2, arg3);
			Verbose(message, methodName);
		}

		public void Warn(object message, [CallerMemberName] string methodName = null)
		{
			if (Level > DebugLevel.Warn) {
				return;
			}

			Output (DebugLevel.Warn, methodName, message);
		}

		public void Warn(object message, Exception exception, [CallerMemberName] string methodName = null)
		{
			Warn (string.Format("{0}, {1}", message, exception.Message), methodName);
		}

		public void WarnFormat(string format, object arg0, object arg1 = null, object arg2 = null, object arg3 = null, [CallerMemberName] string methodName = null)
		{
			var message = string.Format(format, arg0, arg1, arg2, arg3);
			Warn(message, methodName);
		}

		public void Error(object message, [CallerMemberName] string methodName = null)
		{
			if (Level > DebugLevel.Error) {
				return;
			}

			Output (DebugLevel.Error, methodName, message);
		}

		/// <summary>
		/// Logs only the exception's Message at Error and, unlike Fatal, does not send it to the
		/// crash-report service.
		/// </summary>
		public void Error(Exception exception, [CallerMemberName] string methodName = null)
		{
			Error (exception.Message, methodName);
		}

		public void Error(object message, Exception exception, [CallerMemberName] string methodName = null)
		{
			var extendedMessage = string.Format("{0}, {1}", message, exception.Message);
			Error (extendedMessage, methodName);
		}

		public void ErrorFormat(string format, object arg0, object arg1 = null, object arg2 = null, object arg3 = null, [CallerMemberName] string methodName = null)
		{
			var message = string.Format(format, arg0, arg1, arg2, arg3);
			Error(message, methodName);
		}

		/// <summary>
		/// Wraps the message in a new Exception so it takes the same path as Fatal(Exception):
		/// crash report first, then the log entry.
		/// </summary>
		public void Fatal(object message, [CallerMemberName] string methodName = null)
		{
			if (Level > DebugLevel.Fatal) {
				return;
			}

			Fatal(new Exception(message.ToString()), methodName);
		}

		public void Fatal (Exception exception, [CallerMemberName] string methodName = null)
		{
			if (Level > DebugLevel.Fatal) {
				return;
			}

			// The crash report is sent before the local entry is written, and both happen only
			// when the Level gate passes.
			SendRayGunMessage (exception);
			Output (DebugLevel.Fatal, methodName, exception.Message);
		}

		public void FatalFormat(string format, object arg0, object arg1 = null, object arg2 = null, object arg3 = null, [CallerMemberName] string methodName = null)
		{
			var message = string.Format(format, arg0, arg1, arg2, arg3);
			Fatal(message, methodName);
		}

		#endregion

		#region IMvxTrace implementation

		/// <summary>
		/// Maps MvvmCross levels onto this logger: Diagnostic goes to Debug, Warning to Warn and
		/// Error to Error, and any other level is dropped without calling the delegate. For
		/// example, tag "Net" at Warning logs "Net:Warning:text".
		/// </summary>
		public void Trace(MvxTraceLevel level, string tag, Func<string> message)
		{
			switch (level) {
			case MvxTraceLevel.Diagnostic:
				Debug (tag + ":" + level + ":" + message (), "Trace");
				break;
			case MvxTraceLevel.Warning:
				Warn (tag + ":" + level + ":" + message (), "Trace");
				break;
			case MvxTraceLevel.Error:
				Error (tag + ":" + level + ":" + message (), "Trace");
				break;
			}
		}

		public void Trace(MvxTraceLevel level, string tag, string message)
		{
			switch(level)
			{
			case MvxTraceLevel.Diagnostic:
				Debug (tag + ":" + level + ":" + message, "Trace");
				break;
			case MvxTraceLevel.Warning:
				Warn (tag + ":" + level + ":" + message, "Trace");
				break;
			case MvxTraceLevel.Error:
				Error (tag + ":" + level + ":" + message, "Trace");
				break;
			}
		}

		/// <summary>
		/// The tag, level and message together form the format string, so braces in the tag or the
		/// message are also read as placeholders.
		/// </summary>
		public void Trace(MvxTraceLevel level, string tag, string message, params object[] args)
		{
			try
			{
				switch(level)
				{
				case MvxTraceLevel.Diagnostic:
					Debug (string.Format (tag + ":" + level + ":" + message, args), "Trace");
					break;
				case MvxTraceLevel.Warning:
					Warn (string.Format (tag + ":" + level + ":" + message, args), "Trace");
					break;
				case MvxTraceLevel.Error:
					Error (string.Format (tag + ":" + level + ":" + message, args), "Trace");
					break;
				}
			}
			catch (FormatException)
			{
				// On a bad format, traces once more at Error with a fixed message that has three
				// placeholders and gets three arguments: the level, the original message and the
				// args array as a single item.
				Trace (MvxTraceLevel.Error, tag, "Exception during trace of {0} {1} {2}", level, message, args);
			}
		}
		#endregion
	}
}
