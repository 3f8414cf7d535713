// Stand-in for Application Insights for Xamarin on Android (AI.XamarinSDK.Android): plain stand-in, no telemetry server behind it; it keeps its setup and sends nothing.
using AI.XamarinSDK.Abstractions;

namespace AI.XamarinSDK.Android
{
    public class ApplicationInsights : IApplicationInsights
    {
        readonly object _lock = new object();
        string _instrumentationKey;
        string _userId;
        bool _started;

        public ApplicationInsights()
        {
        }

        public void Setup(string instrumentationKey)
        {
            lock (_lock)
            {
                _instrumentationKey = instrumentationKey;
            }
        }

        public void SetUserId(string userId)
        {
            lock (_lock)
            {
                _userId = userId;
            }
        }

        /// <summary>
        /// Starts collecting; with no telemetry server nothing is sent.
        /// </summary>
        public void Start()
        {
            lock (_lock)
            {
                _started = true;
            }
        }
    }

    public class TelemetryManager : ITelemetryManager
    {
        public TelemetryManager()
        {
        }
    }
}
