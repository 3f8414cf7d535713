using System;
using System.Reflection;
using System.Collections.Generic;
namespace Evtevel.Utils.Helpers
{
    /// <summary>
    /// HttpHelper unifies common functions throughout the application
    /// </summary>
    public class HttpHelper
    {
        /// <summary>
        /// HttpHelper constructor
        /// </summary>
        public HttpHelper()
        {
        }

        /// <summary>
        /// Throws from the Uri constructor if the string is not a valid absolute URI.
        /// </summary>
        public static Uri AddObjectParamsToUri<T>(string url, T request) where T : new()
        {
            return AddObjectParamsToUri<T> (new Uri (url), request);
        }

        /// <summary>
        /// Adds the parameters of an object to a given Uri.
        /// </summary>
        /// <returns>The object to query string.</returns>
        /// <param name="url">URL.</param>
        /// <param name="request">Request.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam> not recommended for objects that are originated from input
        public static Uri AddObjectParamsToUri<T>(Uri url, T request) where T : new()
        {
            UriBuilder uriBuilder = new UriBuilder(url);
            // Uses the declared type T, not the runtime type, so properties of a derived object
            // passed as T are skipped.
            Type type = typeof(T);

            foreach (PropertyInfo prop in type.GetRuntimeProperties())
            {
                string paramName = prop.Name;
                // Values are written with ToString and are not encoded, so reserved characters
                // such as & or = in a value change the query.
                object paramValue = prop.GetValue(request);

                // Null properties are omitted, but empty strings are added as name=.
                if (paramValue == null)
                    continue;

                string param = paramName + "=" + paramValue;

                AddQueryParam(uriBuilder, param);
            }

            // Force request type to be JSON as the API defaults to Atom (XML)
            AddQueryParam(uriBuilder, "format=json");

            return uriBuilder.Uri;
        }

        /// <summary>
        /// Adds a Query Parameter to a URL (Adds & to URI when necessary automatically)
        /// </summary>
        /// <param name="baseUri">Uri to add Query Parameter to</param>
        /// <param name="param">param to add (I.E key=value)</param>
        public static Uri AddQueryParam(Uri baseUri, string key, string value)
        {
            UriBuilder uriBuilder = new UriBuilder(baseUri);
            AddQueryParam(uriBuilder, key + "=" + value);
            return uriBuilder.Uri;
        }
        /// <summary>
        /// Adds a Query Parameter to a URL (Adds & to URI when necessary automatically)
        /// </summary>
        /// <param name="baseUri">Uri to add Query Parameter to</param>
        /// <param name="param">The key=value pair to add to the URL</param>
        public static Uri AddQueryParam(Uri baseUri,  string queryToAppend)
        {
            if (String.IsNullOrEmpty(queryToAppend))
                return baseUri;

            UriBuilder uriBuilder = new UriBuilder(baseUri);
            AddQueryParam(uriBuilder, queryToAppend);
            return uriBuilder.Uri;
        }
        /// <summary>
        /// Adds a Dictionary of KeyValuePairs as a query param to a URL.
        /// </summary>
        /// <param name="url">URL.</param>
        /// <param name="keyValueDic">Key value dic.</param>
        public static Uri AddQueryParam(Uri baseUri,  Dictionary<string, string> keyValueDic)
        {
            if(keyValueDic == null )
                return baseUri;

            UriBuilder uriBuilder = new UriBuilder(baseUri);
            foreach (var keyValue in keyValueDic)
            {
                AddQueryParam(uriBuilder, keyValue.Key + "=" + keyValue.Value);
            }

            return uriBuilder.Uri;
        }
        /// <summary>
        /// Adds query param to a given URI Builder
        /// </summary>
        /// <param name="baseUri">Base Uri</param>
        /// <param name="queryToAppend">the query to append using the format key=value</param>
        private static void AddQueryParam(UriBuilder baseUri, string queryToAppend)
        {
            // if empty just return
            if (String.IsNullOrEmpty(queryToAppend))
                return;

            // UriBuilder.Query returns a leading '?'; it is stripped before reassigning because
            // the setter adds one. A length of 1 means an empty query.
            if (baseUri.Query.Length > 1)
                baseUri.Query = baseUri.Query.Substring(1) + "&" + queryToAppend;
            else
                baseUri.Query = queryToAppend;
        }
    }
}
