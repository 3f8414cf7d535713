/*
 * Tests SynolorHtmlHelper on its own, with no app running: an HTML fragment is parsed into items,
 * which GetArticleText then flattens to plain text.
 */
using Synolor.Core.SynolorItems;
using Xunit;

namespace LorleTo.Tests
{
    public class SynolorCoreTests
    {
        [Fact]
        public void ArticleBodyIsParsedIntoItemsAndPlainText()
        {
            var items = new SynolorHtmlHelper().ParseHtml("<p>Rain  in\n the north</p><p>Sun <a href=\"http://127.0.0.1/x\">later</a></p>");

            var text = SynolorHtmlHelper.GetArticleText(items);

            Assert.Contains("Rain in the north", text);
            Assert.Contains("Sun later", text);
            // Text from the first paragraph must come before text from the second.
            Assert.True(text.IndexOf("north") < text.IndexOf("Sun later"));
        }

        [Fact]
        public void ArticleTextIsCutAtTheLimit()
        {
            var items = new SynolorHtmlHelper().ParseHtml("<p>" + new string('a', 50) + "</p>");

            // With a limit of 10, the 50 characters are cut to exactly ten, with nothing added.
            Assert.Equal(new string('a', 10), SynolorHtmlHelper.GetArticleText(items, 10));
        }
    }
}
