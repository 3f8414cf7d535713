/*
 * Turns an HTML string into a tree of Synolor items using HtmlAgilityPack. ParseHtml dispatches
 * each node by type, ProcessElementNode chooses per tag name, and wrapping elements (p, b, i,
 * blockquote) get a new child container that AddChildrenToRichTextBox fills by recursing back into
 * ParseHtml. Two fields carry state through the whole walk: _isPreviousNewLine controls whitespace
 * trimming and link text, and _deepLevel caps nesting. Results go into one root container kept for
 * the helper's lifetime, so calling ParseHtml(string) twice appends both documents to the same
 * container. GetArticleText flattens such a tree back into plain text, optionally cut to a length.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace Synolor.Core.SynolorItems
{
    public class SynolorHtmlHelper
    {
        /// <summary>
        /// Root container created once per helper and returned by every ParseHtml(string) call.
        /// </summary>
        private readonly ISynolorItemContainer _synolorContent;
        /// <summary>
        /// Starts true so the first text run loses its leading spaces; br, p and Brightcove objects
        /// set it, while emitted text and hyperlinks clear it.
        /// </summary>
        private bool _isPreviousNewLine = true;
        /// <summary>
        /// Current recursion depth, raised on entry to ParseHtml(HtmlNode) and lowered on each
        /// exit.
        /// </summary>
        private int _deepLevel;
        
        public SynolorHtmlHelper()
        {
            _synolorContent = new SynolorContentItemContainer();
        }

        public ISynolorItemContainer ParseHtml(string html)
        {
            // Any exception during load or parsing is swallowed, and the container is returned
            // with whatever items were added before the failure.
            try
            {
                var htmlDoc = new HtmlDocument();
                htmlDoc.LoadHtml(html);
                ParseHtml(htmlDoc.DocumentNode, _synolorContent);
            }
            catch (Exception)
            {
            }
            return _synolorContent;
        }

        /// <summary>
        /// Returns the inner HTML of the first body element found depth-first, or the input
        /// unchanged when there is none.
        /// </summary>
        public string ExtractBody(string html)
        {
            var htmlDoc = new HtmlDocument();
            htmlDoc.LoadHtml(html);

            if (htmlDoc.DocumentNode != null)
            {
                var body = FindBody(htmlDoc.DocumentNode);

                if (body != null)
                    return body;
            }

            return html;
        }

        public void ParseHtml(HtmlNode currentNode, ISynolorItemContainer inlineCollection)
        {
            // The document node counts as level 1, so a node 30 levels below it reaches 31 and is
            // dropped together with its whole subtree.
            _deepLevel++;

            if(_deepLevel>30)
            {
                // Decrementing on this early return keeps the counter balanced for the siblings
                // that follow.
                _deepLevel--;
                return;
            }

            switch (currentNode.NodeType)
            {
                case HtmlNodeType.Comment:
                    AddObject(currentNode, inlineCollection);
                    break;
                case HtmlNodeType.Document:
                    AddChildrenToRichTextBox(currentNode, inlineCollection);
                    break;
                case HtmlNodeType.Element: 
                    ProcessElementNode(currentNode, inlineCollection);
                    break; 
                case HtmlNodeType.Text:
                    
                    var cdata = ((HtmlTextNode)currentNode).Text;

                    // The literal "$image$" text is kept as a raw object item instead of as text.
                    if (cdata == "$image$")
                    {
                        AddObject(currentNode, inlineCollection);
                    }
                    else
                    {
                        // Runs of whitespace collapse to one space; for example "  a\n\tb "
                        // becomes " a b ", and the leading space is then trimmed if a line has
                        // just started.
                        var r = new Regex(@"\s+");
                        cdata = r.Replace(cdata, " ");

                        if (_isPreviousNewLine)
                            cdata = cdata.TrimStart(' ');

                        // Whitespace-only runs and text that HtmlAgilityPack recognizes as an
                        // overlapped closing element produce no item.
                        if (!string.IsNullOrWhiteSpace(cdata) && !HtmlNode.IsOverlappedClosingElement(cdata))
                        {
                            // The flag is cleared before the try, so it stays cleared even if
                            // building or adding the text item throws and the run is dropped.
                            _isPreviousNewLine = false;
                            try
                            {
                                // DeEntitize turns entities such as &amp; into their characters.
                                var textRun = new SynolorText(HtmlEntity.DeEntitize(cdata), null);
                                AddToInlineCollection(textRun, ref inlineCollection);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    break;

            }

            _deepLevel--;
        }

        /// <summary>
        /// Builds plain text from hyperlink text, from text items whose Class is null or empty, and
        /// from nested paragraphs, recursing into each paragraph with the remaining budget; a null
        /// maxChars stays null through the subtraction, so there is no limit.
        /// </summary>
        public static string GetArticleText(ISynolorItemContainer content, int? maxChars=null)
        {
            string text = string.Empty; 
            foreach (ISynolorItem synolorItem in content)
            { 
                if (synolorItem is SynolorHyperlink)
                {
                    text += ((SynolorHyperlink)synolorItem).Text;
                }
                else if (synolorItem is SynolorText)
                {
                    var textItem =synolorItem as SynolorText;
                    if(string.IsNullOrEmpty(textItem.Class))
                    text += textItem.Text;
                }
                else if (synolorItem is SynolorParagraph)
                {
                    // A paragraph is preceded by a line break only when text already exists and is
                    // always followed by one, so paragraphs come out separated by line breaks.
                    text += (!string.IsNullOrEmpty(text) ? "\r\n" : string.Empty) + GetArticleText((SynolorParagraph)synolorItem, maxChars - text.Length) + "\r\n";
                }

                if (maxChars.HasValue && text.Length > maxChars.Value)
                {
                    // Cuts at the first space at or after maxChars so words stay whole: with
                    // maxChars 10, "hello wonderful world" finds the space at index 15 and becomes
                    // "hello wonderful"; with no later space, IndexOf returns -1 and the cut falls
                    // exactly at maxChars.
                    var indexOfSpace = text.IndexOf(' ', maxChars.Value);
                    text = text.Substring(0,indexOfSpace>maxChars.Value?indexOfSpace:maxChars.Value);
                    break;
                }
            }

            // Only leading CR and LF are removed, so a trailing line break from the last paragraph
            // remains.
            text = text.TrimStart(new[] { '\r', '\n' });
            return text;
        }

        /// <summary>
        /// Depth-first search that stops at the first element named "body".
        /// </summary>
        private string FindBody(HtmlNode currentNode)
        {
            if (currentNode == null)
                return null;

            if (currentNode.Name == "body")
                return currentNode.InnerHtml;

            foreach (var child in currentNode.ChildNodes)
            {
                var sec = FindBody(child);

                if (sec != null)
                    return sec;
            }

            return null;
        }

        private void ProcessElementNode(HtmlNode currentNode, ISynolorItemContainer itemsContainer)
        {
            // Any element with an attribute value that mentions this string is skipped with its
            // whole subtree.
            if (currentNode.Attributes.Any(a => a.Value != null && a.Value.Contains("article-photographer")))
                return;

            // Each case either emits one item or creates a child container and recurses; tags not
            // listed fall to the default case.
            switch (currentNode.Name)
            {
                case "strong":
                case "b":
                case "B":
                    AddSpan(currentNode, itemsContainer, SpanType.Bold);
                    break;
                case "em":
                case "i":
                case "I":
                    AddSpan(currentNode, itemsContainer, SpanType.Italic);
                    break;
                case "br":
                    // Marks a new line so the next text run is trimmed, and emits a line-break
                    // text item.
                    _isPreviousNewLine = true;
                    var textRun = new SynolorText(true, null);
                    AddToInlineCollection(textRun, ref itemsContainer);
                    break;
                case "p":
                    _isPreviousNewLine = true;
                    AddParagraph(currentNode, itemsContainer, string.Empty);
                    break;
                // Scripts and styles are kept whole as raw object items, and their children are
                // never parsed.
                case "script":
                case "style":
                    AddObject(currentNode, itemsContainer);
                    break;
                case "a":
                    HandleHref(currentNode, itemsContainer);
                    break;
                case "img":
                    // An img without src cannot become an image item and is kept as raw HTML.
                    if (currentNode.Attributes.Contains("src"))
                        this.AddImage(currentNode, itemsContainer);
                    else
                        this.AddObject(currentNode, itemsContainer);
                    break;
                case "figcaption":
                    // The caption is kept as a raw object here; AddImage also reads its text for a
                    // sibling img.
                    this.AddObject(currentNode, itemsContainer);
                    break;
                case "object":

                    // Only an object whose class equals "BrightcoveExperience" exactly is wrapped
                    // into a standalone HTML page that loads the Brightcove script and embeds the
                    // object's inner HTML.
                    if (currentNode.Attributes.Contains("class") && currentNode.Attributes["class"].Value == "BrightcoveExperience")
                    {
                        var videoObject = "<html><body><script type=\"text/javascript\" src=\"http://admin.brightcove.com/js/BrightcoveExperiences.js\"></script><object id=\"" + currentNode.Id + "\" class=\"BrightcoveExperience\"><br>&nbsp" + currentNode.InnerHtml + "</body></html>";
                        var txObject = new SynolorBrightCoveVideo(videoObject, null);
                        AddToInlineCollection(txObject, ref itemsContainer);
                        _isPreviousNewLine = true;
                    }
                    else
                    {
                        // Any other object is kept raw only when it has no children; with children
                        // it dissolves and only the children are parsed.
                        if (!currentNode.HasChildNodes)
                        {
                            this.AddObject(currentNode, itemsContainer);
                        }

                        AddChildrenToRichTextBox(currentNode, itemsContainer);
                    }
                    break;

                case "blockquote":
                    AddSpan(currentNode, itemsContainer, SpanType.Blockquote);
                    break;

                case "iframe":
                    AddFrame(currentNode, itemsContainer);
                    break;

                default:
                    // Childless unknown elements such as hr are kept as raw HTML, while elements
                    // with children dissolve and only their contents are parsed into the same
                    // container.
                    if (!currentNode.HasChildNodes)
                    {
                        this.AddObject(currentNode, itemsContainer);
                    }

                    this.AddChildrenToRichTextBox(currentNode, itemsContainer);
                    break;
            }
        }

        private void AddFrame(HtmlNode currentNode, ISynolorItemContainer itemsContainer)
        {
            // The iframe's whole outer HTML becomes the payload of a video item.
            var htmlData =  currentNode.OuterHtml;
            var txObject = new SynolorBrightCoveVideo(htmlData, null);
            AddToInlineCollection(txObject, ref itemsContainer);
        }

        private void AddObject(HtmlNode currentNode, ISynolorItemContainer itemsContainer)
        {
            var txObject = new SynolorObject(currentNode.OuterHtml, currentNode.Name, null);
            AddToInlineCollection(txObject, ref itemsContainer);
        }

        private void AddText(HtmlNode currentNode, ISynolorItemContainer itemsContainer, string type)
        {
            string text;
            // For "image" the text is the unescaped src value; for any other type it is the
            // element's inner text.
            if (type == "image")
            {
                text = currentNode.Attributes["src"].Value;
                text = Uri.UnescapeDataString(text);
            }
            else
            {
                text = currentNode.InnerText;
            }
            var txtType = new SynolorText(text, type);
            AddToInlineCollection(txtType, ref itemsContainer);

        }

        private void AddParagraph(HtmlNode currentNode, ISynolorItemContainer itemsContainer, string paragraphType = "")
        {
            // Children are parsed into the new paragraph before it is added, so the parent
            // receives it complete; it is added even when it ends up empty.
            var paragraph = new SynolorParagraph(paragraphType);
            AddChildrenToRichTextBox(currentNode, paragraph);
            AddToInlineCollection(paragraph, ref itemsContainer);
        }

        private void AddSpan(HtmlNode currentNode, ISynolorItemContainer itemsContainer, SpanType stype)
        {
            var span = new SynolorSpan(stype);
            AddChildrenToRichTextBox(currentNode, span);
            AddToInlineCollection(span, ref itemsContainer);
        }
        
        private void HandleHref(HtmlNode currentNode, ISynolorItemContainer itemsContainer)
        {
            // Only an absolute, well-formed href produces a hyperlink; a relative link such as
            // "/page" takes the same path as a missing href.
            if (currentNode.Attributes.Contains("href") && Uri.IsWellFormedUriString(currentNode.Attributes["href"].Value, UriKind.Absolute))
            {
                var text = ExtractTextOnly(currentNode);
                // In the middle of a line, newlines inside the link text are removed so the link
                // stays inline.
                if (!_isPreviousNewLine)
                {
                    text = text.Replace(Environment.NewLine, string.Empty);
                    text = text.Replace("\n", string.Empty);
                }

                // A link with no visible text, for example one wrapping only an img, is kept raw
                // and its children are parsed too, so the image still becomes an image item.
                if (string.IsNullOrWhiteSpace(text))
                {
                    AddObject(currentNode, itemsContainer);
                    AddChildrenToRichTextBox(currentNode, itemsContainer);
                }
                else
                {
                    _isPreviousNewLine = false;
                    var synolorHyperlink = new SynolorHyperlink(currentNode.Attributes["href"].Value, text, null);
                    AddToInlineCollection(synolorHyperlink, ref itemsContainer);
                }
            }
            else
            {
                this.AddObject(currentNode, itemsContainer);
                this.AddChildrenToRichTextBox(currentNode, itemsContainer);
            }
        }

        /// <summary>
        /// Children are parsed in document order into the given container.
        /// </summary>
        public void AddChildrenToRichTextBox(HtmlNode currentNode, ISynolorItemContainer  inlineCollection)
        {
            if (currentNode.HasChildNodes)
            {
                foreach (var childNode in currentNode.ChildNodes)
                {
                    this.ParseHtml(childNode, inlineCollection);
                }
            }
        }

        static void AddToInlineCollection(ISynolorItem item, ref ISynolorItemContainer inlineCollection)
        {
            // A null container is replaced with a new paragraph through the ref parameter, so the
            // caller's variable then refers to it.
            if (inlineCollection == null)
                inlineCollection = new SynolorParagraph(null);

            inlineCollection.Add(item);
        }

        /// <summary>
        /// Concatenates the text of every descendant text node in document order; runs that are
        /// entirely whitespace are not de-entitized.
        /// </summary>
        static string ExtractTextOnly(HtmlNode node)
        {
            string text = string.Empty;
            if (node.NodeType == HtmlNodeType.Text)
            {
                text = ((HtmlTextNode)node).Text;
                if (!string.IsNullOrWhiteSpace(text))
                {
                    text = HtmlEntity.DeEntitize(text);
                }
                return text;
            }
            
            foreach (var child in node.ChildNodes)
            {
                text += ExtractTextOnly(child);
            }
            return text;
        }

        public void AddImage(HtmlNode currentNode, ISynolorItemContainer inlineContainer)
        {
            var imageUri = currentNode.Attributes["src"].Value;
            // Percent escapes are decoded, so "a%20b.jpg" becomes "a b.jpg".
            imageUri = Uri.UnescapeDataString(imageUri);
            var title = !currentNode.Attributes.Contains("title")?string.Empty:currentNode.Attributes["title"].Value;
            var comment = string.Empty;

            // Uses the text of the first figcaption among the img's siblings, such as inside a
            // figure element, as the image comment; with none, the comment stays empty.
            foreach (var child in currentNode.ParentNode.ChildNodes)
            {
                if (child.Name == "figcaption")
                {
                    comment = ExtractTextOnly(child);
                    break;
                }
            }

            var synolorHyperlink = new SynolorImage(imageUri, title, comment, null);
            AddToInlineCollection(synolorHyperlink, ref inlineContainer);
        }
    }
}
