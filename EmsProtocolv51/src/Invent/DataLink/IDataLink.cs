/*
 * Describes a device connection. Callers pick a DeviceListItem from AvailableDevices and await
 * Connect. They then push bytes through SendBytes and learn of incoming data and LinkStatus
 * changes through the two events.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Invent.DataLink
{
    public interface IDataLink
    {
        bool IsConnected { get; }

        List<DeviceListItem> AvailableDevices { get; }

        EDataLinkStatus LinkStatus { get; }

        Task Connect(DeviceListItem dev);
        Task Disconnect();
        Task Reconnect();

        void SendBytes(byte[] buf, int count);

        event EventHandler<BytesReceivedEventArgs> OnBytesReceived;
        event EventHandler<DataLinkStatusChangedEventArgs> OnLinkStatusChanged;
    }
}
