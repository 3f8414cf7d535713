/*
 * A content item that groups a list of other content items of any kind.
 */
using Synolor.Content.BasicElements;
using System.Collections.Generic;

namespace Synolor.Content.DomainElements
{
    public class Channel : ContentItem
    {
        public List<ContentItem> Items { get; set; }
    }
}
