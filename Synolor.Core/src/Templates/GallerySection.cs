/*
 * Pairs a Section with a GalleryAttributes object. Each constructor forwards its layout arguments
 * to a Section base constructor and stores the attributes, and Clone rebuilds the object through
 * the Section-copying constructor.
 */
using Synolor.Core.Models;
using System;
using Synolor.Core.Attributes;

namespace Synolor.Core.Templates
{
    public class GallerySection : Section
    {
        public GallerySection(GalleryAttributes attributes, Section section)
            : base(section)
        {
            Attributes = attributes;
        }

        public GallerySection(GalleryAttributes attributes, GridItem gridItemAttributes)
            : base(gridItemAttributes)
        {
            Attributes = attributes;
            // Only this overload sets Tag, overriding whatever the base constructor assigned; the
            // other overloads keep the base's Tag.
            Tag = "Gallery";
        }

        public GallerySection(GalleryAttributes attributes, ITemplateItem item)
            : base(item)
        {
            Attributes = attributes;
        }

        public GallerySection(GalleryAttributes attributes, ITemplateItem item, int id, int rightOfId, int belowId, String tag, int x, int y, int w, int h)
            : base(item, id, rightOfId, belowId, tag, x, y, w, h)
        {
            Attributes = attributes;
        }

        public GalleryAttributes Attributes { get; set; }

        public override Section Clone()
        {
            // Passes the same Attributes reference, so the clone and the original share one
            // GalleryAttributes object, and editing it through either one affects both.
            return new GallerySection(Attributes, this);
        }
    }
}
