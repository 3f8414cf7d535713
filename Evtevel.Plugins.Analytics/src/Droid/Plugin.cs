namespace Evtevel.Plugins.Analytics.Droid
{
    using System.Collections.Generic;
    using System.Linq;
    using Cirrious.CrossCore;
    using Cirrious.CrossCore.Plugins;

    /// <summary>
    /// Platform part of the analytics plugin: registers the tracking service that the event
    /// collection service hands its events to.
    /// </summary>
    public class Plugin : IMvxPlugin
    {
        public void Load()
        {
            Mvx.RegisterSingleton<IAnalyticsTrackingService>(new ProvidersTrackingService());
        }
    }

    /// <summary>
    /// Hands every event to each provider that Init was given a track id for.
    /// </summary>
    public class ProvidersTrackingService : IAnalyticsTrackingService
    {
        private readonly List<AnalyticsTrackingService> _providers = new List<AnalyticsTrackingService>();

        public IEnumerable<AnalyticsTrackingService> Providers
        {
            get { return _providers; }
        }

        public bool Init(Dictionary<AnalyticTrackingProviders, string> trackIds, string appVersion, bool isProduction)
        {
            _providers.Clear();
            foreach (var provider in trackIds.Keys)
            {
                var service = new ProviderTrackingService(provider);
                if (service.Init(trackIds, appVersion, isProduction))
                {
                    _providers.Add(service);
                }
            }
            return IsInit;
        }

        public bool IsInit
        {
            get { return _providers.Any(); }
        }

        public void AddEvent(AnalyticTrackingEvent analyticEvent)
        {
            _providers.ForEach(p => p.AddEvent(analyticEvent));
        }

        public void OpenSession(AnalyticTrackingEvent openSessionEvent)
        {
            _providers.ForEach(p => p.OpenSession(openSessionEvent));
        }

        public void CloseSession(AnalyticTrackingEvent closeSessionEvent)
        {
            _providers.ForEach(p => p.CloseSession(closeSessionEvent));
        }

        public void Upload()
        {
            _providers.ForEach(p => p.Upload());
        }

        public void SetAppParams(Dictionary<string, string> appParams)
        {
            _providers.ForEach(p => p.SetAppParams(appParams));
        }

        public bool OptOut { get; set; }

        public void OnStart()
        {
            _providers.ForEach(p => p.OnStart());
        }

        public void OnStop()
        {
            _providers.ForEach(p => p.OnStop());
        }
    }

    /// <summary>
    /// One provider (Tune, Google Analytics, Localytics, Omniture, the event hub). Their SDKs are not
    /// in this build, so a provider keeps what it is handed instead of sending it.
    /// </summary>
    public class ProviderTrackingService : AnalyticsTrackingService
    {
        public ProviderTrackingService(AnalyticTrackingProviders provider)
            : base(provider)
        {
            Events = new List<AnalyticTrackingEvent>();
        }

        public List<AnalyticTrackingEvent> Events { get; private set; }

        public override void AddEvent(AnalyticTrackingEvent analyticEvent)
        {
            Events.Add(analyticEvent);
        }

        public override void OpenSession(AnalyticTrackingEvent openSessionEvent)
        {
            Events.Add(openSessionEvent);
        }

        public override void CloseSession(AnalyticTrackingEvent closeSessionEvent)
        {
            Events.Add(closeSessionEvent);
        }
    }
}
