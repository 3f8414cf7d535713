// Stand-in for PortableRazor (ViewBase): the base of preprocessed Razor views; Execute writes the page into a buffer that GenerateString returns.
using System;
using System.Net;
using System.Text;
using PortableRazor.Web.Mvc;

namespace PortableRazor
{
    public abstract class ViewBase
    {
        private StringBuilder _output;

        protected ViewBase()
        {
            Html = new HtmlHelper(this);
        }

        public HtmlHelper Html { get; private set; }

        public abstract void Execute();

        /// <summary>
        /// Runs the view and returns the text it wrote.
        /// </summary>
        public string GenerateString()
        {
            _output = new StringBuilder();
            Execute();
            var result = _output.ToString();
            _output = null;
            return result;
        }

        /// <summary>
        /// Writes text as it is (the literal parts of the template).
        /// </summary>
        public void WriteLiteral(string text)
        {
            Output.Append(text);
        }

        /// <summary>
        /// Writes a value: HTML text (IHtmlString) as it is, anything else HTML-encoded.
        /// </summary>
        public void Write(object value)
        {
            if (value == null)
            {
                return;
            }
            var html = value as IHtmlString;
            Output.Append(html != null ? html.ToHtmlString() : WebUtility.HtmlEncode(Convert.ToString(value)));
        }

        internal StringBuilder Output
        {
            get { return _output ?? (_output = new StringBuilder()); }
        }
    }
}
