/*
 * Leaf content item named "Image" holding a source URI, a title and a caption comment; the HTML
 * helper fills the comment from a sibling figcaption.
 */
using System;

namespace Synolor.Core.SynolorItems
{
    public class SynolorImage : SynolorItem
    {
        public SynolorImage(string src, string title, string comment, string classType)
            : base("Image", classType)
        {
            Uri = src;
            Title = title;
            Comment = comment;
        }

        public string Uri { get; private set; }
        public string Title { get; private set; }
        public string Comment { get; private set; }
    }
}
