/*
 * Exposes the static ConnectivityCheck calls through IConnectivityCheckWrapper: the connection
 * test is started via Task.Run, and the reachability check is passed straight through.
 */
using System;
using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
    public class ConnectivityCheckWrapper : IConnectivityCheckWrapper
    {
        public async Task<bool> IsConnected()
        {
            return await Task.Run(() => ConnectivityCheck.IsConnected()).ConfigureAwait(false);
        }

        public Task<bool> IsRemoteReachable(string url)
        {
            return ConnectivityCheck.IsRemoteReachable(url);
        }
    }
}
