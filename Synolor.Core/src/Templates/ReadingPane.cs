/*
 * Copies the pane attributes, the article item and the pane's CSS out of a ReadingPaneData,
 * swallowing any exception.
 */
using Synolor.Core.Attributes;
using Synolor.Core.Models;

namespace Synolor.Core.Templates
{
    public class ReadingPane
    {
        private readonly string _cssStyle;
        public ReadingPane(ReadingPaneData attributes)
        {
            // Assignments run in order, so a failure keeps earlier ones: with a null
            // ReadingPaneAttributes, Attribute is null, ArticleItem is set, and reading CSS
            // throws, leaving CssStyle null.
            try
            {
                Attribute = attributes.ReadingPaneAttributes;
                ArticleItem = attributes.ArticleItem;
                _cssStyle = attributes.ReadingPaneAttributes.CSS;
            }
            catch (System.Exception)
            {
            }
        }

        public ArticleItemAttributes ArticleItem { get; set; }
        public ReadingPaneAttributes Attribute { get; set; }
        public string CssStyle { get { return _cssStyle; } }
    }
}
