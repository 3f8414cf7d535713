/*
 * Crash-report contract: attach with an API key, report whether attached, detach, and send
 * exceptions, optionally tagged.
 */
using System;
using System.Collections.Generic;

namespace Evtevel.Plugin.CrashReports.RayGun
{
	public interface ICrashReportService
	{
		bool IsAttached { get;} 
		void Attach(string apiKey);
		void Detach();
		void Send(Exception e);
		void Send(Exception e, IList<string> tags);
	}

}
