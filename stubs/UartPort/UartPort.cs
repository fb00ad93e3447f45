// Stand-in for the UART port that UartRelayClient carries, which the app would hand in:
// Receive raises bytes as if they came in on the port, and what the relay writes to the port
// (SendData) is kept in Written and raised as BytesWritten.
using System;
using System.Collections.Generic;
using UartRelay;

namespace UartPortStandIn
{
    public class UartPort : IUartService
    {
        public event Action<byte[]> DataReceived;
        public event Action<byte[]> BytesWritten;
        public readonly List<byte[]> Written = new List<byte[]>();

        public void SendData(byte[] data)
        {
            lock (Written)
                Written.Add(data);
            BytesWritten?.Invoke(data);
        }

        public void Receive(byte[] data) => DataReceived?.Invoke(data);
    }
}
