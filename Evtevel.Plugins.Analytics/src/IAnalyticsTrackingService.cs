/*
 * Contract shared by analytics providers: initialise with a map of track ids per provider, then
 * send events, session opens and closes, and app parameters, with Upload, OptOut and lifecycle
 * hooks alongside.
 */
namespace Evtevel.Plugins.Analytics
{
    using System.Collections.Generic;

    public interface IAnalyticsTrackingService
    {
        bool Init(Dictionary<AnalyticTrackingProviders, string> trackIds, string appVersion, bool isProduction); 

        bool IsInit { get; }

        void AddEvent(AnalyticTrackingEvent analyticEvent);

        void OpenSession(AnalyticTrackingEvent openSessionEvent);

        void CloseSession(AnalyticTrackingEvent closeSessionEvent);

        void Upload();

        void SetAppParams(Dictionary<string, string> appParams);

        bool OptOut { get; set; }

        void OnStart();

        void OnStop();
    }
}
