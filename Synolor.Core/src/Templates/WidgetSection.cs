/*
 * A layout section that carries widget attributes on top of what Section provides. Each
 * constructor forwards to the matching Section constructor and stores the attributes; only the one
 * built from a GridItem also sets Tag to "Widget", the others keep whatever Tag the base gives.
 * Clone copies through Section's copy constructor and shares the same WidgetAttributes object.
 */
using Synolor.Core.Attributes;
using Synolor.Core.Models;

namespace Synolor.Core.Templates
{
    public class WidgetSection:Section
    {
        public WidgetSection(WidgetAttributes attributes, Section section):base(section)
        {
            Attributes = attributes;
        }

        public WidgetSection(WidgetAttributes attributes, GridItem gridItemAttributes):base(gridItemAttributes)
        {
            Attributes = attributes;
            Tag = "Widget";
        }

        public WidgetSection(WidgetAttributes attributes, ITemplateItem item):base(item)
        {
            Attributes = attributes;
        }

        public WidgetSection(WidgetAttributes attributes, 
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

        public WidgetAttributes Attributes { get; set; }

        public override Section Clone()
        { 
            return new WidgetSection(Attributes, this);
        }
    }
}
