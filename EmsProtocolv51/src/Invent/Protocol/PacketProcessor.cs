/*
 * Splits the byte stream of an IDataLink into packets and turns packets back into frames. Bytes
 * from the link's OnBytesReceived event are appended to a buffer under a lock. Complete frames are
 * cut off the front of that buffer, and the resulting packets go to ReceivePacket, which
 * RequestManager sets to its own handler. SendPacket writes each frame straight to the link, and
 * Dispose detaches from the link event.
 */
using System;
using System.Collections.Generic;
using Invent.DataLink;

namespace Invent.Protocol
{
    /// <summary>
    /// Packet layer: a frame on the link is Length bytes, the packet's bytes and then its version byte
    /// </summary>
    public class PacketProcessor : IPacketProcessor, IDisposable
    {
        const int MinFrameLength = 3;
        readonly IDataLink link;
        readonly List<byte> received = new List<byte>();

        public Action<Packet> ReceivePacket { get; set; }

        public PacketProcessor(IDataLink link)
        {
            this.link = link;
            link.OnBytesReceived += OnBytesReceived;
        }

        public void SendPacket(Packet pkt)
        {
            // The frame holds pkt.Length bytes: the first Length - 1 bytes of Data, then the
            // version byte last.
            var frame = new byte[pkt.Length];
            Array.Copy(pkt.Data, frame, pkt.Length - 1);
            frame[pkt.Length - 1] = pkt.Version;
            link.SendBytes(frame, frame.Length);
        }

        void OnBytesReceived(object sender, BytesReceivedEventArgs args)
        {
            var packets = new List<Packet>();
            lock (received)
            {
                received.AddRange(args.Buffer.ToArray());
                while (received.Count > 0)
                {
                    int length = received[0];
                    // A length of 0 would give CopyTo a negative count, and 1 or 2 leaves no room
                    // for more than the length and version bytes, so such a byte cannot start a
                    // frame.
                    if (length < MinFrameLength)
                    {
                        // not a frame start: drop the byte and look for the next one
                        received.RemoveAt(0);
                        continue;
                    }
                    // A frame can arrive split over several events, so its front part stays
                    // buffered until the rest comes. For example, if 3 of 5 bytes are buffered,
                    // the next call completes the frame.
                    if (received.Count < length)
                        break;
                    var pkt = new Packet();
                    // For the bytes 5, 0x01, 0xAA, 0xBB, 0x51: Data gets 5, 0x01, 0xAA, 0xBB (the
                    // length byte included), and Version gets 0x51.
                    received.CopyTo(0, pkt.Data, 0, length - 1);
                    pkt.Version = received[length - 1];
                    received.RemoveRange(0, length);
                    packets.Add(pkt);
                }
            }
            // Handlers run after the lock is released, so packet handling does not hold up bytes
            // arriving on other threads.
            foreach (var pkt in packets)
                ReceivePacket?.Invoke(pkt);
        }

        public void Dispose()
        {
            link.OnBytesReceived -= OnBytesReceived;
        }
    }
}
