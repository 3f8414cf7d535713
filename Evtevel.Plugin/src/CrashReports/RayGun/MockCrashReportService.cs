/*
 * Crash reporting that does nothing: every method is empty and IsAttached is never set, so it
 * stays false and callers that check it never send. HandledException wraps an error with a
 * prefixed message.
 */
using System;
using System.Collections.Generic;

namespace Evtevel.Plugin.CrashReports.RayGun
{
	public class MockCrashReportService : ICrashReportService
	{
		public MockCrashReportService()
		{
		}

		#region ICrashReportService implementation

		public bool IsAttached {
			get;
			private set;
		}

		public void Attach(string apiKey)
		{
		}

		public void Detach()
		{
		}

		public void Send(Exception e)
		{
		}

		public void Send (Exception e, IList<string> tags)
		{
		}

		#endregion
	}

	public class HandledException : Exception
	{
		/// <summary>
		/// The message becomes "Handled Exception: " plus the text, so "save" gives "Handled
		/// Exception: save"; e becomes the InnerException.
		/// </summary>
		public HandledException(string message, Exception e)
			: base("Handled Exception: " + message, e)
		{

		}
	}
}
