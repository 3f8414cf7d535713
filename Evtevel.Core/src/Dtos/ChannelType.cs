namespace Evtevel.Core.Dtos
{
    /// <summary>
    /// The kind of a managed channel, matched by name (ignoring case) with the server's type text.
    /// </summary>
    public enum ChannelType
    {
        Feed,
        /// <summary>
        /// The management data calls a content channel Feed, the services call it Primary: one kind.
        /// </summary>
        Primary = Feed,
        PhotoGallery,
        VideoGallery,
        WebLink,
        Widget,
        Other
    }
}
