/*
 * Wraps HttpClient for GET, POST, PUT and DELETE calls. Every method that sends a request builds
 * its own NativeMessageHandler and HttpClient, sends one request and reads the response body as a
 * string. Typed methods pass that string to ProcessResult, which removes one outer layer of JSON
 * string quoting and deserializes the rest through the injected IMvxJsonConverter, returning
 * default(T) for empty input or on any failure. GetAsyncRawJson and GetAsyncJsonP retry a failing
 * request up to _retryCount times, pausing one second through IMvxThreadSleep between attempts and
 * tracing each attempt. Calls share only the injected services and constants, so no particular
 * call order is needed.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Plugins.ThreadUtils;
using ModernHttpClient;
using Evtevel.Utils.RestClient;
using System.Threading.Tasks;
using System.Collections.Generic;
namespace Evtevel.Plugin
{
    public class RestService : IRestService
    {
        /// <summary>
        /// Json and JsonRpc are parsed into the Content-Type header of the JSON and JSON-RPC
        /// requests below, replacing the text/plain type that StringContent sets by default.
        /// </summary>
        public const string Json = "application/json";
        public const string JsonRpc = "application/json-rpc";
        public const string WwwForm = "application/x-www-form-urlencoded";
        /// <summary>
        /// Ends with "boundary=" so that a caller can append its own boundary token and get a
        /// complete multipart Content-Type value.
        /// </summary>
        public const string MultipartFormWithBoundary = "multipart/form-data; boundary=";

        /// <summary>
        /// Used to pause between attempts in the two retrying GET methods.
        /// </summary>
        private IMvxThreadSleep _threadSleep;
        /// <summary>
        /// Every typed result goes through this converter inside ProcessResult, so its rules for
        /// mapping JSON to T decide what callers receive.
        /// </summary>
        private readonly IMvxJsonConverter _converter;

        /// <summary>
        /// Writes a diagnostic line before and after each attempt in the retry loops, so a log
        /// shows how many attempts a call needed.
        /// </summary>
        private IMvxTrace _tracer;

        /// <summary>
        /// Upper bound on attempts in the retry loops. With 10 attempts and a 1000 ms pause after
        /// each failure, a request that keeps failing returns after ten tries, about ten seconds of
        /// pauses plus the time the attempts take.
        /// </summary>
        private readonly int _retryCount = 10;

        public RestService(IMvxJsonConverter converter, IMvxThreadSleep threadSleep, IMvxTrace tracer)
        {
            _converter = converter;
            _threadSleep = threadSleep;
            _tracer = tracer;
        }

        #region Privates

        /// <summary>
        /// Creates a fresh handler on each call. HttpClient(handler) disposes its handler when the
        /// client is disposed, so each client needs its own handler and one must not be shared
        /// between clients.
        /// </summary>
        private NativeMessageHandler GetMessageHandler()
        {
            var messageHandler = new NativeMessageHandler();
            return messageHandler;
        }

        /// <summary>
        /// Sends a single GET with no retries and reads the body whatever the status code. The body
        /// then goes through ProcessResult, so an error page or an empty body comes back as
        /// default(T) rather than as an exception.
        /// </summary>
        public async Task<T> GetAsyncWithDefaultHTTPClient<T>(Uri url, CancellationToken cancellationToken) where T : new()
        {
            var messageHandler = GetMessageHandler();
            var httpClient = new HttpClient(messageHandler);
            var httpResponseMessage = await httpClient.GetAsync(url).ConfigureAwait(false);

            var responseString = await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(false);

            return ProcessResult<T>(responseString);
        }
        #endregion

        #region GET Methods
        /// <summary>
        /// Gets the async.
        /// </summary>
        /// <returns>The async.</returns>
        /// <param name="url">URL.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public Task<T> GetAsync<T>(Uri url, CancellationToken cancellationToken) where T : new()
        {
            // Passes ProcessResult as the converter to the overload below, so an empty or
            // unparsable body yields default(T) instead of throwing.
            return GetAsync(url, s => ProcessResult<T>(s), cancellationToken);
        }

        /// <summary>
        /// Gets the async.
        /// </summary>
        /// <returns>The async.</returns>
        /// <param name="url">URL.</param>
        /// <param name="converter">Converter.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public async Task<T> GetAsync<T>(Uri url, Func<string, T> converter, CancellationToken cancellationToken) where T : new()
        {
            // The converter receives the raw body whatever the status code. Nothing here catches
            // exceptions, so anything the converter throws reaches the caller.
            var messageHandler = GetMessageHandler();

            using (var httpClient = new HttpClient(messageHandler))
            {
                var httpResponseMessage = await httpClient.GetAsync(url).ConfigureAwait(false);

                var responseString = await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(false);

                return converter(responseString);
            }
        }

        /// <summary>
        /// Gets the async raw json.
        /// </summary>
        /// <returns>The async raw json.</returns>
        /// <param name="url">URL.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        public async Task<string> GetAsyncRawJson(Uri url, CancellationToken cancellationToken)
        {
            var messageHandler = GetMessageHandler();

            using (var httpClient = new HttpClient(messageHandler))
            {
                // count rises only when an attempt fails, and a successful read breaks out. The
                // loop therefore ends either with the body in result or, after _retryCount
                // failures, with result still null.
                int count = 0;
                string result = null;

                while (count < _retryCount)
                {
                    try
                    {
                        _tracer.Trace(MvxTraceLevel.Diagnostic, "RestService", "Do HttpRequestMessage..");

                        // Any exception from the send or from reading the body lands in the catch
                        // below and counts as one failed attempt. A non-success status code does
                        // not throw here, so an error body is returned like any other.
                        var httpResponseMessage = await httpClient.GetAsync(url, cancellationToken).ConfigureAwait(false);

                        _tracer.Trace(MvxTraceLevel.Diagnostic, "RestService", "HttpRequestMessage success.");

                        result = await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(false);
                        break;
                    }
                    catch
                    {
                        count++;
                        // One-second pause before the next attempt. It also runs after the final
                        // failed attempt, just before the loop condition ends the loop.
                        _threadSleep.Sleep(TimeSpan.FromMilliseconds(1000));
                    }
                }

                // Null when every attempt failed, so callers must handle a null string.
                return result;
            }
        }

        /// <summary>
        /// Gets the async json p.
        /// </summary>
        /// <returns>The async json p.</returns>
        /// <param name="url">URL.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public async Task<T> GetAsyncJsonP<T>(Uri url, CancellationToken cancellationToken) where T : new()
        {
            var messageHandler = GetMessageHandler();

            using (var httpClient = new HttpClient(messageHandler))
            {
                int count = 0;
                string result = null;

                // Same retry loop as GetAsyncRawJson; only the handling of the final body differs.
                while (count < _retryCount)
                {
                    try
                    {
                        _tracer.Trace(MvxTraceLevel.Diagnostic, "RestService", "Do HttpRequestMessage..");

                        var httpResponseMessage = await httpClient.GetAsync(url).ConfigureAwait(false);

                        _tracer.Trace(MvxTraceLevel.Diagnostic, "RestService", "HttpRequestMessage success.");

                        result = await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(false);
                        break;
                    }
                    catch
                    {
                        count++;
                        _threadSleep.Sleep(TimeSpan.FromMilliseconds(1000));
                    }
                }

                // When every attempt failed, result is null and ProcessResult turns it into
                // default(T).
                return ProcessResult<T>(result);
            }
        }

        #endregion

        #region PUT Methods

        /// <summary>
        /// Sends content as a StringContent body (text/plain, UTF-8) and reports only the status,
        /// so a caller judges success from the returned code alone.
        /// </summary>
        public async Task<HttpStatusCode> PutAsync(string url, string content, CancellationToken cancellationToken)
        {
            var messageHandler = GetMessageHandler();

            using (var httpClient = new HttpClient(messageHandler))
            {
                HttpResponseMessage response;
                using (HttpContent bContent = new StringContent(content))
                {
                    // The request content is disposed once the send completes. The response body
                    // is never read.
                    response = await httpClient.PutAsync(url, bContent, cancellationToken).ConfigureAwait(false);
                }

                return response.StatusCode;

            }
        }

        #endregion

        #region POST Methods

        /// <summary>
        /// Posts content as plain text and returns the response body unparsed, whatever the status
        /// code.
        /// </summary>
        public async Task<string> PostAsync(string url, string content, CancellationToken cancellationToken)
        {
            var messageHandler = GetMessageHandler();

            using (var httpClient = new HttpClient(messageHandler))
            {
                string resultString = null;
                using (HttpContent bContent = new StringContent(content))
                {
                    var result = await httpClient.PostAsync(url, bContent);
                    resultString = await result.Content.ReadAsStringAsync();
                }

                return resultString;
            }
        }

        #endregion

        #region DELETE Methods

        /// <summary>
        /// Returns only the status code; the response body is not read.
        /// </summary>
        public async Task<HttpStatusCode> DeleteAsync(string url)
        {
            var messageHandler = GetMessageHandler();

            using (var httpClient = new HttpClient(messageHandler))
            {
                var result = await httpClient.DeleteAsync(url).ConfigureAwait(false);
                
                return result.StatusCode;
            }
        }


        public async Task<T> DeleteAsync<T>(string url, CancellationToken cancellationToken) where T : new()
        {
            var messageHandler = GetMessageHandler();

            using (var httpClient = new HttpClient(messageHandler))
            {
                // The body is read after the DELETE and deserialized through ProcessResult, so an
                // empty body, such as one sent with a 204 response, yields default(T).
                var httpResponseMessage = await httpClient.DeleteAsync(url, cancellationToken).ConfigureAwait(false);

                var responseString = await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(false);

                return ProcessResult<T>(responseString);
            }
        }

        #endregion

        /// <summary>
        /// Posts the json rpc async.
        /// </summary>
        /// <returns>The json rpc async.</returns>
        /// <param name="url">URL.</param>
        /// <param name="content">Content.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public async Task<T> PostJsonRpcAsync<T>(Uri url, string content, CancellationToken cancellationToken) where T : new()
        {
            var messageHandler = GetMessageHandler();

            using (var httpClient = new HttpClient(messageHandler))
            {
                HttpResponseMessage httpResponseMessage;

                using (HttpContent bContent = new StringContent(content))
                {
                    // Needed to correct parsing of server on OpenAM EU
                    bContent.Headers.ContentType = MediaTypeHeaderValue.Parse(JsonRpc);
                    httpResponseMessage = await httpClient.PostAsync(url, bContent, cancellationToken).ConfigureAwait(false);
                }

                var responseString = await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(false);

                // The JSON-RPC response is deserialized like any other, so a JSON-RPC error object
                // that doesn't match T also ends as default(T).
                return ProcessResult<T>(responseString);
            }
        }
			
        /// <summary>
        /// Posts the headers async.
        /// </summary>
        /// <returns>The headers async.</returns>
        /// <param name="url">URL.</param>
        /// <param name="content">Content.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public async Task<T> PostHeadersAsync<T>(Uri url, IDictionary<string, string> content, CancellationToken cancellationToken) where T : new()
        {
            var messageHandler = GetMessageHandler();

            using (var httpClient = new HttpClient(messageHandler))
            {
                HttpResponseMessage httpResponseMessage;

                // Despite the method name, the dictionary is sent as the form-encoded body, not as
                // headers. FormUrlEncodedContent turns {"a":"1","b":"x y"} into a=1&b=x+y and sets
                // application/x-www-form-urlencoded.
                using (HttpContent bContent = new FormUrlEncodedContent(content))
                {
                    httpResponseMessage = await httpClient.PostAsync(url, bContent, cancellationToken).ConfigureAwait(false);
                }

                var responseString = await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(false);

                return ProcessResult<T>(responseString);
            }
        }

        /// <summary>
        /// Method to post custom content with own header
        /// </summary>
        /// <returns>The content with header async.</returns>
        /// <param name="url">URL.</param>
        /// <param name="header">Http Header for reference to the instance.</param>
        /// <param name="content">Content.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        public async Task<string> PostContentWithHeaderAsync(Uri url, IDictionary<string, string> header, object content, CancellationToken cancellationToken)
        {
            var messageHandler = GetMessageHandler();

            using (var httpClient = new HttpClient(messageHandler))
            {
                HttpResponseMessage response;
                // content.ToString() is sent unchanged, so the caller must pass text that is
                // already serialized. A null content throws before any request is made.
                using (HttpContent bContent = new StringContent(content.ToString()))
                {
                    // Entries are added to the content headers, where HttpClient rejects
                    // request-only names such as Authorization with an InvalidOperationException.
                    // A null dictionary leaves only the StringContent defaults.
                    if (header != null)
                    {
                        foreach (var item in header)
                        {
                            bContent.Headers.Add(item.Key, item.Value);
                        }
                    }
                        
                    response = await httpClient.PostAsync(url, bContent, cancellationToken).ConfigureAwait(false);
                }

                // Returns the raw body whatever the status code, with no deserialization.
                return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Posts the json async.
        /// </summary>
        /// <returns>The json async.</returns>
        /// <param name="url">URL.</param>
        /// <param name="content">Content.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public async Task<T> PostJsonAsync<T>(Uri url, object content, CancellationToken cancellationToken) where T : new()
        {
            var messageHandler = GetMessageHandler();

            using (var httpClient = new HttpClient(messageHandler))
            {
                HttpResponseMessage httpResponseMessage;

                // As in PostContentWithHeaderAsync, the object's ToString() must already produce
                // the JSON text to send.
                using (HttpContent bContent = new StringContent(content.ToString()))
                {
                    // Needed to correct parsing of server on OpenAM EU
                    bContent.Headers.ContentType = MediaTypeHeaderValue.Parse(Json);
                    httpResponseMessage = await httpClient.PostAsync(url, bContent, cancellationToken).ConfigureAwait(false);
                }

                var responseString = await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(false); ;

                // An empty or unparsable response, including an error body, gives default(T).
                var processResult = ProcessResult<T>(responseString);
                return processResult;
            }
        }

        /// <summary>
        /// Puts the json async.
        /// </summary>
        /// <returns>The json async.</returns>
        /// <param name="url">URL.</param>
        /// <param name="content">Content.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        public async Task<HttpResponseMessage> PutJsonAsync(Uri url, object content, CancellationToken cancellationToken)
        {
            var messageHandler = GetMessageHandler();

            using (var httpClient = new HttpClient(messageHandler))
            {
                HttpResponseMessage httpResponseMessage;

                // Same body preparation as PostJsonAsync, but sent with PUT.
                using (HttpContent bContent = new StringContent(content.ToString()))
                {
                    // Needed to correct parsing of server on OpenAM EU
                    bContent.Headers.ContentType = MediaTypeHeaderValue.Parse(Json);
                    httpResponseMessage = await httpClient.PutAsync(url, bContent, cancellationToken).ConfigureAwait(false);
                }

                // The whole response message is returned, so the caller can inspect the status,
                // the headers and the body.
                return httpResponseMessage;
            }
        }

        /// <summary>
        /// Posts the form encoded async.
        /// </summary>
        /// <returns>The form encoded async.</returns>
        /// <param name="url">URL.</param>
        /// <param name="content">Content.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public async Task<T> PostFormEncodedAsync<T>(Uri url, IDictionary<string, string> content, CancellationToken cancellationToken) where T : new()
        {
            var messageHandler = GetMessageHandler();

            using (var httpClient = new HttpClient(messageHandler))
            {
                HttpResponseMessage httpResponseMessage;

                // Sends the same kind of request as PostHeadersAsync: the pairs become the
                // url-encoded body.
                using (HttpContent bContent = new FormUrlEncodedContent(content))
                {
                    httpResponseMessage = await httpClient.PostAsync(url, bContent, cancellationToken).ConfigureAwait(false);
                }

                var responseString = await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(false); ;

                var processResult = ProcessResult<T>(responseString);
                return processResult;
            }
        }

        #region Helper

        /// <summary>
        /// Processes the result.
        /// </summary>
        /// <returns>The result.</returns>
        /// <param name="responseString">Response string.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        private T ProcessResult<T>(string responseString) where T : new()
        {
            try
            {
                // Null, empty or whitespace-only bodies skip deserialization and fall through to
                // default(T).
                if (!string.IsNullOrWhiteSpace(responseString))
                {
                    // Handles a JSON object that arrived wrapped as a JSON string. Example: the
                    // body "{\"id\":5}" becomes {\"id\":5} after the two trims and {"id":5} after
                    // the replace. The second test catches a body that starts with {\" without the
                    // outer quotes.
                    if (responseString.StartsWith("\"") || responseString.StartsWith("{\\\""))
                    {
                        // TrimStart and TrimEnd remove every leading or trailing quote, not just
                        // one, so a body like ""x"" loses all four quotes.
                        responseString = responseString.TrimStart('"');
                        responseString = responseString.TrimEnd('"');
                        responseString = responseString.Replace("\\\"", "\"");
                    }

                    // Any exception thrown by the converter is swallowed below, so a body that
                    // doesn't fit T also ends at default(T).
                    var result = _converter.DeserializeObject<T>(responseString);
                    return result;
                }
            }
            catch (Exception)
            {
            }

            // For a reference type this is null, not new T(); the new() constraint does not change
            // what default(T) returns.
            return default(T);
        }

        /// <summary>
        /// Gets the string async.
        /// </summary>
        /// <returns>The string async.</returns>
        /// <param name="url">URL.</param>
        public async Task<String> GetStringAsync(Uri url)
        {
            var messageHandler = GetMessageHandler();

            using (var httpClient = new HttpClient(messageHandler))
            {
                // GetStringAsync throws HttpRequestException on a non-success status instead of
                // returning the error body, unlike the other GET methods here.
                return await httpClient.GetStringAsync(url).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Gets the real URL async.
        /// </summary>
        /// <returns>The real URL async.</returns>
        /// <param name="url">URL.</param>
        public async Task<string> GetRealUrlAsync(string url)
        {
            string locationHeader;
            
            var messageHandler = GetMessageHandler();

            using (var httpClient = new HttpClient(messageHandler))
            {
                // new Uri throws UriFormatException for a relative or malformed string, before any
                // request is made.
                var tmpUrl = new Uri(url);
                var response = await httpClient.GetAsync(tmpUrl).ConfigureAwait(false);
                // Without a Location header (the handler followed the redirect itself, or the URL
                // does not redirect at all) the real URL is the one the final request went to.
                locationHeader = (response.Headers.Location ?? response.RequestMessage.RequestUri).ToString();
            }

            return locationHeader;
        }

        #endregion
    }
}
