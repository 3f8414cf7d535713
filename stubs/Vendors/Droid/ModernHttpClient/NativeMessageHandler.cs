// Stand-in for ModernHttpClient: its NativeMessageHandler hands every request on to .NET's own HttpClientHandler.
using System.Net.Http;

namespace ModernHttpClient
{
    public class NativeMessageHandler : HttpClientHandler
    {
        public NativeMessageHandler()
        {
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
