// Stand-in for ModernHttpClient: its NativeMessageHandler hands every request on to .NET's own HttpClientHandler.
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace ModernHttpClient
{
    public class NativeMessageHandler : HttpClientHandler
    {
        public NativeMessageHandler()
        {
        }

        /// <summary>
        /// The device here has no network but this machine's loopback: a request to any other host
        /// fails as it would offline.
        /// </summary>
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var host = request.RequestUri.Host;
            IPAddress address;
            if (host != "localhost" && !(IPAddress.TryParse(host, out address) && IPAddress.IsLoopback(address)))
            {
                throw new HttpRequestException("No network: " + request.RequestUri.GetLeftPart(System.UriPartial.Authority));
            }
            return base.SendAsync(request, cancellationToken);
        }
    }

    /// <summary>
    /// The library's designer resource ids, set by the app's Resource.UpdateIdValues().
    /// </summary>
    public partial class Resource
    {
        public partial class String
        {
            public static int library_name = 2131099648;
        }
    }
}
