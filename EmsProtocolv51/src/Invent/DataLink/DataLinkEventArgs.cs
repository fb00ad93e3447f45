using System;

namespace Invent.DataLink
{
    /// <summary>
    /// DataLink event args - event from physical layer on received bytes
    /// </summary>
    public class BytesReceivedEventArgs : EventArgs
    {
        public Memory<byte> Buffer;
    }

    /// <summary>
    /// DataLink event args on status changed
    /// </summary>
    public class DataLinkStatusChangedEventArgs : EventArgs
    {
        public EDataLinkStatus Status;
        public EDataLinkStatus OldStatus;
    }
}
