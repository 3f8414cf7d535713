namespace Evtevel.Plugins.Analytics
{
    /// <summary>
    /// For adding analytics provider enum.
    /// For each provider it is must add provider analytics service impl.
    /// AnalyticTrackingProviders.KontagentAnalytics -> KontagentAnalyticsService
    /// </summary>
    public enum AnalyticTrackingProviders
    {
        /// <summary>
        /// Explicit zero base; the rest count up by one, so reordering changes the stored numbers
        /// and the keys used in Init.
        /// </summary>
        EvtevelAnalytics = 0,        // For Evtevel analytic flow
        GoogleAnalytics,            // Google analytics https://www.google.ru/analytics/features/mobile.html
        Localytics,                 // Localytics https://www.localytics.com/platform/additional-features/
        KontagentAnalytics,         // Kontagent https://github.com/Kontagent/kontagent-iOS-sdk/tree/master/Demos
        AggregatorAnalytics,        // Send analytics to aggregator
        Omniture,                   // https://github.com/Adobe-Marketing-Cloud/mobile-services-hints/blob/master/AdobeMobileSample.java
        /// <summary>
        /// Each member needs a matching service whose Provider is set to it, or Init finds no track
        /// id.
        /// </summary>
        SDK,                        // IOS/Adroid SDK logger + analytics service
        Tune,                       // Tune (install and event attribution)
        EvtevelAnalyticInfrastructure, // Evtevel event hub; the track id is the hub connection string
    }
}
