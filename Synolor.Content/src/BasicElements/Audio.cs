/*
 * Describes an audio content item as a link to its file plus a format string.
 */
namespace Synolor.Content.BasicElements
{
    public class Audio : ContentItem
    {
        public Link PathLink { get; set; }
        public string Format { get; set; }
    }
}
