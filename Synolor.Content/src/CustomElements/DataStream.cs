/*
 * Describes a data source fetched from a link at an interval, with a schema string.
 */
using Synolor.Content.BasicElements;

namespace Synolor.Content.CustomElements
{
    public class DataStream : Item
    {
        public Link FetchLink { get; set; }
        public int FetchIterval { get; set; }
        public string DataSchema { get; set; }
    }
}
