/*
 * Leaf content item named "Hyperlink" that holds a link target and its display text, both fixed at
 * construction.
 */
using System;

namespace Synolor.Core.SynolorItems
{
    public class SynolorHyperlink : SynolorItem
    {
        public SynolorHyperlink(string uri, string text, string classType):base("Hyperlink", classType)
        {
            Uri = uri;
            Text = text;
        }

        public string Uri { get; private set; }
        public string Text { get; private set; }
    }
}
