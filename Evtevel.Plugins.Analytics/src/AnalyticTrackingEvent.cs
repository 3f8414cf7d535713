/*
 * Base analytics event: a name plus string attributes, which subclasses fill through the empty
 * dictionary that the one-argument constructor creates.
 */
namespace Evtevel.Plugins.Analytics
{
    using System.Collections.Generic;

    public class AnalyticTrackingEvent
    {
        public AnalyticTrackingEvent(string name)
        {
            this.Name = name;
            this.Attributes = new Dictionary<string, string>();
        }

        public AnalyticTrackingEvent(string name, Dictionary<string, string> attributes)
        {
            this.Name = name;
            // Keeps the given reference; if it is null, ToString throws when it enumerates the
            // attributes.
            this.Attributes = attributes;
        }

        public string Name { get; set; }

        public Dictionary<string, string> Attributes { get; set; }

        public override string ToString()
        {
            var attrString = string.Empty;
            // Example: Name "buy" with {Category: shop} gives "[Name=buy, Attributes=[Category,
            // shop] ]", since each pair is followed by a space.
            foreach (var item in this.Attributes)
            {
                attrString += string.Format("[{0}, {1}] ", item.Key, item.Value);
            }

            return string.Format(
                "[Name={0}, Attributes={1}]",
                this.Name,
                attrString);
        }
    }
}
