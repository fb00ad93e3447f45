/*
 * Relays raw bytes between a local UART service and a SignalR hub, so that a host and a remote
 * client can share one serial link. Bytes read from the UART go to the hub one chunk at a time, in
 * arrival order, through a chained task. Bytes pushed by the hub are written to the UART and then
 * raised through DataReceived. ConnectAsync must run before any register or connect call, since
 * those calls invoke methods on the connection it builds. After an automatic reconnect, the host
 * registers its access code again, while a client tries to resume by its previous connection id
 * and falls back to the code.
 */
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace UartRelay
{
    public class UartRelayClient
    {
        private HubConnection _connection;
        private IUartService _uartService;
        private bool _isHost;
        /// <summary>
        /// Kept only for a client. It is set after joining, after a reconnect, and on close or
        /// disconnect, and ReconnectClient uses it to resume the earlier session.
        /// </summary>
        private string _previousConnectionId;
        private string _accessCode;
        /// <summary>
        /// The tail of the send chain. It starts as already completed, so the first chunk goes out
        /// at once and each later chunk waits for the one before it.
        /// </summary>
        private Task _sending = Task.CompletedTask;
        
        public event Action<byte[]> DataReceived;
        public event Action<string> StatusChanged;
        
        public string AccessCode => _accessCode;
        
        /// <summary>
        /// Subscribes to UART data at construction. Until ConnectAsync creates the connection,
        /// incoming chunks are dropped, because _connection is null.
        /// </summary>
        public UartRelayClient(IUartService uartService)
        {
            _uartService = uartService;
            _uartService.DataReceived += OnUartDataReceived;
        }
        
        public async Task ConnectAsync(string serverUrl)
        {
            // Reconnection tries at once, then after 2 seconds, then after 5 seconds, and then
            // gives up, at which point Closed fires.
            _connection = new HubConnectionBuilder()
                .WithUrl(serverUrl)
                .AddMessagePackProtocol()
                .WithAutomaticReconnect(new[] { TimeSpan.Zero, TimeSpan.FromSeconds(2), TimeSpan.FromSeconds(5) })
                .Build();

            // If the server sends nothing for 30 seconds, the connection is treated as lost.
            _connection.ServerTimeout = TimeSpan.FromSeconds(30);

            _connection.On<byte[]>("ReceiveUartData", (data) =>
            {
                OnRemoteDataReceived(data);
            });

            // Handle all connection management events
            _connection.On("ClientConnected", () => StatusChanged?.Invoke("Client connected"));
            _connection.On("ClientReconnected", () => StatusChanged?.Invoke("Client reconnected"));
            _connection.On("HostConnected", () => StatusChanged?.Invoke("Host connected"));
            _connection.On<string>("ConnectionFailed", (error) => StatusChanged?.Invoke($"Connection failed: {error}"));
            _connection.On("PeerDisconnected", () => StatusChanged?.Invoke("Peer disconnected"));
            _connection.On("ClientDisconnectedTemporary", () => StatusChanged?.Invoke("Client disconnected temporarily"));

            // Connection state events
            _connection.Reconnecting += (error) =>
            {
                StatusChanged?.Invoke("Reconnecting...");
                return Task.CompletedTask;
            };

            // After an automatic reconnect the hub sees a new connection id. The host therefore
            // registers its current code again. A client asks to resume with its old id and then
            // stores the new id, whether or not the resume worked.
            _connection.Reconnected += async (connectionId) =>
            {
                StatusChanged?.Invoke("Reconnected");
                
                if (_isHost)
                {
                    await ShareAccessCodeAsync();
                }
                else if (!string.IsNullOrEmpty(_previousConnectionId))
                {
                    await AttemptClientReconnectionAsync();
                    _previousConnectionId = _connection.ConnectionId;
                }
            };

            // Keeps the client's connection id, if it is still set, so that TryReconnectAsync can
            // use it later.
            _connection.Closed += (error) =>
            {
                if (!_isHost && _connection?.ConnectionId != null)
                {
                    _previousConnectionId = _connection.ConnectionId;
                }
                return Task.CompletedTask;
            };

            await _connection.StartAsync();
        }

        /// <summary>
        /// Each call makes a fresh code and registers it; ConnectAsync must have completed first.
        /// </summary>
        public async Task RegisterAsHostAsync()
        {
            _isHost = true;
            _accessCode = GenerateAccessCode();
            await ShareAccessCodeAsync();
        }

        private async Task ShareAccessCodeAsync()
        {
            await _connection.InvokeAsync("RegisterAsHost", _accessCode);
            StatusChanged?.Invoke($"Access code: {_accessCode}");
        }

        /// <summary>
        /// The previous id is cleared first and set only after the hub accepts the join. If the
        /// invoke throws, no stale id is left to resume.
        /// </summary>
        public async Task ConnectAsClientAsync(string accessCode)
        {
            _isHost = false;
            _accessCode = accessCode;
            _previousConnectionId = null;
            await _connection.InvokeAsync("ConnectAsClient", accessCode);
            _previousConnectionId = _connection.ConnectionId;
        }

        /// <summary>
        /// First asks the hub to restore the old session. If that throws and an access code is
        /// known, it joins again by code. It returns false only when both attempts fail or no code
        /// exists, and it reports errors through StatusChanged rather than throwing them.
        /// </summary>
        private async Task<bool> AttemptClientReconnectionAsync()
        {
            try
            {
                StatusChanged?.Invoke("Attempting reconnection...");
                await _connection.InvokeAsync("ReconnectClient", _previousConnectionId);
                return true;
            }
            catch (Exception ex)
            {
                StatusChanged?.Invoke($"Reconnection failed: {ex.Message}");
                // If previous ID reconnection fails, try regular client connection with access code
                if (!string.IsNullOrEmpty(_accessCode))
                {
                    try
                    {
                        await _connection.InvokeAsync("ConnectAsClient", _accessCode);
                        return true;
                    }
                    catch (Exception ex2)
                    {
                        StatusChanged?.Invoke($"Fallback connection failed: {ex2.Message}");
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Runs on the UART service's callback. Chunks that arrive while the connection is not
        /// Connected are dropped, not queued.
        /// </summary>
        private void OnUartDataReceived(byte[] data)
        {
            if (_connection?.State == HubConnectionState.Connected)
            {
                // Send data without blocking UART reader, each chunk after the one before it
                _sending = _sending.ContinueWith(async _ =>
                {
                    try
                    {
                        await _connection.InvokeAsync("SendUartData", data);
                    }
                    catch (Exception ex)
                    {
                        StatusChanged?.Invoke($"Send error: {ex.Message}");
                    }
                }).Unwrap();
            }
        }

        /// <summary>
        /// Writes to the serial port first, then notifies listeners with the same buffer.
        /// </summary>
        private void OnRemoteDataReceived(byte[] data)
        {
            _uartService.SendData(data);
            DataReceived?.Invoke(data);
        }

        /// <summary>
        /// A new code is always stored locally, but only a host pushes it to the hub.
        /// </summary>
        public async Task RegenerateAccessCode()
        {
            _accessCode = GenerateAccessCode();
            if (_isHost)
                await _connection.InvokeAsync("RegisterAsHost", _accessCode);
        }

        private string GenerateAccessCode()
        {
            // GetInt32(0, 1000000) gives a value from 0 to 999999, and "D6" pads it to six digits:
            // 42 becomes "000042".
            return RandomNumberGenerator.GetInt32(0, 1000000).ToString("D6");
        }

        /// <summary>
        /// Keeps a client's id before disposing. The field still points at the disposed connection,
        /// so ConnectAsync must build a new one before the client is used again.
        /// </summary>
        public async Task DisconnectAsync()
        {
            if (_connection != null)
            {
                if (!_isHost && _connection.ConnectionId != null)
                {
                    _previousConnectionId = _connection.ConnectionId;
                }
                await _connection.DisposeAsync();
            }
        }
        
            public string GetAccessCode() => _accessCode;

        public string GetPreviousConnectionId() => _previousConnectionId;
        public bool IsConnected => _connection?.State == HubConnectionState.Connected;
        public bool IsHost => _isHost;
        /// <summary>
        /// True only for a client that holds a previous connection id.
        /// </summary>
        public bool CanAttemptReconnection => !_isHost && !string.IsNullOrEmpty(_previousConnectionId);

        /// <summary>
        /// Returns false without trying when the client has no stored id or the connection is not
        /// Connected. Any exception that escapes also becomes false.
        /// </summary>
        public async Task<bool> TryReconnectAsync()
        {
            if (!CanAttemptReconnection || _connection?.State != HubConnectionState.Connected)
                return false;
                
            try
            {
                return await AttemptClientReconnectionAsync();
            }
            catch
            {
                return false;
            }
        }
    }
}
