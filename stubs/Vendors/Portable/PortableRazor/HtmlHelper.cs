// Stand-in for PortableRazor (Web.Mvc HtmlHelper): builds form, input and link HTML; actions are addressed as "hybrid:Controller/Action" URLs.
using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Text;

namespace PortableRazor.Web.Mvc
{
    public interface IHtmlString
    {
        string ToHtmlString();
    }

    public class HtmlString : IHtmlString
    {
        private readonly string _html;

        public HtmlString(string html)
        {
            _html = html ?? string.Empty;
        }

        public string ToHtmlString()
        {
            return _html;
        }

        public override string ToString()
        {
            return _html;
        }
    }

    public class HtmlHelper
    {
        public const string Scheme = "hybrid:";

        public enum FormMethod
        {
            Get,
            Post
        }

        private readonly ViewBase _view;

        public HtmlHelper(ViewBase view)
        {
            _view = view;
        }

        /// <summary>
        /// Writes the opening form tag; disposing the result writes the closing tag.
        /// </summary>
        public IDisposable BeginForm(string actionName, string controllerName, object routeValues, FormMethod method, object htmlAttributes)
        {
            var tag = new StringBuilder("<form");
            tag.Append(Attribute("action", ActionUrl(actionName, controllerName, routeValues)));
            tag.Append(Attribute("method", method == FormMethod.Get ? "get" : "post"));
            tag.Append(Attributes(htmlAttributes));
            tag.Append(">");
            _view.Output.Append(tag);
            return new FormEnd(_view);
        }

        public IHtmlString Raw(string html)
        {
            return new HtmlString(html);
        }

        public IHtmlString RadioButton(string name, object value)
        {
            return new HtmlString("<input" + Attribute("type", "radio") + Attribute("name", name) + Attribute("id", name)
                + Attribute("value", Convert.ToString(value)) + " />");
        }

        public IHtmlString CheckBox(string name)
        {
            return new HtmlString("<input" + Attribute("type", "checkbox") + Attribute("name", name) + Attribute("id", name) + " />");
        }

        public IHtmlString TextBox(string name, object value, object htmlAttributes)
        {
            return new HtmlString("<input" + Attribute("type", "text") + Attribute("name", name) + Attribute("id", name)
                + Attribute("value", Convert.ToString(value)) + Attributes(htmlAttributes) + " />");
        }

        public IHtmlString ActionLink(string linkText, string actionName, string controllerName, object routeValues, object htmlAttributes)
        {
            return new HtmlString("<a" + Attribute("href", ActionUrl(actionName, controllerName, routeValues)) + Attributes(htmlAttributes) + ">"
                + WebUtility.HtmlEncode(linkText) + "</a>");
        }

        /// <summary>
        /// "hybrid:Controller/Action", or "hybrid:Action" without a controller, plus the route
        /// values as a query.
        /// </summary>
        public static string ActionUrl(string actionName, string controllerName, object routeValues)
        {
            var url = Scheme + (string.IsNullOrEmpty(controllerName) ? string.Empty : controllerName + "/") + actionName;
            var query = new List<string>();
            foreach (var pair in ToDictionary(routeValues))
            {
                query.Add(Uri.EscapeDataString(pair.Key) + "=" + Uri.EscapeDataString(pair.Value));
            }
            return query.Count == 0 ? url : url + "?" + string.Join("&", query);
        }

        private static string Attributes(object htmlAttributes)
        {
            var result = new StringBuilder();
            foreach (var pair in ToDictionary(htmlAttributes))
            {
                result.Append(Attribute(pair.Key.Replace('_', '-'), pair.Value));
            }
            return result.ToString();
        }

        private static string Attribute(string name, string value)
        {
            return " " + name + "=\"" + WebUtility.HtmlEncode(value ?? string.Empty) + "\"";
        }

        private static Dictionary<string, string> ToDictionary(object values)
        {
            var result = new Dictionary<string, string>();
            if (values == null)
            {
                return result;
            }
            foreach (var property in values.GetType().GetRuntimeProperties())
            {
                if (property.CanRead && property.GetIndexParameters().Length == 0)
                {
                    result[property.Name] = Convert.ToString(property.GetValue(values));
                }
            }
            return result;
        }

        private class FormEnd : IDisposable
        {
            private ViewBase _view;

            public FormEnd(ViewBase view)
            {
                _view = view;
            }

            public void Dispose()
            {
                if (_view != null)
                {
                    _view.Output.Append("</form>");
                    _view = null;
                }
            }
        }
    }
}
