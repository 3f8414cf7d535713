namespace Evtevel.Core.Models
{
    /// <summary>
    /// The content syndication providers; names match the server's provider text exactly.
    /// </summary>
    public enum SyndicationProviders
    {
        Undefined,
        Taboola,
        OutBrain,
        AOL,
        Wochit,
        VigiLinks
    }

    /// <summary>
    /// Where in the view a syndication unit goes.
    /// </summary>
    public enum SyndicationTargetPlaces
    {
        Top,
        Bottom,
        Intext,
        TopIntext,
        CenterIntext,
        BottomIntext
    }

    /// <summary>
    /// The view a syndication unit goes into.
    /// </summary>
    public enum SyndicationTargetViews
    {
        MainCanvas,
        ReadingPane
    }

    /// <summary>
    /// How the provider's code is put into the page.
    /// </summary>
    public enum SyndicationImplementationMethod
    {
        BeforeBodyTag,
        AfterBodyTag
    }

    /// <summary>
    /// The device family a syndication unit is for.
    /// </summary>
    public enum SyndicationDevices
    {
        All,
        Phone,
        Tablet
    }

    /// <summary>
    /// The operating system a syndication unit is for.
    /// </summary>
    public enum SyndicationDevicesOs
    {
        All,
        Android,
        iOS
    }

    /// <summary>
    /// The screen orientation a syndication unit is for.
    /// </summary>
    public enum SyndicationScreenOrientation
    {
        All,
        Portrait,
        Landscape
    }

    /// <summary>
    /// Events handed to the syndication service.
    /// </summary>
    public enum SyndicationEvent
    {
    }
}
