// Stand-in for PortableRazor (RouteHandler): dispatches "hybrid:Controller/Action?a=b" URLs to the registered controller's method, query values passed by parameter name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace PortableRazor
{
    public static class RouteHandler
    {
        private static readonly Dictionary<string, object> _controllers = new Dictionary<string, object>();

        public static Dictionary<string, object> Controllers
        {
            get { return _controllers; }
        }

        public static void RegisterController(string name, object controller)
        {
            lock (_controllers)
            {
                _controllers[name] = controller;
            }
        }

        /// <summary>
        /// True when the URL named a registered controller and one of its methods, which was run.
        /// </summary>
        public static bool HandleRequest(string url)
        {
            if (string.IsNullOrEmpty(url) || !url.StartsWith(Web.Mvc.HtmlHelper.Scheme, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            var rest = url.Substring(Web.Mvc.HtmlHelper.Scheme.Length).TrimStart('/');
            var queryStart = rest.IndexOf('?');
            var path = queryStart < 0 ? rest : rest.Substring(0, queryStart);
            var query = queryStart < 0 ? string.Empty : rest.Substring(queryStart + 1);

            var parts = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length != 2)
            {
                return false;
            }

            object controller;
            lock (_controllers)
            {
                if (!_controllers.TryGetValue(Uri.UnescapeDataString(parts[0]), out controller) || controller == null)
                {
                    return false;
                }
            }

            var method = controller.GetType().GetRuntimeMethods()
                .FirstOrDefault(m => !m.IsStatic && string.Equals(m.Name, parts[1], StringComparison.OrdinalIgnoreCase));
            if (method == null)
            {
                return false;
            }

            var values = ParseQuery(query);
            var arguments = method.GetParameters().Select(p => ConvertArgument(p, values)).ToArray();
            method.Invoke(controller, arguments);
            return true;
        }

        private static Dictionary<string, string> ParseQuery(string query)
        {
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var pair in query.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var equals = pair.IndexOf('=');
                var key = Uri.UnescapeDataString((equals < 0 ? pair : pair.Substring(0, equals)).Replace('+', ' '));
                var value = equals < 0 ? string.Empty : Uri.UnescapeDataString(pair.Substring(equals + 1).Replace('+', ' '));
                values[key] = value;
            }
            return values;
        }

        private static object ConvertArgument(ParameterInfo parameter, Dictionary<string, string> values)
        {
            string value;
            if (!values.TryGetValue(parameter.Name, out value))
            {
                return parameter.ParameterType.GetTypeInfo().IsValueType ? Activator.CreateInstance(parameter.ParameterType) : null;
            }
            if (parameter.ParameterType == typeof(string))
            {
                return value;
            }
            return Convert.ChangeType(value, parameter.ParameterType, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
