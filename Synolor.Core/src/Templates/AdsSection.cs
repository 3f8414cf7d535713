/*
 * A layout section that carries ad attributes on top of what Section provides. Each constructor
 * forwards to the matching Section constructor and stores the attributes; only the one built from
 * a GridItem also sets Tag to "Ad", the others keep whatever Tag the base gives.
 */
using Synolor.Core.Attributes;
using Synolor.Core.Models;

namespace Synolor.Core.Templates
{
    public class AdsSection:Section
    {
        public AdsSection(AdsAttributes attributes, Section section):base(section)
        {
            Attributes = attributes;
        }

        public AdsSection(AdsAttributes attributes, GridItem gridItemAttributes):base(gridItemAttributes)
        {
            Attributes = attributes;
            Tag = "Ad";
        }

        public AdsSection(AdsAttributes attributes, ITemplateItem item):base(item)
        {
            Attributes = attributes;
        }

        public AdsSection(AdsAttributes attributes, 
            ITemplateItem item, 

            int id, 
            int rightOfId, 
            int belowId, 
            string tag, 

            int x, 
            int y, 
            int w, 
            int h):base(item, id, rightOfId, belowId,tag, x, y, w, h)
        {
            Attributes = attributes;
        }

        public AdsAttributes Attributes { get; set; }

        public override Section Clone()
        {
            // The copy goes through Section's copy constructor and shares the same AdsAttributes
            // object rather than copying it.
            return new AdsSection(Attributes, this);
        }
    }
}
