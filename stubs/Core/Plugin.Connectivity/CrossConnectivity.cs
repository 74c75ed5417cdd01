// Stand-in for Plugin.Connectivity (Xam.Plugin.Connectivity): connected while a network interface (loopback included) is up.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;
using Plugin.Connectivity.Abstractions;

namespace Plugin.Connectivity.Abstractions
{
    public enum ConnectionType
    {
        Cellular,
        WiFi,
        Desktop,
        Wimax,
        Other,
        Bluetooth
    }

    public interface IConnectivity
    {
        bool IsConnected { get; }
        IEnumerable<ConnectionType> ConnectionTypes { get; }
        Task<bool> IsRemoteReachable(string host, int port = 80, int msTimeout = 5000);
    }
}

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static IConnectivity Current { get; } = new Connectivity();
    }

    /// <summary>A connection counts as WiFi.</summary>
    public class Connectivity : IConnectivity
    {
        /// <summary>
        /// Any interface that is up, or any loopback one, counts, so this stub reports connected on
        /// almost any host.
        /// </summary>
        public bool IsConnected => NetworkInterface.GetAllNetworkInterfaces().Any(n =>
            n.OperationalStatus == OperationalStatus.Up || n.NetworkInterfaceType == NetworkInterfaceType.Loopback);

        /// <summary>
        /// Always just WiFi while connected, where the plugin lists the real kinds.
        /// </summary>
        public IEnumerable<ConnectionType> ConnectionTypes => IsConnected ? new[] { ConnectionType.WiFi } : new ConnectionType[0];

        /// <summary>Opens a TCP connection to the host (a URL gives its host and port).</summary>
        public async Task<bool> IsRemoteReachable(string host, int port = 80, int msTimeout = 5000)
        {
            if (Uri.TryCreate(host, UriKind.Absolute, out var uri))
            {
                host = uri.Host;
                port = uri.Port;
            }
            using (var client = new TcpClient())
            {
                var connect = client.ConnectAsync(host, port);
                return await Task.WhenAny(connect, Task.Delay(msTimeout)) == connect && client.Connected;
            }
        }
    }
}
