/*
 * Describes embedded markup: raw HTML, its source link and name, pixel width and height, and extra
 * named parameters.
 */
using System.Collections.Generic;

namespace Synolor.Content.BasicElements
{
    public class Frame : Item
    {
        public string HtmlCode { get; set; }
        public Link SrcLink { get; set; }
        public string SourceName { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public Dictionary<string, string> Parameters { get; set; }
    }
}
