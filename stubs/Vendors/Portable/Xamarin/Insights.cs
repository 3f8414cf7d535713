// Stand-in for Xamarin Insights (Xamarin.Insights): keeps the tracked events and reported exceptions in memory once initialised.
using System;
using System.Collections.Generic;

namespace Xamarin
{
    public enum ReportSeverity
    {
        Warning,
        Error
    }

    public static class Insights
    {
        private static readonly object _lock = new object();
        private static readonly List<KeyValuePair<string, IDictionary<string, string>>> _events = new List<KeyValuePair<string, IDictionary<string, string>>>();
        private static readonly List<KeyValuePair<Exception, ReportSeverity>> _reports = new List<KeyValuePair<Exception, ReportSeverity>>();

        public static bool IsInitialized { get; private set; }

        public static string ApiKey { get; private set; }

        public static void Initialize(string apiKey)
        {
            ApiKey = apiKey;
            IsInitialized = true;
        }

        /// <summary>
        /// This stub keeps each event, with a copy of its table, in a list that TrackedEvents hands
        /// back; Xamarin Insights itself sends tracked events to its service.
        /// </summary>
        public static void Track(string trackIdentifier, IDictionary<string, string> table = null)
        {
            if (!IsInitialized)
            {
                return;
            }
            lock (_lock)
            {
                _events.Add(new KeyValuePair<string, IDictionary<string, string>>(trackIdentifier,
                    table == null ? new Dictionary<string, string>() : new Dictionary<string, string>(table)));
            }
        }

        public static void Report(Exception exception, ReportSeverity warningLevel = ReportSeverity.Error)
        {
            if (!IsInitialized || exception == null)
            {
                return;
            }
            lock (_lock)
            {
                _reports.Add(new KeyValuePair<Exception, ReportSeverity>(exception, warningLevel));
            }
        }

        public static List<KeyValuePair<string, IDictionary<string, string>>> TrackedEvents
        {
            get
            {
                lock (_lock)
                {
                    return new List<KeyValuePair<string, IDictionary<string, string>>>(_events);
                }
            }
        }

        public static List<KeyValuePair<Exception, ReportSeverity>> Reports
        {
            get
            {
                lock (_lock)
                {
                    return new List<KeyValuePair<Exception, ReportSeverity>>(_reports);
                }
            }
        }
    }
}
