// Stand-in for ModernHttpClient's NativeMessageHandler: the device's network. Each request goes to
// the server named by VALLAREN_API (default http://127.0.0.1:5080), the original host being the
// first segment of the path.
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace ModernHttpClient
{
    public class NativeMessageHandler : DelegatingHandler
    {
        public NativeMessageHandler() : base(new HttpClientHandler { UseProxy = false }) { }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var api = Environment.GetEnvironmentVariable("VALLAREN_API");
            var uri = request.RequestUri;
            request.RequestUri = new Uri((string.IsNullOrEmpty(api) ? "http://127.0.0.1:5080" : api.TrimEnd('/')) + "/" + uri.Host + uri.PathAndQuery);
            return base.SendAsync(request, cancellationToken);
        }
    }
}
