using System;

namespace UartRelay
{
    /// <summary>
    /// The UART port that UartRelayClient carries: the app hands it in
    /// </summary>
    public interface IUartService
    {
        event Action<byte[]> DataReceived;
        void SendData(byte[] data);
    }
}
