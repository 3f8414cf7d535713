/*
 * A Section that also carries GalleryAttributes; each constructor forwards its other arguments to
 * the matching Section constructor, then stores the attributes.
 */
using Synolor.Core.Attributes;
using Synolor.Core.Models;

namespace Synolor.Core.Templates
{
    public class VideoSection : Section
    {
        public VideoSection(GalleryAttributes attributes, Section section) : base(section)
        {
            this.Attributes = attributes;
        }

        /// <summary>
        /// Of the constructors here, only this one sets Tag, to "Video", and it does so after the
        /// base constructor has run.
        /// </summary>
        public VideoSection(GalleryAttributes attributes, GridItem gridItemAttributes) : base(gridItemAttributes)
        {
            this.Attributes = attributes;
            Tag = "Video";
        }

        public VideoSection(GalleryAttributes attributes, ITemplateItem item) : base(item)
        {
            this.Attributes = attributes;
        }

        public VideoSection(GalleryAttributes attributes, ITemplateItem item, int id, int rightOfId, int belowId, string tag, int x, int y, int w, int h) : base(item, id, rightOfId, belowId, tag, x, y, w, h)
        {
            this.Attributes = attributes;
        }
        public GalleryAttributes Attributes { get; set; }
        /// <summary>
        /// The cast picks the constructor that takes a Section, and the clone receives the same
        /// Attributes value.
        /// </summary>
        public override Section Clone()
        {
            return new VideoSection(Attributes, (Section)this);
        }
    }
}
