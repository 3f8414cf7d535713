/*
 * Video items passed to the base with the kind "Video". The plain one holds a source, title and
 * comment, each set once in its constructor. The BrightCove subclass leaves those three null and
 * carries an HTML string instead.
 */
namespace Synolor.Core.SynolorItems
{
    public class SynolorVideo : SynolorItem
    {
        public SynolorVideo(string src, string title, string comment, string classType)
            : base("Video",classType)
        {
            Uri = src;
            Title = title;
            Comment = comment;
        }

        public string Uri { get; private set; }
        public string Title { get; private set; }
        public string Comment { get; private set; }
    }

    public class SynolorBrightCoveVideo : SynolorVideo
    {
        public SynolorBrightCoveVideo(string html, string classType)
            : base(null, null, null,classType)
        {
            Html = html;
        }

        public string Html {
            get;
            private set;
        }
    }

}
