/*
 * Platform hooks for checking connectivity, testing whether a remote URL is reachable, and
 * creating a native HttpClient.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
	public interface IConnectivityCheckWrapper
	{
		Task<bool> IsConnected();
		Task<bool> IsRemoteReachable(string url);
	}

	public interface IHTTPClientWrapper
	{
		HttpClient CreateNativeHttpClient();
	}
}
