using HtmlAgilityPack;
using System;
using System.Text.RegularExpressions;

namespace Evtevel.Utils.Helpers
{
    /// <summary>
    ///     HtmlHelper handles all helpers related to HTML documents
    /// </summary>
    internal class HtmlHelper
    {
        /// <summary>
        /// Starts true so text at the very start of the document has its leading space trimmed, as
        /// if a line had just begun.
        /// </summary>
        private bool _isPreviousNewLine = true;

        /// <summary>
        ///     Converts an html string to a text string while keeping new lines and such
        /// </summary>
        /// <returns></returns>
        internal string ParseHtml(string html)
        {
            // The parser builds a tree even from fragments, so article bodies without html or body
            // tags still produce a document root.
            var htmlDoc = new HtmlDocument();
            htmlDoc.LoadHtml(html);

            string htmlText = string.Empty;

            // Process the rest of the nodes top-down
            AddText(htmlDoc.DocumentNode, ref htmlText);
            // Returns an empty string when the document has no text nodes outside comments,
            // scripts, styles and skipped elements.
            return htmlText;
        }

        /// <summary>
        ///     Decides what to do with a given html node, top-down recursively
        /// </summary>
        /// <param name="currentNode">current html node to process</param>
        /// <param name="htmlText">string to add text to</param>
        private void AddText(HtmlNode currentNode, ref string htmlText)
        {
            // Node types not listed here produce no output and their subtrees are not visited.
            switch (currentNode.NodeType)
            {
                    // No need to process comments
                case HtmlNodeType.Comment:
                    break;

                    // Root document, move to children
                case HtmlNodeType.Document:
                    AddChildrenToText(currentNode, ref htmlText);
                    break;

                case HtmlNodeType.Element:
                    ProcessElementNode(currentNode, ref htmlText);

                    break;

                case HtmlNodeType.Text:
                    string inText = ((HtmlTextNode)currentNode).Text;
                    // A text node that is exactly this marker emits nothing; surrounding
                    // whitespace would make it miss this check.
                    if(inText == "$image$")
                        return;
                    
                    // Collapsing runs first means a mix of tabs, newlines and spaces becomes one
                    // space, so only one leading space can need trimming below.
                    var regex = new Regex(@"\s+");
                    inText = regex.Replace(inText, " "); // Replace whitespace sequences to a single whitespace
                    if(_isPreviousNewLine)
                        inText = inText.TrimStart(new[] {' '}); // remove whitespace at the beginning of a new line

                    // Whitespace-only runs are dropped entirely and do not reset the new-line
                    // flag, so blank text between block tags adds nothing.
                    if(!string.IsNullOrWhiteSpace(inText) && !HtmlNode.IsOverlappedClosingElement(inText))
                    {
                        // Just append the text, and decode entities.
                        htmlText += HtmlEntity.DeEntitize(inText);
                        // Set only after real text is appended, so the next text node keeps its
                        // leading space as a word separator.
                        _isPreviousNewLine = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Every branch either returns, breaks without visiting children, or recurses through
        /// AddChildrenToText; new tags fall to the default and keep their text.
        /// </summary>
        private void ProcessElementNode(HtmlNode currentNode, ref string htmlText)
        {
            // Special treatment to author/date
            if(currentNode.Attributes.Contains("class") && currentNode.Attributes["class"].Value.StartsWith("rumbletitle1")) // h1
            {
                // The title block emits the title's children between line breaks, then two fixed
                // placeholder lines, each followed by an empty line.
                htmlText +=  "\r\n"; // Line break
                AddChildrenToText(currentNode, ref htmlText); // Add the title
                htmlText += "\r\n"; // Line break
                htmlText += "\r\n"; // Empty line
                htmlText += "Channel Name"; // Hardcoded placeholder
                htmlText += "\r\n"; // Line break
                htmlText += "\r\n"; // Empty line
                htmlText += "Author Name | Date"; // Hardcoded placeholder
                htmlText += "\r\n"; // Line break
                htmlText += "\r\n"; // Empty line
                // The new-line flag is left unchanged here even though the output ends in a line
                // break.
                return;
            }

            // Checked after the rumbletitle1 case, so any other class starting with rumbletitle
            // drops the whole element and its text.
            if(currentNode.Attributes.Contains("class") && currentNode.Attributes["class"].Value.StartsWith("rumbletitle"))
                return;

            // Matching is case-sensitive, so only the listed spellings get special handling;
            // others fall to the default.
            switch (currentNode.Name) // Not a text node, apply any special treatment required
            {
                case "strong":
                case "b":
                case "B":
                        // Bold text
                        AddChildrenToText(currentNode, ref htmlText);
                      break;

                case "em":
                case "i":
                case "I":
                        // Italic text
                        AddChildrenToText(currentNode, ref htmlText);
                        break;

                case "br":
                        // Setting the flag makes the next text node drop its leading space.
                        _isPreviousNewLine = true;
                        htmlText += "\r\n";
                        break;

                case "p":
                        _isPreviousNewLine = true;
                        htmlText += "\r\n"; // P always starts on a new line. Add empty lines before it as required
                        AddChildrenToText(currentNode, ref htmlText);
                        break;

                case "script": // No need to process javascript or styles
                case "style":
                    break;

                case "a":
                    // HyperLink
                    if (currentNode.Attributes.Contains("href") && Uri.IsWellFormedUriString(currentNode.Attributes["href"].Value, UriKind.Absolute))
                    {
                        // Extract link text (I.E remove html tags within)
                        string txt = ExtractTextOnly(currentNode);
                        // When the link continues a line, line breaks in its text are removed so
                        // the link stays inline.
                        if (!_isPreviousNewLine)
                            txt = txt.Replace(System.Environment.NewLine, string.Empty);

                        // If link has no display text, don't add link
                        if (string.IsNullOrWhiteSpace(txt))
                            break;

                        // Cleared before appending so text after the link is not trimmed.
                        _isPreviousNewLine = false;
                        AddHyperlink(txt, currentNode.Attributes["href"].Value, ref htmlText);
                    }
                    else // Don't handle link, just add children as is
                        AddChildrenToText(currentNode, ref htmlText);
                    break;

                case "img":
                    // Image
                    AddImage(currentNode, ref htmlText);
                    break;

                case "figcaption":
                    // Ignore and do not add caption text
                    break;

                case "object":
                    // Only used for embedded videos. Let's not add these...
                    if (currentNode.Attributes.Contains("class") && currentNode.Attributes["class"].Value == "BrightcoveExperience")
                    {
                        // The flag is set although nothing is appended, so following text loses
                        // its leading space.
                        _isPreviousNewLine = true;
                        break;
                    }
                    AddChildrenToText(currentNode, ref htmlText);
                    break;

                case "blockquote":
                    // Indented
                    htmlText += "\r\n";
                    AddChildrenToText(currentNode, ref htmlText);
                    break;

                default:
                    // Ignore text styles
                    AddChildrenToText(currentNode, ref htmlText);
                    break; // Unknown or ignorable tag. Process children
            }
        }

        /// <summary>
        ///     Iterate over a node and find the text (Discards any html styles, etc)
        /// </summary>
        /// <param name="node">input node to extract text for</param>
        /// <returns>input node's text</returns>
        private string ExtractTextOnly(HtmlNode node)
        {
            // Entities are decoded only in non-blank text; whitespace-only nodes are returned as
            // they are.
            string nodeText = string.Empty;
            // Just text
            if (node.NodeType == HtmlNodeType.Text)
            {
                nodeText = ((HtmlTextNode)node).Text;
                if (!string.IsNullOrWhiteSpace(nodeText))
                    nodeText = HtmlEntity.DeEntitize(nodeText);
                return nodeText;
            }

            // Comments and script or style contents are included here too, unlike in AddText.
            foreach (HtmlNode childNode in node.ChildNodes)
            {
                nodeText += ExtractTextOnly(childNode);
            }

            return nodeText;
        }

        /// <summary>
        ///     Adds an HTML hyperlink to text
        /// </summary>
        /// <param name="hyperlinkText">link display text</param>
        /// <param name="p">link url</param>
        /// <param name="htmlText">string to add link text</param>
        private void AddHyperlink(string hyperlinkText, string p, ref string htmlText)
        {
            
        }

        /// <summary>
        ///     Adds an HTML Image to text
        /// </summary>
        /// <param name="currentNode">html image node</param>
        /// <param name="htmlText">string to add image url</param>
        private void AddImage(HtmlNode currentNode, ref string htmlText)
        {
           
        }

        /// <summary>
        ///     "Visits" all a node's children and processes accordingly
        /// </summary>
        /// <param name="currentNode">current node to process</param>
        /// <param name="htmlString">text string to append node's handling results too</param>
        private void AddChildrenToText(HtmlNode currentNode, ref string htmlString)
        {
            // A node with no children adds nothing.
            if (currentNode.HasChildNodes)
            {
                foreach (HtmlNode node in currentNode.ChildNodes)
                {
                    AddText(node, ref htmlString);
                }
            }
        }

    }
}
