/*
 * Supplies the core layer with an HttpClient built on ModernHttpClient's NativeMessageHandler, so
 * requests use the platform networking stack; each call makes a new client.
 */
using System.Net.Http;
using VALLAREN.BL.Core;

using ModernHttpClient;
using FFImageLoading.Config;
using FFImageLoading;

namespace VALLAREN.UI.Droid
{
    public class AndroidClientWrapper: IHTTPClientWrapper
    {
        #region IHTTPClientWrapper implementation

        public HttpClient CreateNativeHttpClient()
        {
            var client = new HttpClient(new NativeMessageHandler());
            var config = new Configuration(); 
            config.HttpClient = client;
            return client;
        }
        #endregion
    }
}
