/*
 * Read-only wrapper around the sidebar attributes passed in at construction.
 */
using Synolor.Core.Attributes;

namespace Synolor.Core.Templates
{
    public class SideBar
    {
        private readonly SideBarAttributes _attributes;

        public SideBar(SideBarAttributes sidebarAttributes)
        {
            _attributes = sidebarAttributes;
        }

        public SideBarAttributes Attributes
        {
            get { return _attributes; }
        }
    }
}
