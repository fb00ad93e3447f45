/*
 * Sends bytes both ways through a running relay server at serverUrl. Two UartRelayClients each
 * wrap a UartPort, and each port's BytesWritten prints what reaches it. The host connects and
 * registers first, because RelayHub pairs a client only with a host already registered under the
 * same access code.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using UartPortStandIn;
using UartRelay;

namespace Example
{
    /// <summary>
    /// Two UartRelayClients over the relay server, on UART port stand-ins: one registered as host,
    /// the other connected with the host's access code; bytes sent each way.
    /// </summary>
    public static class Relay
    {
        public static async Task<int> Run(string serverUrl)
        {
            var hostPort = new UartPort();
            var clientPort = new UartPort();
            var host = new UartRelayClient(hostPort);
            var client = new UartRelayClient(clientPort);
            host.StatusChanged += s => Console.WriteLine($"host status: {s}");
            client.StatusChanged += s => Console.WriteLine($"client status: {s}");
            hostPort.BytesWritten += d => Console.WriteLine($"host UART got: {Encoding.ASCII.GetString(d)}");
            clientPort.BytesWritten += d => Console.WriteLine($"client UART got: {Encoding.ASCII.GetString(d)}");

            await host.ConnectAsync(serverUrl);
            await host.RegisterAsHostAsync();
            await client.ConnectAsync(serverUrl);
            // Uses the code the host registered, since RelayHub answers an unknown code with
            // ConnectionFailed.
            await client.ConnectAsClientAsync(host.AccessCode);
            // The waits give the asynchronous server messages time to arrive before the next step.
            await Task.Delay(500);

            Console.WriteLine("host UART sends: from the ECU");
            hostPort.Receive(Encoding.ASCII.GetBytes("from the ECU"));
            Console.WriteLine("client UART sends: from the app");
            clientPort.Receive(Encoding.ASCII.GetBytes("from the app"));
            await Task.Delay(500);

            // The host leaves first, so RelayHub sends PeerDisconnected to the client; the pause
            // lets that message arrive before the client disconnects.
            await host.DisconnectAsync();
            await Task.Delay(500);
            await client.DisconnectAsync();
            return 0;
        }
    }
}
