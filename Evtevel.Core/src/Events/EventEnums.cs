namespace Evtevel.Core.Events
{
    /// <summary>
    /// How the app was started: from scratch or brought back from the background.
    /// </summary>
    public enum AppStartMode
    {
        ColdStart,
        WarmStart
    }

    /// <summary>
    /// Where the reader came from when an article was opened.
    /// </summary>
    public enum ArticleOrigin
    {
        Unknown,
        MainCanvas,
        ReadingPane,
        PushNotification,
        DeepLink
    }

    /// <summary>
    /// App moments the ads service reacts to (interstitials, counters).
    /// </summary>
    public enum AdsEvent
    {
        OpenAppCold,
        OpenAppSoft,
        OpenItem,
        SectionSelected,
        ShowMainCanvasAdsSection,
        SwipeHorizontalReadingPane,
        SwipeMainCanvas,
        UserEngagement
    }

    /// <summary>
    /// Portable mirror of the analytics SDK's social network list.
    /// </summary>
    public enum AppSocialNetworks
    {
        Comments,
        Email,
        Facebook,
        Other,
        Twitter
    }
}
