// Stand-in for the UART relay server that UartRelayClient talks to: a SignalR hub (MessagePack
// protocol) that pairs a client with the host registered under the same access code, carries
// SendUartData to the peer as ReceiveUartData, and tells each side of connects, failures,
// reconnects and disconnects.
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.SignalR;

namespace RelayServer
{
    public class RelayHub : Hub
    {
        static readonly object sessions = new object();
        static readonly Dictionary<string, string> hostByCode = new Dictionary<string, string>();
        static readonly Dictionary<string, string> peerOf = new Dictionary<string, string>();
        // clients whose connection dropped, with their host, until they reconnect
        static readonly Dictionary<string, string> droppedClients = new Dictionary<string, string>();
        static readonly HashSet<string> hosts = new HashSet<string>();

        public Task RegisterAsHost(string accessCode)
        {
            lock (sessions)
            {
                hostByCode[accessCode] = Context.ConnectionId;
                hosts.Add(Context.ConnectionId);
            }
            return Task.CompletedTask;
        }

        public async Task ConnectAsClient(string accessCode)
        {
            string host;
            lock (sessions)
            {
                if (hostByCode.TryGetValue(accessCode, out host))
                    Pair(Context.ConnectionId, host);
            }
            if (host == null)
            {
                await Clients.Caller.SendAsync("ConnectionFailed", "no host with this access code");
                return;
            }
            await Clients.Caller.SendAsync("HostConnected");
            await Clients.Client(host).SendAsync("ClientConnected");
        }

        public async Task ReconnectClient(string previousConnectionId)
        {
            string host;
            lock (sessions)
            {
                if (!droppedClients.Remove(previousConnectionId, out host) || !hosts.Contains(host))
                    throw new HubException("no session to reconnect");
                Pair(Context.ConnectionId, host);
            }
            await Clients.Caller.SendAsync("HostConnected");
            await Clients.Client(host).SendAsync("ClientReconnected");
        }

        public async Task SendUartData(byte[] data)
        {
            string peer;
            lock (sessions)
                peerOf.TryGetValue(Context.ConnectionId, out peer);
            if (peer != null)
                await Clients.Client(peer).SendAsync("ReceiveUartData", data);
        }

        public override async Task OnDisconnectedAsync(System.Exception exception)
        {
            string peer;
            bool wasHost;
            lock (sessions)
            {
                var id = Context.ConnectionId;
                wasHost = hosts.Remove(id);
                if (wasHost)
                    foreach (var code in new List<string>(hostByCode.Keys))
                        if (hostByCode[code] == id)
                            hostByCode.Remove(code);
                if (peerOf.Remove(id, out peer))
                {
                    peerOf.Remove(peer);
                    if (!wasHost)
                        droppedClients[id] = peer;
                }
            }
            if (peer != null)
                await Clients.Client(peer).SendAsync(wasHost ? "PeerDisconnected" : "ClientDisconnectedTemporary");
            await base.OnDisconnectedAsync(exception);
        }

        static void Pair(string client, string host)
        {
            if (peerOf.Remove(host, out var earlier))
                peerOf.Remove(earlier);
            peerOf[client] = host;
            peerOf[host] = client;
        }
    }
}
