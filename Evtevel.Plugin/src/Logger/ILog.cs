/*
 * Declares a logger with a method family for each severity from Verbose to Fatal. It also has a
 * Profile entry for timings, a list of collected messages, and cloning. Every method takes a
 * trailing methodName that the compiler fills with the calling member's name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Evtevel.Plugin.Logger
{
	public interface ILog
	{
		void SetProperties(string assemblyName, string name);
		/// <summary>
		/// Profile pairs the message with an elapsed time in milliseconds; callers should leave
		/// methodName unset, since passing a value replaces the compiler-supplied caller name.
		/// </summary>
		void Profile (object message, long ms, [CallerMemberName]string methodName = null);
		void Debug (object message, [CallerMemberName]string methodName = null);
		void Debug (object message, Exception exception, [CallerMemberName]string methodName = null);
		/// <summary>
		/// Format variants require one argument and take up to three more that default to null, so
		/// four placeholders is the most a single call can fill.
		/// </summary>
		void DebugFormat(string format, object arg0, object arg1 = null, object arg2 = null, object arg3 = null, [CallerMemberName]string methodName = null);
		void Verbose (object message, [CallerMemberName]string methodName = null);
		void VerboseFormat(string format, object arg0, object arg1 = null, object arg2 = null, object arg3 = null, [CallerMemberName]string methodName = null);
		void Info (object message, [CallerMemberName]string methodName = null);
		void Info (object message, Exception exception, [CallerMemberName]string methodName = null);
		void InfoFormat(string format, object arg0, object arg1 = null, object arg2 = null, object arg3 = null, [CallerMemberName]string methodName = null);
		void Warn (object message, [CallerMemberName]string methodName = null);
		void Warn (object message, Exception exception, [CallerMemberName]string methodName = null);
		void WarnFormat(string format, object arg0, object arg1 = null, object arg2 = null, object arg3 = null, [CallerMemberName]string methodName = null);
		void Error (object message, [CallerMemberName]string methodName = null);
		/// <summary>
		/// This overload takes the exception alone, without a message, and exists only for Error.
		/// </summary>
		void Error (Exception exception, [CallerMemberName]string methodName = null);
		void Error (object message, Exception exception, [CallerMemberName]string methodName = null);
		void ErrorFormat(string format, object arg0, object arg1 = null, object arg2 = null, object arg3 = null, [CallerMemberName]string methodName = null);
		void Fatal (object message, [CallerMemberName]string methodName = null);
		void FatalFormat(string format, object arg0, object arg1 = null, object arg2 = null, object arg3 = null, [CallerMemberName]string methodName = null);

		List<LogMessage> Log {get;}
		/// <summary>
		/// Clone returns another ILog; whether it shares properties or the message list with this
		/// one is left to the implementation.
		/// </summary>
		ILog Clone ();
	}
}
