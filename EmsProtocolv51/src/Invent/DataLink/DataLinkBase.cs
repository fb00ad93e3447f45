/*
 * Base for data links: publishes received bytes and status changes as events, and tracks the
 * status that IsConnected reads.
 */
using System;

namespace Invent.DataLink
{
    public class DataLinkBase
    {
        public event EventHandler<BytesReceivedEventArgs>? OnBytesReceived;
        public event EventHandler<DataLinkStatusChangedEventArgs>? OnLinkStatusChanged;
        protected void RaiseBytesReceived(Memory<byte> mem)
        {
            var arg = new BytesReceivedEventArgs {Buffer = mem};
            OnBytesReceived?.Invoke(this, arg);
        }
    
        EDataLinkStatus _linkStatus;
        public bool IsConnected => _linkStatus == EDataLinkStatus.Connected;

        public EDataLinkStatus LinkStatus { 
            get => _linkStatus;
            // Fires only on a change; the old status is captured first and the field updated
            // before handlers run, so handlers reading LinkStatus or IsConnected see the new
            // value.
            protected set {
                if (_linkStatus != value)
                {
                    var arg = new DataLinkStatusChangedEventArgs
                    {
                        Status = value,
                        OldStatus = _linkStatus
                    };
                    _linkStatus = value;
                    OnLinkStatusChanged?.Invoke(this, arg);
                    SysLog.WriteLine($"DataLinkBase: StatusChanged: " + arg.Status);
                }
            }
        }
    }
}
