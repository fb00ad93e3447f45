using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Invent;
using Microsoft.AspNetCore.Builder;
using UartPortStandIn;
using UartRelay;
using Xunit;

namespace EmsProtocol.Tests
{
    public class RelayServerFixture : IAsyncLifetime
    {
        WebApplication server;
        public string HubUrl;

        public async Task InitializeAsync()
        {
            server = RelayServer.Program.Build("http://127.0.0.1:0");
            await server.StartAsync();
            HubUrl = server.Urls.First() + "/relay";
        }

        public async Task DisposeAsync() => await server.DisposeAsync();
    }

    public class UartRelayTests : IClassFixture<RelayServerFixture>
    {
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

            public Task<bool> GotOnPort(byte[] data) =>
                Utils.WaitForResult(5000, () => { lock (Port.Written) return Port.Written.Any(d => d.SequenceEqual(data)); });
        }

        readonly string url;

        public UartRelayTests(RelayServerFixture fixture) => url = fixture.HubUrl;

        async Task<(Side host, Side client)> Pair()
        {
            var host = new Side();
            var client = new Side();
            await host.Relay.ConnectAsync(url);
            await host.Relay.RegisterAsHostAsync();
            await client.Relay.ConnectAsync(url);
            await client.Relay.ConnectAsClientAsync(host.Relay.AccessCode);
            Assert.True(await host.Heard("Client connected"));
            Assert.True(await client.Heard("Host connected"));
            return (host, client);
        }

        [Fact]
        public async Task HostAndClientPairAndCarryBytesBothWays()
        {
            var (host, client) = await Pair();
            Assert.Matches(new Regex("^[0-9]{6}$"), host.Relay.AccessCode);
            Assert.Contains("Access code: " + host.Relay.AccessCode, host.Statuses);

            host.Port.Receive(new byte[] { 1, 2, 3 });
            Assert.True(await client.GotOnPort(new byte[] { 1, 2, 3 }));
            lock (client.Received) Assert.Equal(new byte[] { 1, 2, 3 }, client.Received.Single());

            client.Port.Receive(new byte[] { 9, 8 });
            Assert.True(await host.GotOnPort(new byte[] { 9, 8 }));
            lock (host.Received) Assert.Equal(new byte[] { 9, 8 }, host.Received.Single());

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

            Assert.True(await Utils.WaitForResult(5000, () => { lock (client.Statuses) return client.Statuses.Any(s => s.StartsWith("Connection failed: ")); }));
            host.Port.Receive(new byte[] { 7 });
            await Task.Delay(300);
            Assert.Empty(client.Port.Written);
            Assert.Empty(client.Received);

            await client.Relay.DisconnectAsync();
            await host.Relay.DisconnectAsync();
        }

        [Fact]
        public async Task DroppedClientIsRepairedAndHostLeavingIsTold()
        {
            var (host, client) = await Pair();

            await client.Relay.DisconnectAsync();
            Assert.True(await host.Heard("Client disconnected temporarily"));
            await client.Relay.ConnectAsync(url);
            Assert.True(await client.Relay.TryReconnectAsync());
            Assert.True(await host.Heard("Client reconnected"));
            host.Port.Receive(new byte[] { 4, 2 });
            Assert.True(await client.GotOnPort(new byte[] { 4, 2 }));

            await host.Relay.DisconnectAsync();
            Assert.True(await client.Heard("Peer disconnected"));
            await client.Relay.DisconnectAsync();
        }
    }
}
