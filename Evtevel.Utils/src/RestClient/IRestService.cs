using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using System.Net.Http.Headers;
using Cirrious.CrossCore.Platform;
using System.Net.Http;
using Newtonsoft.Json;

namespace Evtevel.Utils.RestClient
{
	/// <summary>
	/// A REST service that encapsulates a REST users authenticated service-proxy to the Evtevel service.
	/// </summary>
	public interface IRestService
	{
       # region get
        /// <summary>
        /// Send a Get Request to a given URL and maps the result to a given type. Uses Global HTTP client with cookies
        /// </summary>
        /// <param name="url">url to send get request</param>
        /// <param name="cancellationToken">Cancellation Token</param>
        /// <typeparam name="T">Type to map result to</typeparam>
        /// <returns><see cref="Task{T}"/>Serialized Response</returns>
        Task<T> GetAsync<T>(Uri url, CancellationToken cancellationToken = default(CancellationToken)) where T : new();

        /// <summary>
        /// Send a Get Request to a given URL and maps the result to a given type using a converter method. Uses Global HTTP client with cookies
        /// </summary>
        /// <param name="url">url to send get request</param>
        /// <param name="converter">method that takes a JSON string and deserializes it. a default one exists: MvxJsonConverter.DeserializeObject</param>
        /// <param name="cancellationToken">Cancellation Token</param>
        /// <typeparam name="T">Type to map result to</typeparam>
        /// <returns><see cref="Task{T}"/>Serialized Response</returns>
        Task<T> GetAsync<T>(Uri url, Func<string,T> converter, CancellationToken cancellationToken = default(CancellationToken)) where T : new();

         /// <summary>
        /// Send a Get Request to a given URL and maps the result to a given type. Uses Default HTTP client with NO cookies
        /// </summary>
        /// <param name="url">url to send get request</param>
        /// <param name="cancellationToken">Cancellation Token</param>
        /// <typeparam name="T">Type to map result to</typeparam>
        /// <returns><see cref="Task{T}"/>Serialized Response</returns>
        Task<T> GetAsyncWithDefaultHTTPClient<T>(Uri url, CancellationToken cancellationToken) where T: new ();

        /// <summary>
        ///  Send a Get Request to a given URL and maps the result to a given type using Global HTTP client which includes the stored authentication cookies
        /// This method assumes the returned result is JSONP and therefor strip the Enclosing JSONP text.
        /// </summary>
        /// <param name="url">url to send get request</param>
        /// <param name="cancellationToken">Cancellation Token</param>
        /// <typeparam name="T">Type to map result to</typeparam>
        /// <returns><see cref="Task{T}"/>Serialized Response</returns>
        Task<T> GetAsyncJsonP<T> (Uri url, CancellationToken cancellationToken = default(CancellationToken)) where T : new();

		/// <summary>
        /// Performs a get request that returns the raw json string and is not aware of authentication or cookies.
        /// </summary>
        /// <returns><see cref="Task{T}"/> </returns>
        /// <param name="url">the url to send the request against</param>
        /// <param name="cancellationToken">Cancellation token.</param>
		Task<string> GetAsyncRawJson (Uri url, CancellationToken cancellationToken);
        #endregion
        
        #region delete
        /// <summary>
        /// Send a Delete Request to a given URL and maps the result to a given type.
        /// </summary>
        /// <param name="url">url to send delete request</param>
        /// <param name="cancellationToken">Cancellation Token</param>
        /// <typeparam name="T">Type to map result to</typeparam>
        /// <returns><see cref="Task{T}"/>Serialized Response</returns>
        Task<T> DeleteAsync<T>(string url, CancellationToken cancellationToken) where T: new ();
            
        #endregion
        #region post

        /// <summary>
        /// Send a Post Request with JSON body to a given URL and maps the result to a given type.
        /// This method also uses the GlobalHttpClient that supports cookies.
        /// </summary>
        /// <param name="url">url to send post request</param>
        /// <param name="cancellationToken">Cancellation Token</param>
        /// <param name="postContent">object to serialize to content, if given</param>
        /// <typeparam name="T">Type to map result to</typeparam>
        /// <returns><see cref="Task{T}"/>Serialized Response</returns>
        Task<T> PostJsonRpcAsync<T>(Uri url, string postContent, CancellationToken cancellationToken) where T : new();

        /// <summary>
        /// Send a Post Request with JSON body to a given URL and maps the result to a given type.
        /// </summary>
        /// <param name="url">url to send post request</param>
        /// <param name="cancellationToken">Cancellation Token</param>
        /// <param name="content">object to serialize to content, if given</param>
        /// <typeparam name="T">Type to map result to</typeparam>
        /// <returns><see cref="Task{T}"/>Serialized Response</returns>
        Task<T> PostJsonAsync<T>(Uri url, object content, CancellationToken cancellationToken) where T : new();

        /// <summary>
        /// Send a Post Request with Content and maps the result to a given type. Form encoded them to proper posting stream.
        /// </summary>
        /// <param name="url">url to send post request</param>
        /// <param name="cancellationToken">Cancellation Token</param>
        /// <param name="content">object to serialize to content, if given</param>
        /// <typeparam name="T">Type to map result to</typeparam>
        /// <returns><see cref="Task{T}"/>Serialized Response</returns>
        Task<T> PostFormEncodedAsync<T>(Uri url, IDictionary<string, string> content, CancellationToken cancellationToken) where T : new();
        /// <summary>
        /// Form-encoded post variant taking a string dictionary, mapped to T like the other post
        /// methods.
        /// </summary>
        Task<T> PostHeadersAsync<T>(Uri url, IDictionary<string, string> content, CancellationToken cancellationToken = default(CancellationToken)) where T: new ();
        /// <summary>
        /// Returns the raw response body as a string instead of mapping it to a type.
        /// </summary>
        Task<string> PostContentWithHeaderAsync(Uri url, IDictionary<string, string> header, object httpContent, CancellationToken cancellationToken);

		Task<string> GetStringAsync(Uri url);
        #endregion


		/// <summary>
		/// Takes a string URL, unlike most members, which take Uri.
		/// </summary>
		Task<string> GetRealUrlAsync (string url);

		/// <summary>
		/// Returns only the status code; the response body is not exposed to the caller.
		/// </summary>
		Task<HttpStatusCode> PutAsync(string url, string content, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpStatusCode> DeleteAsync(string url);

		Task<string> PostAsync(string url, string content, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Returns the whole response message, so the caller owns and must dispose it.
        /// </summary>
        Task<HttpResponseMessage> PutJsonAsync(Uri url, object content, CancellationToken cancellationToken);
    }
}
