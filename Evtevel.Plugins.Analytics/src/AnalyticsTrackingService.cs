/*
 * Base class for analytics providers that holds the provider identity, the track id and app
 * settings, and leaves AddEvent, OpenSession, CloseSession and Upload as empty virtual methods for
 * subclasses. Init picks this provider's track id from a shared map. Setting IsInit to true drains
 * the event queue and routes each queued event, by its name, to the session methods or to
 * AddEvent.
 */
namespace Evtevel.Plugins.Analytics
{
    using System.Collections.Generic;

    public abstract class AnalyticsTrackingService : IAnalyticsTrackingService
    {
        protected bool _isInit;

        /// <summary>
        /// Holds events until initialisation; they are drained in first-in, first-out order when
        /// IsInit becomes true.
        /// </summary>
        protected Queue<AnalyticTrackingEvent> _eventsAccumolator;

        public AnalyticsTrackingService(AnalyticTrackingProviders provider)
        {
            this.Provider = provider;
            // Setting false here does not trigger a drain.
            this.IsInit = false;
            this._eventsAccumolator = new Queue<AnalyticTrackingEvent>();
        }

        public virtual bool IsInit
        {
            get
            {
                return this._isInit;
            }

            protected set
            {
                this._isInit = value;
                if (this._isInit)
                {
                    // Runs on every assignment of true, not only the first one.
                    this.DispatchAccumolatedEvnetsQueue();
                }
            }
        }

        public AnalyticTrackingProviders Provider { get; protected set; }

        protected string TrackId { get; private set; }

        protected string AppVersion { get; set; }

        protected bool IsProduction { get; set; }

        protected Dictionary<string, string> AppParams { get; set; }

        public void OnStart()
        {
        }

        public void OnStop()
        {
        }

        public virtual bool Init(Dictionary<AnalyticTrackingProviders, string> trackIds, string appVersion, bool isProduction)
        {
            // Without an entry for this provider, IsInit keeps its prior value and no drain
            // happens.
            if (trackIds != null && trackIds.ContainsKey(this.Provider))
            {
                this.TrackId = trackIds[this.Provider];
                this.IsInit = true;
            }

            // These are assigned after IsInit, so overrides called during the drain still see the
            // previous AppVersion and IsProduction.
            this.AppVersion = appVersion;
            this.IsProduction = isProduction;

            Cirrious.CrossCore.Mvx.Trace(this.GetType().Name + " initiated " + this.IsInit);

            return this.IsInit;
        }

        public virtual void AddEvent(AnalyticTrackingEvent analyticEvent)
        {
        }

        public virtual void OpenSession(AnalyticTrackingEvent openSessionEvent)
        {
        }

        public virtual void CloseSession(AnalyticTrackingEvent closeSessionEvent)
        {
        }

        public virtual void Upload()
        {
        }

        public virtual void SetAppParams(Dictionary<string, string> appParams)
        {
            this.AppParams = appParams;
        }

        public virtual bool OptOut { get; set; }

        private void DispatchAccumolatedEvnetsQueue()
        {
            while (this._eventsAccumolator.Count > 0)
            {
                var analyticsEvent = this._eventsAccumolator.Dequeue();
                // Matching ignores case, so "AppOpen" and "APPOPEN" both go to OpenSession; a null
                // Name throws here.
                switch (analyticsEvent.Name.ToLower())
                {
                    case "appopen":
                        this.OpenSession(analyticsEvent);
                        break;
                    case "appclosed":
                        this.CloseSession(analyticsEvent);
                        break;
                    default:
                        this.AddEvent(analyticsEvent);
                        break;
                }
            }
        }
    }
}
