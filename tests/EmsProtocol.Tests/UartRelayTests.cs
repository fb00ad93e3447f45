/*
 * Tests the UART relay end to end. A relay server runs in-process on a free local port, and each
 * side pairs a simulated UART port with a UartRelayClient that joins as host or as client by
 * access code. Bytes that the host's port receives must be written in order to the client's port,
 * and the other way round. LinkCutter can sit between one side and the server, so a test can drop
 * the network link and check reconnection, access-code reuse and regeneration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Invent;
using Microsoft.AspNetCore.Builder;
using UartPortStandIn;
using UartRelay;
using Xunit;

namespace EmsProtocol.Tests
{
    /// <summary>
    /// Started once and shared by every test in UartRelayTests through IClassFixture.
    /// </summary>
    public class RelayServerFixture : IAsyncLifetime
    {
        WebApplication server;
        public string HubUrl;

        public async Task InitializeAsync()
        {
            // Port 0 lets the system choose a free port; the real address is read from Urls after
            // the server starts.
            server = RelayServer.Program.Build("http://127.0.0.1:0");
            await server.StartAsync();
            HubUrl = server.Urls.First() + "/relay";
        }

        public async Task DisposeAsync() => await server.DisposeAsync();
    }

    /// <summary>
    /// A TCP pass-through in front of the relay server whose open connections can be cut, as a
    /// lost network cuts them, while it keeps taking new ones
    /// </summary>
    public class LinkCutter : IDisposable
    {
        /// <summary>
        /// Also bound to port 0; HubUrl reports whichever port the listener was given.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Holds both ends of every relayed connection, so CutAll can close them together.
        /// </summary>
        readonly List<TcpClient> open = new List<TcpClient>();
        readonly Uri server;

        public LinkCutter(string hubUrl)
        {
            server = new Uri(hubUrl);
            listener.Start();
            _ = Accept();
        }

        public string HubUrl => $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}{server.AbsolutePath}";

        async Task Accept()
        {
            while (true)
            {
                TcpClient near;
                // Stopping the listener makes the pending accept throw, which ends the loop.
                try { near = await listener.AcceptTcpClientAsync(); }
                catch (ObjectDisposedException) { return; }
                catch (SocketException) { return; }
                // Each accepted connection gets its own connection to the real server, with one
                // pump for each direction.
                var far = new TcpClient();
                await far.ConnectAsync(server.Host, server.Port);
                lock (open) open.AddRange(new[] { near, far });
                _ = Pump(near, far);
                _ = Pump(far, near);
            }
        }

        static async Task Pump(TcpClient from, TcpClient to)
        {
            try { await from.GetStream().CopyToAsync(to.GetStream()); }
            catch (Exception) { }
            // Closing both sockets when one direction ends also ends the opposite pump.
            from.Close();
            to.Close();
        }

        public void CutAll()
        {
            lock (open)
            {
                // The listener stays open, so a side that reconnects gets a fresh pair of
                // connections through the cutter.
                open.ForEach(c => c.Close());
                open.Clear();
            }
        }

        public void Dispose()
        {
            // The listener stops first, so no new connection is accepted while the open ones are
            // being closed.
            listener.Stop();
            CutAll();
        }
    }

    public class UartRelayTests : IClassFixture<RelayServerFixture>
    {
        /// <summary>
        /// One end of a relay: a simulated UART port, the relay client over it, and the statuses
        /// and data the client reports.
        /// </summary>
        class Side
        {
            public readonly UartPort Port = new UartPort();
            public readonly UartRelayClient Relay;
            public readonly List<string> Statuses = new List<string>();
            public readonly List<byte[]> Received = new List<byte[]>();

            public Side()
            {
                Relay = new UartRelayClient(Port);
                Relay.StatusChanged += s => { lock (Statuses) Statuses.Add(s); };
                Relay.DataReceived += d => { lock (Received) Received.Add(d); };
            }

            public Task<bool> Heard(string status) =>
                Utils.WaitForResult(5000, () => { lock (Statuses) return Statuses.Contains(status); });

            /// <summary>
            /// Clearing before a cut means later waits match only statuses raised after it, not
            /// those left from pairing.
            /// </summary>
            public void Forget()
            {
                lock (Statuses) Statuses.Clear();
            }

            public Task<bool> GotOnPort(byte[] data) =>
                Utils.WaitForResult(5000, () => { lock (Port.Written) return Port.Written.Any(d => d.SequenceEqual(data)); });
        }

        readonly string url;

        public UartRelayTests(RelayServerFixture fixture) => url = fixture.HubUrl;

        /// <summary>
        /// The host must register before the client joins, because the client needs the host's
        /// access code. The pair is ready once each side reports the other.
        /// </summary>
        async Task<(Side host, Side client)> Pair(string hostUrl = null, string clientUrl = null)
        {
            var host = new Side();
            var client = new Side();
            await host.Relay.ConnectAsync(hostUrl ?? url);
            await host.Relay.RegisterAsHostAsync();
            await client.Relay.ConnectAsync(clientUrl ?? url);
            await client.Relay.ConnectAsClientAsync(host.Relay.AccessCode);
            Assert.True(await host.Heard("Client connected"));
            Assert.True(await client.Heard("Host connected"));
            return (host, client);
        }

        [Fact]
        public async Task HostAndClientPairAndCarryBytesBothWays()
        {
            var (host, client) = await Pair();
            // The access code is six digits and is also announced as a status.
            Assert.Matches(new Regex("^[0-9]{6}$"), host.Relay.AccessCode);
            Assert.Contains("Access code: " + host.Relay.AccessCode, host.Statuses);

            host.Port.Receive(new byte[] { 1, 2, 3 });
            Assert.True(await client.GotOnPort(new byte[] { 1, 2, 3 }));
            lock (client.Received) Assert.Equal(new byte[] { 1, 2, 3 }, client.Received.Single());

            client.Port.Receive(new byte[] { 9, 8 });
            Assert.True(await host.GotOnPort(new byte[] { 9, 8 }));
            lock (host.Received) Assert.Equal(new byte[] { 9, 8 }, host.Received.Single());

            // chunks that come in quick succession reach the far port in the order they came
            var stream = Enumerable.Range(0, 200).Select(i => (byte)i).ToArray();
            foreach (var b in stream)
                host.Port.Receive(new[] { b });
            // The wait needs more than 200 writes: one for each single-byte chunk plus the earlier
            // 1,2,3 write, which Skip(1) then drops. This means the chunks are not merged on the
            // way.
            Assert.True(await Utils.WaitForResult(5000, () => { lock (client.Port.Written) return client.Port.Written.Count > stream.Length; }));
            lock (client.Port.Written) Assert.Equal(stream, client.Port.Written.Skip(1).SelectMany(d => d));

            await client.Relay.DisconnectAsync();
            await host.Relay.DisconnectAsync();
        }

        [Fact]
        public async Task WrongAccessCodeFailsAndCarriesNothing()
        {
            var host = new Side();
            var client = new Side();
            await host.Relay.ConnectAsync(url);
            await host.Relay.RegisterAsHostAsync();
            await client.Relay.ConnectAsync(url);
            await client.Relay.ConnectAsClientAsync("no-code");

            // A wrong code yields a status starting with "Connection failed: ". After that, bytes
            // from the host reach neither the client's port nor its handler within 300 ms.
            Assert.True(await Utils.WaitForResult(5000, () => { lock (client.Statuses) return client.Statuses.Any(s => s.StartsWith("Connection failed: ")); }));
            host.Port.Receive(new byte[] { 7 });
            await Task.Delay(300);
            Assert.Empty(client.Port.Written);
            Assert.Empty(client.Received);

            await client.Relay.DisconnectAsync();
            await host.Relay.DisconnectAsync();
        }

        [Fact]
        public async Task ClientWhoseLinkDropsRejoinsByItself()
        {
            using var cutter = new LinkCutter(url);
            // Only the client goes through the cutter, so a cut drops the client's link alone.
            var (host, client) = await Pair(clientUrl: cutter.HubUrl);
            host.Forget();

            cutter.CutAll();
            Assert.True(await client.Heard("Reconnected"));
            // The host may see the returning client either as reconnected or as newly connected;
            // either status passes.
            Assert.True(await Utils.WaitForResult(5000, () => { lock (host.Statuses) return host.Statuses.Contains("Client reconnected") || host.Statuses.Contains("Client connected"); }));
            host.Port.Receive(new byte[] { 5, 5 });
            Assert.True(await client.GotOnPort(new byte[] { 5, 5 }));

            await client.Relay.DisconnectAsync();
            await host.Relay.DisconnectAsync();
        }

        [Fact]
        public async Task HostKeepsItsCodeAcrossADropAndSharesARegeneratedOne()
        {
            using var cutter = new LinkCutter(url);
            // Here only the host goes through the cutter.
            var (host, client) = await Pair(hostUrl: cutter.HubUrl);
            var code = host.Relay.AccessCode;
            host.Forget();
            client.Forget();

            cutter.CutAll();
            Assert.True(await client.Heard("Peer disconnected"));
            // After the drop the host announces its code again. It must be the same code, so the
            // client can rejoin with it.
            Assert.True(await Utils.WaitForResult(5000, () => { lock (host.Statuses) return host.Statuses.Any(s => s.StartsWith("Access code: ")); }));
            Assert.Equal(code, host.Relay.AccessCode);
            await client.Relay.ConnectAsClientAsync(code);
            Assert.True(await client.Heard("Host connected"));

            // A regenerated code differs from the old one, and a new client joins with it.
            await host.Relay.RegenerateAccessCode();
            Assert.NotEqual(code, host.Relay.AccessCode);
            var other = new Side();
            await other.Relay.ConnectAsync(url);
            await other.Relay.ConnectAsClientAsync(host.Relay.AccessCode);
            Assert.True(await other.Heard("Host connected"));

            await other.Relay.DisconnectAsync();
            await client.Relay.DisconnectAsync();
            await host.Relay.DisconnectAsync();
        }

        [Fact]
        public async Task DroppedClientIsRepairedAndHostLeavingIsTold()
        {
            var (host, client) = await Pair();

            await client.Relay.DisconnectAsync();
            // When a client disconnects on its own, the host treats it as temporarily gone.
            Assert.True(await host.Heard("Client disconnected temporarily"));
            await client.Relay.ConnectAsync(url);
            // After connecting again, TryReconnectAsync rejoins the same host without an access
            // code.
            Assert.True(await client.Relay.TryReconnectAsync());
            Assert.True(await host.Heard("Client reconnected"));
            host.Port.Receive(new byte[] { 4, 2 });
            Assert.True(await client.GotOnPort(new byte[] { 4, 2 }));

            await host.Relay.DisconnectAsync();
            // When the host leaves, the client is told that its peer disconnected.
            Assert.True(await client.Heard("Peer disconnected"));
            await client.Relay.DisconnectAsync();
        }
    }
}
