/*
 * Turns a sequence of Synolor content items into Android views inside a ViewGroup, and clears such
 * a group again. Rendering hands each item to GetChildView, and the private Add and Handle helpers
 * build the text, links, spans, images, videos and blockquotes. The text helpers share one rule:
 * new text joins the group's last child if that is a TextView, and otherwise goes into a new
 * TextView. The order in which items arrive therefore decides which runs of text merge into a
 * single view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Synolor.Core.SynolorItems;
using Synolor.Core.Templates;

namespace Synolor.Droid.Renderer
{
    public partial class SynolorContentRenderer
    {

        public SynolorContentRenderer()
        {
        }

        public void RenderView(IEnumerable<ISynolorItem> itemContainer, ViewGroup viewGroup, SynolorApplication contentAttr = null)
        {
            foreach (ISynolorItem item in itemContainer)
            {
                GetChildView(item, viewGroup);
            }
        }

        /// <summary>
        /// Fills a new LinearLayout created from the context view's Context and returns it without
        /// attaching it, so the caller must add it to a parent.
        /// </summary>
        public ViewGroup RenderColumnView(IEnumerable<ISynolorItem> itemContainer, View contextView, SynolorApplication contentAttr = null)
        {
            LinearLayout containerView = new LinearLayout(contextView.Context);

            foreach (ISynolorItem item in itemContainer)
            {
                GetChildView(item, containerView);
            }

            return (containerView);
        }

        /// <summary>
        /// Each WebView is loaded with an empty page, and nested groups are cleaned depth-first.
        /// This group's children are removed only after the loop, because GetChildAt must still
        /// reach them while it runs. A null group does nothing.
        /// </summary>
        public void CleanView(ViewGroup viewGroup)
        {

            if (viewGroup == null)
                return;

            for (int i = 0; i < viewGroup.ChildCount; i++)
            {
                if (viewGroup.GetChildAt(i) is WebView)
                {
                    ((WebView)viewGroup.GetChildAt(i)).LoadData("<html><body></body></html>", "text/html", "utf-8");
                }
                else if (viewGroup.GetChildAt(i) is ViewGroup)
                {
                    CleanView((ViewGroup)viewGroup.GetChildAt(i));
                }
            }

            viewGroup.RemoveAllViewsInLayout();


        }

        /// <summary>
        /// A Class of "title" goes to HandleTitle, and any other Class is appended through the
        /// string overload. The cast throws if the item is not a SynolorText.
        /// </summary>
        private void AddText(ISynolorItem item, ViewGroup view)
        {
            //switch for content / maintitle etc.
            switch (((SynolorText)item).Class)
            {
                case "title":
                    HandleTitle(item as SynolorText, view);
                    break;
                default:
                    AddText(((SynolorText)item).Text, view);
                    break;
            }


        }

        /// <summary>
        /// Stores the item's Uri on a new UriImageView and appends it as the group's last child.
        /// </summary>
        private static void AddImage(ISynolorItem item, ViewGroup view)
        {
            UriImageView imageView = new UriImageView(view.Context);
            imageView.ImageUri = ((SynolorImage)item).Uri;
            view.AddView(imageView);
        }

        /// <summary>
        /// A span that starts with text is written into a trailing TextView, and an empty one is
        /// added first when the last child is not a TextView. An empty group counts as that case,
        /// because GetChildAt(-1) yields null. A span that starts with anything else is rendered
        /// only when it is a blockquote.
        /// </summary>
        private void AddSpan(SynolorSpan span, ViewGroup view)
        {
            if (span.First() is SynolorText)
            {
                if (view.GetChildAt(view.ChildCount - 1) is TextView)
                {
                    this.InsertSpan(span.SType, ((SynolorText)span.First()).Text, view);
                }
                else
                {
                    view.AddView(new TextView(view.Context) { Text = string.Empty });
                    this.InsertSpan(span.SType, ((SynolorText)span.First()).Text, view);
                }
            }
            else if (span.SType == SpanType.Blockquote)
            {
                HandleBlockQuote(span, view);


            }
        }

        /// <summary>
        /// The added space is styled along with the content, so "hi" becomes " hi" with the span
        /// covering 0 to 3. The caller must make sure the last child is a TextView, because the
        /// cast below assumes it.
        /// </summary>
        private void InsertSpan(SpanType type, string content, ViewGroup view)
        {

            SpannableString str = new SpannableString(" " + content);
            StyleSpan typeStyle = null;
            switch (type)
            {
                case SpanType.Bold:

                    typeStyle = new StyleSpan(TypefaceStyle.Bold);
                    break;
                case SpanType.Italic:

                    typeStyle = new StyleSpan(TypefaceStyle.Italic);
                    break;
                case SpanType.Blockquote:
                    typeStyle = new StyleSpan(TypefaceStyle.Normal);
                    break;
            }

            str.SetSpan(typeStyle, 0, str.Length(), SpanTypes.ExclusiveExclusive);

            ((TextView)view.GetChildAt(view.ChildCount - 1)).Append(str);
        }


        /// <summary>
        /// Only the span's first item is rendered, into its own LinearLayout, so the quote stays a
        /// separate block.
        /// </summary>
        private void HandleBlockQuote(SynolorSpan span, ViewGroup view)
        {
            //Container must support multiple children
            ViewGroup container = new LinearLayout(view.Context);

            GetChildView(span.First(), container);
            view.AddView(container);
        }

        /// <summary>
        /// Only the BrightCove subtype is rendered, with its HTML loaded into a wrap-content
        /// WebView that has JavaScript on. Any other video throws.
        /// </summary>
        private void AddVideo(SynolorVideo item, ViewGroup view)
        {
            if (item is SynolorBrightCoveVideo)
            {
                WebView webView = new WebView(view.Context);
                webView.SetWebChromeClient(new WebChromeClient());
                webView.LayoutParameters = new Android.Views.ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                webView.Settings.JavaScriptEnabled = true;
                webView.LoadData(((SynolorBrightCoveVideo)item).Html, "text/html", "utf-8");
                view.AddView(webView);
            }
            else
                throw new NotImplementedException("Currently supports only BrightCoveVideo");
        }

        /// <summary>
        /// LinkMovementMethod makes taps on the URLSpan open the link, whether the link joins a
        /// trailing TextView or gets a new one.
        /// </summary>
        private void Addlink(SynolorHyperlink hyperlink, ViewGroup view)
        {
            SpannableString link = new SpannableString(hyperlink.Text);

            link.SetSpan(new URLSpan(hyperlink.Uri), 0, hyperlink.Text.Length, SpanTypes.ExclusiveExclusive);

            if (view.GetChildAt(view.ChildCount - 1) is TextView)
            {
                ((TextView)view.GetChildAt(view.ChildCount - 1)).Append(link);
                ((TextView)view.GetChildAt(view.ChildCount - 1)).MovementMethod = LinkMovementMethod.Instance;
            }
            else
            {
                TextView view1 = new TextView(view.Context);
                view1.TextFormatted = link;
                view1.MovementMethod = LinkMovementMethod.Instance;
                view.AddView(view1);
            }


        }

        private void HandleTitle(SynolorText item, ViewGroup view)
        {
        }

        /// <summary>
        /// Adds text and item depending on previous item in the view(ViewGroup) if it is a TextView
        /// then it append the string to previous view otherwise adds new TextView
        /// </summary>
        /// <param name="content">Text</param>
        /// <param name="view">destination</param>
        private void AddText(string content, ViewGroup view)
        {
            if (content == null)
                return;

            if (view.GetChildAt(view.ChildCount - 1) is TextView)
            {
                ((TextView)view.GetChildAt(view.ChildCount - 1)).Append(content);
            }
            else
            {
                TextView view1 = new TextView(view.Context) { Text = content };
                // Only a newly created TextView is set to black, so appended text takes the color
                // of the existing view.
                view1.SetTextColor(Color.Black);
                view.AddView(view1);
            }

        }
    }
}
