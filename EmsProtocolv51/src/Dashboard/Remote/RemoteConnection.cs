/*
 * Stream consumer that, once given a data link, receives its byte and status events and ignores
 * both.
 */
using Invent;
using Invent.DataLink;

namespace Dashboard.Remote
{
    public class RemoteConnection : EcuBinaryStreamBase
    {
        protected override void LinkStatusChanged(object sender, DataLinkStatusChangedEventArgs args)
        {
        }

        public override void ReceiveBytes(object sender, BytesReceivedEventArgs args)
        {
        }
    }
}
