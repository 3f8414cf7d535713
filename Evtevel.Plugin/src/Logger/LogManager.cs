/*
 * Hands out named loggers and formats log entries. GetLogger clones the logger given to SetLogger,
 * or else one resolved from Mvx, and then names the copy. If neither exists or anything throws, it
 * returns a new DebugTraceLogger and sets Level to Profile. AddLogsToException reads the last 100
 * stored entries, attaches them to an exception's Data and returns them as one string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Cirrious.CrossCore;
using Evtevel.Plugin;

namespace Evtevel.Plugin.Logger
{
	public class LogMessage
	{
		public LogMessage()
		{
		}

		public DebugLevel Level { get; set; }

		public DateTime Date { get; set; }

		public string Time { get; set; }

		public long? Profile { get; set; }

		public string Module { get; set; }

		public string Class { get; set; }

		public string Method { get; set; }

		public string Message { get; set; }

		/// <summary>
		/// Produces "[Module, Class:Method] Level: Message 12 ms"; when Profile has no value the ms
		/// part is empty and a trailing space remains.
		/// </summary>
		public override string ToString()
		{
			string level = Enum.GetName(typeof(DebugLevel), Level);
			string profile = Profile.HasValue ? Profile.Value + " ms" : string.Empty;
			return string.Format("[{0}, {1}:{2}] {3}: {4} {5}", Module, Class, Method, level, Message, profile);
		}
	}

	public class LogManager
	{
		private static ILog _log;

		private const int NUMBER_OF_LAST_LOG_LINES_TO_ADD = 100;

		public LogManager()
		{
		}
		public static ILog GetLogger(string name)
		{
			return GetLogger(null, name);
		}

        public static ILog GetLogger(Type type)
		{
			return GetLogger(null, type.FullName);
		}

		//set a centralized log that can be used in all pcls
		public static void SetLogger(ILog log)
		{
			_log = log;
		}

		/// <summary>
		/// Both public overloads pass a null assembly, so assemblyName stays empty for them; for a
		/// real assembly it is the part of FullName before the first comma.
		/// </summary>
		private static ILog GetLogger(Assembly assembly, string name)
		{
			var assemblyName = string.Empty;
			try{
				if(assembly != null)
					assemblyName = assembly.FullName.Substring(0, assembly.FullName.IndexOf(",", StringComparison.Ordinal));

				var log = _log;
				if(log == null)
					Mvx.TryResolve<ILog>(out log);
				if(log != null)
				{
					var logger = log.Clone();
					logger.SetProperties(assemblyName, name);
					return logger;
				}
			}
			catch(Exception)
			{
			}

			// Fallback, also reached when resolving or cloning throws; it resets the static Level
			// for every DebugTraceLogger.
			DebugTraceLogger.Level = DebugLevel.Profile;
			return new DebugTraceLogger(assemblyName, name);
		}

		public static string AddLogsToException(Exception e)
		{
			var sendLog = GetLogger ("Send Log");
			var traceLogger = sendLog.Log;
			if (traceLogger == null) {
				return null;
			}

			// Start index of the last 100 entries: with 250 stored it is 150, giving entries 150
			// to 249; with 40 stored it is 0 and all are kept.
			var goldenIndex = Math.Max(0, traceLogger.Count () - NUMBER_OF_LAST_LOG_LINES_TO_ADD);
			var recentLog =
				traceLogger.SkipWhile ((val, index) => index < goldenIndex);

			var errorLog = new List<string> ();

			string combinedLogLines = string.Empty;
			foreach (var log in recentLog)
			{
				var line = string.Format ("{0}\t\t{1}\t{2}", log.Level, log.Time, log.ToString ());
				errorLog.Add (line);
				combinedLogLines += line;
			}

			// Stores the list of lines under the "Log" key, replacing any earlier value; the
			// returned string joins the same lines with no separator.
			e.Data ["Log"] = errorLog;

			return combinedLogLines;
		} 
	}
}
