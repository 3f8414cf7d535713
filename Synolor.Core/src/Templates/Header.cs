/*
 * Holds a HeaderAttributes object given at construction and exposes it read-only. The reference is
 * stored as given, null included.
 */
namespace Synolor.Core.Templates
{
    using Synolor.Core.Attributes;
    using Synolor.Core.Models;

    public class Header
    {
        private readonly HeaderAttributes _headerAttributes;

        public Header(HeaderAttributes headerAttributes)
        {
            _headerAttributes = headerAttributes;
        }

        public HeaderAttributes Attributes
        {
            get
            {
                return _headerAttributes;
            }
        }
    }
}
